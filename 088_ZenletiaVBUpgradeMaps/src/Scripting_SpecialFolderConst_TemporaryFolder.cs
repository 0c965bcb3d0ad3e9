/*
 * Provides a one-argument Kablok closure. z1249 binds the argument to z153, and apply places that
 * frame over the captured environment. apply then takes the callable returned by z1251 for the
 * result of z135, and applies it to that argument. The arity rule lives in z1249; apply turns its
 * failure into an exception.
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
	public class Scripting_SpecialFolderConst_TemporaryFolder : ClosureAtom
	{
		public Scripting_SpecialFolderConst_TemporaryFolder(Environment env) : base(env) { }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment DynamicEnvironment = null;

			// DynamicEnvironment is null during this call, so z1249 reads only args.
			Flowable parameters = z1249 (args, DynamicEnvironment, globals);
			// Zero arguments, or more than one, produce the empty stream and throw here.
			if (parameters == KStream.theEmptyStream)
				throw new Exception ("Map out the language");
			else
				DynamicEnvironment = env.adjoin((Frame) parameters.getHead ());	
			
			// z135 runs on the list (m252), which is cached in z1253 after the first call. Its
			// result passes through crossAppend with nil into z1251, and the callable that comes
			// back gets a list holding the bound value of z153.
			return DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z1251).apply(DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z135).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1253 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1253 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.z1253 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxxx.m252,Compound.nil)))), null, globals).crossAppend(Compound.nil), null, globals).apply( DynamicEnvironment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel.xxxx.z153).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable z1249(Compound exp, Environment env, Globals globals)
		{
			Frame DynamicFrame = PairFrame.nil;
			// For example, (x) binds z153 to x, while nil or (x y) return the empty stream.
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
