/*
 * Runs four pattern-matching closures from one class, chosen by closureid: apply matches the
 * call's arguments against a fixed shape, binds the matched parts to symbols in a frame, adjoins
 * that frame to the closure's environment and evaluates a body of calls to functions looked up
 * there. Each matching step returns either an extended frame or KStream.theEmptyStream on failure;
 * multi-step chains continue through flatmap with a GenericInternalFunction whose integer label
 * routes back into call with a captured state array. Closures 1 and 3 match one seven-field term;
 * closures 0 and 2 take two arguments and destructure the second as a segment of three-field
 * items.
 */
using System;

using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.exceptions;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures17 {
/// <summary>
/// Each closure id owns a MatchArgsN/EvaluateN pair plus its helper steps; the numeric suffix on a
/// method name is the closure id it serves, and the labels passed to GenericInternalFunction are
/// the resume points handled in call.
/// </summary>
[Serializable]
public class DispatchClosure : ClosureAtom {
/// <summary>
/// Accepts exactly one argument: the condition holds only when exp is non-empty and its tail is
/// empty, so (t) reaches MatchTerm3 with an empty starting frame, while () or (t u) returns the
/// empty stream and apply falls into its failure handling.
/// </summary>
public Flowable MatchArgs3(Compound exp, Environment env, Globals globals) {
Frame newframe = PairFrame.nil;
if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
return MatchTerm3(exp.car, newframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTerm3(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable returnStream = null;
returnStream = MatchFunctor3(exp, cframe, env, globals);
// Every frame produced by the functor match goes through label 9 in call, which runs BindTerm3 so
// that the whole term is bound next to its fields; the state order exp, env, globals is what case
// 9 casts back.
return returnStream.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
}
/// <summary>
/// Binds m259696 to the entire matched term; Evaluate3 later reads m259696 to pass the term on
/// unchanged.
/// </summary>
public Flowable BindTerm3(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding((Symbols.m259696), exp));
return cframe;
}
public Flowable MatchFunctor3(Sexp exp, Frame cframe, Environment env, Globals globals) {
// wfeFunctorCheckExpression yields null when exp is not a compound headed by z1259707; otherwise
// exp is reassigned to its result, which is cast to Compound so that its cdr, the field list,
// reaches BindFields3.
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259707))) != null))) {
return BindFields3(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindFields3(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly seven fields are required, which also guarantees that every car read below exists; with
// six or eight fields the match fails with the empty stream. Fields are bound by position, e.g.
// the fourth field becomes m259666.
if (((exp.Length() == 7))) {
cframe = cframe.addBinding(new Binding((Symbols.z1259699), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259700), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259701), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259666), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259702), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259703), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259704), exp.car));
exp = exp.cdr;
// The extended frame itself is the Flowable result; callers tell success from failure only by
// reference comparison with KStream.theEmptyStream.
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable Evaluate3(Environment env, Globals globals) {
// Calls the function bound to z1259695 with a two-element list: the value of m259780 and the whole
// term stored under m259696 by BindTerm3; null is passed as that apply's exp argument.
return env.lookupVariable((Symbols.z1259695)).apply(env.lookupVariable((Symbols.m259780)).crossCons(env.lookupVariable((Symbols.m259696)).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Takes exactly two arguments, binding the first to m259686 and the second to m259666; any other
/// count yields the empty stream, e.g. three arguments fail the Length check before any binding.
/// </summary>
public Flowable MatchArgs2(Compound exp, Environment env, Globals globals) {
Frame newframe = PairFrame.nil;
if (((exp.Length() == 2))) {
newframe = newframe.addBinding(new Binding((Symbols.m259686), exp.car));
exp = exp.cdr;
newframe = newframe.addBinding(new Binding((Symbols.m259666), exp.car));
exp = exp.cdr;
return newframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable Evaluate2(Environment env, Globals globals) {
return EvaluateBody2(env, globals);
}
public Flowable EvaluateBody2(Environment env, Globals globals) {
// Only the head of the Flowable bound to m259666, the second argument, is examined by the segment
// match.
Sexp exp = env.lookupVariable((Symbols.m259666)).getHead();
Flowable tmp = null;
Frame cframe = PairFrame.nil;
// MatchSegment2 returns the empty stream on any shape mismatch; on success only the first frame,
// tmp.getHead(), is adjoined, so further frames from the chain are not used.
if ((((tmp = MatchSegment2(exp, cframe, env, globals))) != KStream.theEmptyStream)) {
env = env.adjoin((Frame)tmp.getHead());
// Passes a six-element list to z1259681. Element k is m259682 applied to item k's third field
// (m259670, m259676, m259792, m259798, m259804, z1259809), the zero-argument result of z1259683
// (m259732 for item five, m259822 for item six), and m259684 applied to z1259685 of the first
// argument and z1259685 of a cached one-element compound. Each cached compound is built on first
// use and stored back into its CompoundCache field, so later calls reuse the same object.
return env.lookupVariable((Symbols.z1259681)).apply(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259670)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.z1259815 != null? CompoundCache.z1259815: (CompoundCache.z1259815 = new Compound(CompoundCache.m259814, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259676)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.m259690 != null? CompoundCache.m259690: (CompoundCache.m259690 = new Compound(CompoundCache.z1259689, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259792)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.z1259817 != null? CompoundCache.z1259817: (CompoundCache.z1259817 = new Compound(CompoundCache.m259816, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259798)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.z1259819 != null? CompoundCache.z1259819: (CompoundCache.z1259819 = new Compound(CompoundCache.m259818, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259804)).crossCons(env.lookupVariable((Symbols.m259732)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.z1259821 != null? CompoundCache.z1259821: (CompoundCache.z1259821 = new Compound(CompoundCache.m259820, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.z1259809)).crossCons(env.lookupVariable((Symbols.m259822)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.m259824 != null? CompoundCache.m259824: (CompoundCache.m259824 = new Compound(CompoundCache.z1259823, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))))), null, globals);
} else {
// Fallback when the segment does not match: z1259681 is applied to an empty list, so a malformed
// second argument still produces a result instead of reaching apply's failure handling.
cframe = PairFrame.nil;
env = env.adjoin((Frame)cframe.getHead());
return env.lookupVariable((Symbols.z1259681)).apply(Compound.nil, null, globals);
}
}
public Flowable MatchSegment2(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Only a SegmentAtom can match; its segmentValue is the list that the item steps consume one
// element at a time.
if ((((exp is SegmentAtom)))) {
return MatchSegmentFirst2(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchSegmentFirst2(Compound exp, Frame cframe, Environment env, Globals globals) {
// Consumes the first item: its frame is fed through flatmap to label 8, which continues with
// MatchSegmentSecond2 on the remaining list. An empty list fails here, as it does at every middle
// step.
if ((exp != Compound.nil)) {
return MatchItemA2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same pattern for the second item, resuming through label 7 at the third step.
/// </summary>
public Flowable MatchSegmentSecond2(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
return MatchItemB2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Third item; label 6 resumes at the fourth step.
/// </summary>
public Flowable MatchSegmentThird2(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
return MatchItemC2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Fourth item; label 5 resumes at the fifth step.
/// </summary>
public Flowable MatchSegmentFourth2(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
return MatchItemD2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Fifth item; label 4 resumes at the last step.
/// </summary>
public Flowable MatchSegmentFifth2(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
return MatchItemE2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchSegmentLast2(Compound exp, Frame cframe, Environment env, Globals globals) {
// Requires exactly one remaining item, so the whole segment must hold exactly six items: with
// seven, two remain here and the match fails; with five, the fifth step consumes the final item
// and this step receives an empty list.
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
return MatchItemF2(exp.car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemF2(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Every item, A through F, must be a compound headed by the same functor z1259673; items differ
// only in the symbols their fields are bound to.
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemF2(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemF2(Compound exp, Frame cframe, Environment env, Globals globals) {
// Items need exactly three fields; the third one, z1259809 here, is what EvaluateBody2 passes to
// m259682 as the sixth element.
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.z1259807), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259808), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259809), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemE2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemE2(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemE2(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.m259802), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259803), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259804), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemD2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemD2(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemD2(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.m259796), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259797), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259798), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemC2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemC2(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemC2(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
// Item C binds its first field to z1259725, the same symbol item C of closure 0 uses.
cframe = cframe.addBinding(new Binding((Symbols.z1259725), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259791), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259792), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemB2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemB2(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemB2(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.m259674), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259675), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259676), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemA2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemA2(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// cframe arrives from the previous step, so bindings accumulate across items; item A starts from
/// the empty frame created in EvaluateBody2, and item F's frame ends up holding all eighteen item
/// bindings.
/// </summary>
public Flowable BindItemA2(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.m259668), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259669), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259670), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same one-argument shape as MatchArgs3; the difference between closures 1 and 3 is only in the
/// body evaluated.
/// </summary>
public Flowable MatchArgs1(Compound exp, Environment env, Globals globals) {
Frame framejoin = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
return MatchTerm1(exp.car, framejoin, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable tmp = null;
tmp = MatchFunctor1(exp, cframe, env, globals);
// Label 2 in call runs BindTerm1, adding the whole-term binding m259696 to each frame from the
// functor match.
return tmp.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
}
public Flowable BindTerm1(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding((Symbols.m259696), exp));
return cframe;
}
public Flowable MatchFunctor1(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Uses the same functor z1259707 as closure 3, so both closures accept the same terms.
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259707))) != null))) {
return BindFields1(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindFields1(Compound exp, Frame cframe, Environment env, Globals globals) {
// Same seven positional fields as BindFields3, bound to the same symbols.
if (((exp.Length() == 7))) {
cframe = cframe.addBinding(new Binding((Symbols.z1259699), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259700), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259701), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259666), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259702), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259703), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259704), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable Evaluate1(Environment env, Globals globals) {
// Differs from Evaluate3 only in its first argument, the value of m259752 instead of m259780.
return env.lookupVariable((Symbols.z1259695)).apply(env.lookupVariable((Symbols.m259752)).crossCons(env.lookupVariable((Symbols.m259696)).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Same two-argument shape as MatchArgs2: first argument to m259686, second to m259666.
/// </summary>
public Flowable MatchArgs0(Compound exp, Environment env, Globals globals) {
Frame newframe = PairFrame.nil;
if (((exp.Length() == 2))) {
newframe = newframe.addBinding(new Binding((Symbols.m259686), exp.car));
exp = exp.cdr;
newframe = newframe.addBinding(new Binding((Symbols.m259666), exp.car));
exp = exp.cdr;
return newframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable Evaluate0(Environment env, Globals globals) {
return EvaluateBody0(env, globals);
}
public Flowable EvaluateBody0(Environment env, Globals globals) {
Sexp exp = env.lookupVariable((Symbols.m259666)).getHead();
Flowable tmp = null;
Frame cframe = PairFrame.nil;
if ((((tmp = MatchSegment0(exp, cframe, env, globals))) != KStream.theEmptyStream)) {
env = env.adjoin((Frame)tmp.getHead());
return env.lookupVariable((Symbols.z1259681)).apply(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259670)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.m259688 != null? CompoundCache.m259688: (CompoundCache.m259688 = new Compound(CompoundCache.z1259687, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.m259676)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable((Symbols.m259684)).apply(env.lookupVariable((Symbols.z1259685)).apply(env.lookupVariable((Symbols.m259686)).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable((Symbols.z1259685)).apply((CompoundCache.m259690 != null? CompoundCache.m259690: (CompoundCache.m259690 = new Compound(CompoundCache.z1259689, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable((Symbols.m259682)).apply(env.lookupVariable((Symbols.z1259763)).crossCons(env.lookupVariable((Symbols.z1259683)).apply(Compound.nil, null, globals).crossCons(CompoundCache.z1259737.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals);
} else {
// Fallback for a non-matching segment, identical to closure 2: z1259681 is applied to an empty
// list.
cframe = PairFrame.nil;
env = env.adjoin((Frame)cframe.getHead());
return env.lookupVariable((Symbols.z1259681)).apply(Compound.nil, null, globals);
}
}
public Flowable MatchSegment0(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp is SegmentAtom)))) {
return MatchSegmentFirst0(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchSegmentFirst0(Compound exp, Frame cframe, Environment env, Globals globals) {
// Three-item segment: label 1 resumes at MatchSegmentSecond0, which uses label 0 to resume at
// MatchSegmentLast0.
if ((exp != Compound.nil)) {
return MatchItemA0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchSegmentSecond0(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
return MatchItemB0(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchSegmentLast0(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly one item must remain, so the segment holds exactly three items; a fourth item makes this
// test fail.
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
return MatchItemC0(exp.car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemC0(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemC0(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemC0(Compound exp, Frame cframe, Environment env, Globals globals) {
// Item C binds z1259725, m259762 and z1259763; EvaluateBody0 reads only z1259763.
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.z1259725), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259762), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259763), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemB0(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemB0(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemB0(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.m259674), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259675), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259676), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchItemA0(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Symbols.z1259673))) != null))) {
return BindItemA0(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindItemA0(Compound exp, Frame cframe, Environment env, Globals globals) {
if (((exp.Length() == 3))) {
cframe = cframe.addBinding(new Binding((Symbols.m259668), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.z1259669), exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding((Symbols.m259670), exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation entry for GenericInternalFunction: label picks the step to resume, state is the
/// array captured when the flatmap was built, and arg is the frame the previous step produced.
/// Labels 0 to 9 carry {rest list or term, env, globals}; labels 10 and 3 carry only {globals}.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable returnStream = null;
switch (label) {
case 10:
// Labels 10 and 3 serve the per-frame path of apply: each frame is adjoined to this closure's own
// env field, and the result passes through the static InternalFunction.addjoinresult, which is
// read immediately after being written.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
returnStream = Evaluate3(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 9:
// Resumes MatchTerm3: state[0] is the term, arg the frame from the functor match.
returnStream = BindTerm3((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 8:
// Labels 8 down to 4 walk closure 2's segment; state[0] is the list still to match.
returnStream = MatchSegmentSecond2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 7:
returnStream = MatchSegmentThird2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 6:
returnStream = MatchSegmentFourth2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 5:
returnStream = MatchSegmentFifth2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
returnStream = MatchSegmentLast2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 3:
// Same as label 10 but evaluates closure 1's body.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
returnStream = Evaluate1(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 2:
returnStream = BindTerm1((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
// Labels 1 and 0 walk closure 0's three-item segment.
returnStream = MatchSegmentSecond0((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 0:
returnStream = MatchSegmentLast0((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
// A label outside 0 to 10 matches no case and returns null.
return returnStream;} 
/// <summary>
/// Selects which of the four closures apply runs, 0 to 3; getcopy carries it to the copy.
/// </summary>
public int closureid = 0;
/// <summary>
/// env goes to ClosureAtom; the globals parameter is not stored, since apply and call receive
/// globals on every invocation.
/// </summary>
public DispatchClosure(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// exp acts as a mode marker: when it is the symbol m259712, closures 1 and 3 evaluate once per
/// matched frame via flatmap with labels 3 and 10; otherwise they evaluate with the first frame
/// only. Closures 0 and 2 always use the first frame.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable returnStream = null;
Flowable tmp = null;
// For a closureid outside 0 to 3 no case runs, tmp stays null, the failure check below is skipped
// and null is returned.
switch (closureid) {
case 3:
if ((((tmp = MatchArgs3(args, env, globals)) != KStream.theEmptyStream))) {
if ((exp != Symbols.m259712)) {
returnStream = Evaluate3(env.adjoin((Frame)tmp.getHead()), globals);
} else {
returnStream = tmp.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
}
}
break;
case 2:
if ((((tmp = MatchArgs2(args, env, globals)) != KStream.theEmptyStream))) {
returnStream = Evaluate2(env.adjoin((Frame)tmp.getHead()), globals);
}
break;
case 1:
if ((((tmp = MatchArgs1(args, env, globals)) != KStream.theEmptyStream))) {
if ((exp != Symbols.m259712)) {
returnStream = Evaluate1(env.adjoin((Frame)tmp.getHead()), globals);
} else {
returnStream = tmp.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
}
}
break;
case 0:
if ((((tmp = MatchArgs0(args, env, globals)) != KStream.theEmptyStream))) {
returnStream = Evaluate0(env.adjoin((Frame)tmp.getHead()), globals);
}
break;
}
// Runs only when the argument match failed: with m259712 the caller gets the empty stream;
// otherwise a SymbolAtom in exp is returned unchanged, and any other exp raises
// OutOfTheLanguageException carrying exp.
if ((tmp == KStream.theEmptyStream)) {
if ((exp == Symbols.m259712)) {
returnStream = KStream.theEmptyStream;
} else {
if ((exp is SymbolAtom)) {
returnStream = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
}
return returnStream;
}
public override ClosureAtom getcopy(Environment env) {
// The copy keeps the closure id but works over the given environment; globals is passed as null,
// which the constructor ignores.
return new DispatchClosure(closureid, env, null);
}
}
}
