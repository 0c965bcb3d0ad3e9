/*
 * Implements a closure of one argument. It binds that argument to a parameter variable, calls the
 * same looked-up function three times, and passes the three results as one list to a second
 * looked-up function, whose result it returns. Argument lists that never change between calls are
 * built once and kept in static fields of xxxxx, so later calls reuse the same Compound objects.
 * Because C# evaluates operands left to right, the three inner results are computed in the order
 * first, second, third. Only then does the outer call run, so any side effects of the inner calls
 * happen before it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps {
[System.Serializable]
public class _PRIDALIN_VSFlexGrid_FocusRectSettings : ClosureAtom {
public _PRIDALIN_VSFlexGrid_FocusRectSettings(Environment env):base(env) {
}
/// <summary>
/// Throws System.Exception unless exactly one argument is given. With zero arguments, args is
/// Compound.nil. With two, args.cdr is not nil. m282 rejects both cases.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
// m282 never reads its env parameter, so passing null is harmless here. The environment actually
// used is this.env extended with the frame that m282 returns.
Environment env = null;
Flowable v0 = m282(args, env, globals);
if (v0 == KStream.theEmptyStream) {
throw new System.Exception("Map out the language");
}
// The parameter frame is adjoined to the captured environment, so the lookups below can see the
// binding m282 made.
env = this.env.adjoin((Frame)v0.getHead());
Flowable outerFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.m284);
Flowable firstFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1285);
Compound firstArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1287;
// Built on the first call and stored in the static field. Every later call, on any instance,
// passes this same two-element list (z141 m286).
if (firstArgs == null) {
firstArgs = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z141, new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m286, (Compound)Compound.nil));
priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1287 = firstArgs;
}
Flowable firstResult = firstFunction.apply(firstArgs, (Flowable)null, globals);
Flowable secondFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1285);
StringAtom secondTag = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m44;
Flowable secondInner = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.m288);
Compound secondArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1289;
// Same build-once-then-store step for the one-element list (m46) that is fed to secondInner.
if (secondArgs == null) {
secondArgs = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m46, (Compound)Compound.nil);
priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1289 = secondArgs;
}
// Applies secondInner to (m46), wraps its result as the two-element list (secondTag innerResult),
// and calls the z1285 function with that list.
Flowable secondResult = secondFunction.apply(((Sexp)secondTag).crossCons(secondInner.apply(secondArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
// z1285 is looked up again instead of reusing firstFunction. Each lookup reads the environment at
// that moment.
Flowable thirdFunction = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.z1285);
StringAtom thirdTag = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m48;
Flowable thirdInner = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxx.m290);
Compound thirdArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1291;
if (thirdArgs == null) {
thirdArgs = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.m286, (Compound)Compound.nil);
priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_GpdvtSfduTfuujoht_drarovel.xxxxx.z1291 = thirdArgs;
}
// The third call mirrors the second, using thirdTag, m290 and the list (m286). Its result joins
// the first two in the list (firstResult secondResult thirdResult), which goes to outerFunction.
return outerFunction.apply(firstResult.crossCons(secondResult.crossCons(thirdFunction.apply(((Sexp)thirdTag).crossCons(thirdInner.apply(thirdArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
}
/// <summary>
/// Returns a frame binding z1257 to the single element of exp. Returns KStream.theEmptyStream when
/// exp is empty or has more than one element, and apply treats that as a failed match.
/// </summary>
public Flowable m282(Compound exp, Environment env, Globals globals) {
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
