/*
 * Maps a single argument to the Solid focus-rectangle value. z1319 binds the only element of the
 * argument list to x, or returns the empty stream when the list length is not one. apply turns the
 * empty stream into an exception. Otherwise it extends the closure's environment with the frame,
 * then applies the :id function found there to a one-item list holding the FocusRectEnum.Solid
 * name string, cached in xxxxx.m322.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class _PRIDALIN_VSFlexGrid_FocusRectSettings_flexFocusSolid : ClosureAtom
	{

		
		public _PRIDALIN_VSFlexGrid_FocusRectSettings_flexFocusSolid(Environment env):base(env) {}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable unshiftMacroVariable_Stack_2086062011 = z1319(args, env, globals);
			// An argument list of any length but one makes z1319 return the empty stream, which
			// stops the call here.
			if (unshiftMacroVariable_Stack_2086062011==KStream.theEmptyStream) {
				throw new Exception("Map out the language");
			} else {
				env = this.env.adjoin((Frame) unshiftMacroVariable_Stack_2086062011.getHead());
			}
			
			Flowable concreteBodyRes319591922 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1295);
			Compound args2098446773;
			// m322 starts null, so only the first call allocates the (Solid-name) list and stores
			// it, and each later call reuses that same Compound.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m322==null) {
			args2098446773 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1321, (Compound) Compound.nil);
			priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m322=args2098446773;
			} else{
			args2098446773 = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m322;
			}
			
			// Whatever the :id function returns becomes this closure's result, and an exception it
			// throws passes through unchanged.
			return concreteBodyRes319591922.apply(args2098446773, null, globals);
			
		}
		public Flowable z1319(Compound exp, Environment env, Globals globals)
		{
			Frame unshiftMacroVariable_Stack_1133973238 = PairFrame.nil;
			// Exactly one element is required, meaning non-nil with a nil cdr. For (a) the frame
			// binds x to a, while () gives the empty stream.
			if (!((exp==Compound.nil || exp.cdr!=Compound.nil))) {
				unshiftMacroVariable_Stack_1133973238 = unshiftMacroVariable_Stack_1133973238.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1257, (Flowable) exp.car));
				return unshiftMacroVariable_Stack_1133973238;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
