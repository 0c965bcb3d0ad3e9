/*
 * Implements a closure of one argument with the same shape as the flexFocusHeavy closure. It binds
 * the argument to z1257, adjoins that frame to the captured environment, and returns the z1295
 * function applied to a fixed one-element list. Here that list is built from z1301 and cached in
 * m302.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps {
[System.Serializable]
public class _PRIDALIN_VSFlexGrid_FocusRectSettings_flexFocusInset : ClosureAtom {
public _PRIDALIN_VSFlexGrid_FocusRectSettings_flexFocusInset(Environment env):base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
// Zero arguments or more than one make z1299 return the empty stream, which leads to the exception
// below.
Flowable v0 = z1299(args, env, globals);
if (v0 == KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)v0.getHead());
Flowable function = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1295);
Compound arguments = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m302;
// The list is built once and stored in m302. Every later call reuses that same Compound.
if (arguments == null) {
arguments = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1301, (Compound)Compound.nil);
priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m302 = arguments;
}
return function.apply(arguments, (Flowable)null, globals);
}
public Flowable z1299(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {
frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1257, (Flowable)exp.car));
return frame;
} else {
return KStream.theEmptyStream;
}
}
}
}
