/*
 * Provides a Kablok closure that takes exactly one argument and returns m84 applied to a fixed
 * one-element list. m276 checks the count and binds the argument under xxxx.m12. apply adjoins
 * that frame to the captured environment and resolves m84 through it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
    [Serializable()]
	public class Scripting_FileAttribute_Archive : ClosureAtom
	{
		public Scripting_FileAttribute_Archive(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment DynamicEnvironment = null;

			Flowable parameters = m276 (args, DynamicEnvironment, globals);
			// Calling with no arguments, or with two or more, yields the empty stream and ends in
			// this exception.
			if (parameters == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			else
				DynamicEnvironment = env.adjoin((Frame) parameters.getHead ());	
			
			// The list (m278) is built on the first call, stored in z1279 and reused on every
			// later call.
			return DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m84).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1279 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1279 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1279 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m278, Compound.nil)))), null, globals);
		}
		
		public Flowable m276(Compound exp, Environment env, Globals globals)
		{
			Frame DynamicFrame = PairFrame.nil;
			// This passes only when exp is not nil and exp.cdr is nil, which is a single-element
			// list.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				DynamicFrame = DynamicFrame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m12, exp.car));
				return DynamicFrame;
			}	
			else
			{
			
				return KStream.theEmptyStream;
			}
		}
    }

}
