/*
 * Provides a one-argument callable for the Kablok evaluator. apply first has z1265 check that
 * exactly one argument was passed and bind it under the name in xxxx.m12. It then joins that frame
 * onto the environment captured at construction and evaluates a fixed nested call through the
 * joined environment. The quoted lists the call needs are built on first use and kept in fields of
 * xxxxx for later calls.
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
	public class Scripting_FileAttribute : ClosureAtom
	{
		/// <summary>
		/// The base ClosureAtom keeps env, and apply later extends it with the argument frame.
		/// </summary>
		public Scripting_FileAttribute(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment DynamicEnvironment = null;

			// DynamicEnvironment is still null at this point, so z1265 builds its frame from args
			// alone.
			Flowable parameters = z1265 (args, DynamicEnvironment, globals);
			// The empty stream marks a failed arity check. For example, args nil or (a b) throw
			// here, while (a) goes on to adjoin a one-binding frame.
			if (parameters == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			else
				DynamicEnvironment = env.adjoin((Frame) parameters.getHead ());	
			
			// z139 receives two values: m40 applied to the cached list (z141 z1267), and m40
			// applied to a list of m44 and the result of z145 on the cached list (z1267).
			return DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z139).apply(DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m40).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m268 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m268 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m268 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z141,new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1267, Compound.nil))))), null, globals).crossCons(DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m40).apply( ((StringAtom)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m44)).crossCons(DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z145).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1269 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1269 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1269 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1267, Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable z1265(Compound exp, Environment env, Globals globals)
		{
			Frame DynamicFrame = PairFrame.nil;
			// This is true only for a list of exactly one element, meaning exp is not nil and its
			// tail is nil.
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
