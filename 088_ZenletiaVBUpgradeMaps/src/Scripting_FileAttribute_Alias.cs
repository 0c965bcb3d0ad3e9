/*
 * Provides a Kablok closure over a single argument. z1271 binds that argument to z153 in a frame,
 * and apply adjoins the frame to the captured environment. apply then gets a callable by feeding
 * the result of z135 to z1251, and calls it with the argument. Any other argument count makes
 * apply throw.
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
	public class Scripting_FileAttribute_Alias : ClosureAtom
	{
		public Scripting_FileAttribute_Alias(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment DynamicEnvironment = null;

			// DynamicEnvironment is still null here, so z1271 works from args only.
			Flowable parameters = z1271 (args, DynamicEnvironment, globals);
			if (parameters == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			else
				DynamicEnvironment = env.adjoin((Frame) parameters.getHead ());	
			
			// z135 runs on the list (z1273), which is built once and kept in m274. Its result is
			// combined with nil by crossAppend and handed to z1251. Whatever z1251 returns is then
			// applied to a one-element list holding z153's value from the adjoined frame.
			return DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z1251).apply(DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z135).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m274 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m274 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m274 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1273,Compound.nil)))), null, globals).crossAppend(Compound.nil), null, globals).apply( DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable z1271(Compound exp, Environment env, Globals globals)
		{
			Frame DynamicFrame = PairFrame.nil;
			// For example, args (x) binds z153 to x, while nil or (x y) give the empty stream.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				DynamicFrame = DynamicFrame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153, exp.car));
				return DynamicFrame;
			}	
			else
			{
			
				return KStream.theEmptyStream;
			}
		}
    }

}
