/*
 * Implements a closure of one argument that checks the argument count and binds the argument to
 * z1257 in a frame adjoined to its captured environment. It returns the result of calling the
 * function found under z1295 with a fixed one-element list built from m296. The argument itself is
 * only reachable through that binding.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps {
[System.Serializable]
public class _PRIDALIN_VSFlexGrid_FocusRectSettings_flexFocusHeavy : ClosureAtom {
public _PRIDALIN_VSFlexGrid_FocusRectSettings_flexFocusHeavy(Environment env):base(env) {
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env = null;
// Any argument count other than one makes z1293 return the empty stream, which leads to the
// exception below.
Flowable v0 = z1293(args, env, globals);
if (v0 == KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
env = this.env.adjoin((Frame)v0.getHead());
Flowable function = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1295);
Compound arguments = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1297;
// The list is built on the first call and cached in the static field z1297. Later calls, from any
// instance, pass the same Compound.
if (arguments == null) {
arguments = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m296, (Compound)Compound.nil);
priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1297 = arguments;
}
return function.apply(arguments, (Flowable)null, globals);
}
/// <summary>
/// Matches exactly one argument. An empty list or a list with a non-nil cdr yields
/// KStream.theEmptyStream.
/// </summary>
public Flowable z1293(Compound exp, Environment env, Globals globals) {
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
