/*
 * Provides a Kablok closure of one argument whose result is m84 applied to the fixed list (z1257).
 * z1255 binds the argument under xxxx.m12 and rejects any other count. apply adjoins that binding
 * to the environment kept by the base ClosureAtom before looking up m84.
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
	public class Scripting_SpecialFolderConst_SystemFolder : ClosureAtom
	{
		public Scripting_SpecialFolderConst_SystemFolder(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment DynamicEnvironment = null;

			// The env parameter receives null because DynamicEnvironment is only set after this
			// call.
			Flowable parameters = z1255 (args, DynamicEnvironment, globals);
			// For example, args (a) continues, but nil or (a b) reach the throw.
			if (parameters == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			else
				DynamicEnvironment = env.adjoin((Frame) parameters.getHead ());	
			
			// The cast list is created once, stored in m258 and shared by later calls.
			return DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.m84).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m258 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m258 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m258 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1257, Compound.nil)))), null, globals);
		}
		
		public Flowable z1255(Compound exp, Environment env, Globals globals)
		{
			Frame DynamicFrame = PairFrame.nil;
			// This holds only for exactly one argument: exp is non-nil and exp.cdr is nil.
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
