/*
 * Scans an argument list for elements whose head is the CastOperator or CastAsOperator symbol,
 * either alone or as a typed expression, and rebuilds the list around each match. `apply` picks
 * one of four pipelines by `closureid`; the pipelines match the same way and differ only in the
 * operator symbol their `BuildJoin` method applies at the end. Each match is a `Frame` binding
 * four names: S1 to the elements before the match, `Func2` to the head, S3 to the head's arguments
 * and S2 to the elements after the match. Matches arrive as lazy streams. Continuations are
 * `GenericPromise` and `GenericInternalFunction` objects carrying a numeric label that `call`
 * dispatches back to a stage method, so each label must agree with the place that creates it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
/// <summary>
/// The closure's own state is `closureid`; the environment comes from the `ClosureAtom` base, and
/// both `apply` and the labelled continuations in `call` read that inherited `env`.
/// </summary>
[System.Serializable] public class QueryClosure13 : ClosureAtom
{
/// <summary>
/// Entry point of pipeline one, used when `closureid` is 3. It passes `exp` as both the scan
/// position and the scan start, with an empty frame, so the first S1 segment is empty.
/// </summary>
public Flowable StartStage1(Compound exp, Environment env, Globals globals) {
return RunSequenceStage1(exp, exp, PairFrame.nil, env, globals);
}
/// <summary>
/// Tries each position from `exp` onward, with `iseg` fixed as the start of the scan so S1 always
/// spans from `iseg` up to the current position. It returns the first non-empty result interleaved
/// with a promise (label 22) that resumes one element further on. Later matches are therefore
/// computed only when the stream is read past the first.
/// </summary>
public Flowable RunSequenceStage1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// Keeps the frame as it was passed in, before S1 is added, so the resuming promise starts from it
// and the resumed call adds its own S1.
Frame startFrame = cframe;
Flowable res = null;
// Example: for args (a b (CastOperator x y) c) where a and b yield no frame, the segment starts
// empty and `setEnd` stretches it to (a) and then (a b), so the third position matches with S1 =
// (a b). On resumption `iseg` is unchanged, so a later match at c would see S1 = (a b
// (CastOperator x y)).
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
// The loop ends at the list's end, tested by identity with `Compound.nil`.
while(!((((object)exp) == ((object)Compound.nil)))) {
res = RunClausesStage1(exp, cframe, env, globals);
// A position counts as failed only when its result is the shared `KStream.theEmptyStream`
// instance, which the matching methods return on no match.
if(!((((object)res) == ((object)KStream.theEmptyStream)))) {
return res.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, startFrame, env, globals }));
}
// Advancing moves the end of the segment object already bound under S1 in `cframe`, so the binding
// follows the scan without adding another frame entry.
exp = exp.cdr;
segment.setEnd(exp);
}
// `exp` is nil here, so `RunClausesStage1` returns the empty stream at once; this is the result
// when no position matched.
return RunClausesStage1(exp, cframe, env, globals);
}
/// <summary>
/// Tries the element at `exp`. `EvalSexpStage1` yields one frame per way the element matches, and
/// label 21 then binds S2 in each such frame to the elements after it (`exp.cdr`).
/// </summary>
public Flowable RunClausesStage1(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
return EvalSexpStage1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
}
public Flowable BindRestStage1(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddSegmentBindingStage1(exp, exp, cframe, env, globals);
}
/// <summary>
/// S2 spans from `exp` to the end of the list, for example (c) in the example above; an empty `exp`
/// gives an empty segment.
/// </summary>
public Flowable AddSegmentBindingStage1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
/// <summary>
/// A null result from `wfeCheckExpression` means the element cannot match and yields the empty
/// stream; a non-null result is treated as a `Compound`.
/// </summary>
public Flowable EvalSexpStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeCheckExpression(exp);
if((((object)exp) != null)) {
return EvalCompoundStage1((Compound)(object)exp, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// For a list element, this tests its head (`exp.car`) and, through label 20, binds S3 to the
/// remaining items, for example (x y) for (CastOperator x y). An empty list yields no match.
/// </summary>
public Flowable EvalCompoundStage1(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
return EvalAlternativesStage1(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
}
public Flowable BindLeadingStage1(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddLeadingBindingStage1(exp, exp, cframe, env, globals);
}
/// <summary>
/// S3 spans from the first argument after the head to the end of the element.
/// </summary>
public Flowable AddLeadingBindingStage1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
/// <summary>
/// Runs both keyword tests on the head, then through label 19 binds `Func2` in every resulting
/// frame to the head itself. The rebuilt expression therefore reuses the exact head, typed or not.
/// </summary>
public Flowable EvalAlternativesStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
return InterleaveAlternativesStage1(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
}
public Flowable AddExpressionBindingStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
}
/// <summary>
/// The CastOperator test runs now, while the CastAsOperator test is deferred in promise 18 and
/// merged by `interleave`, so frames from either test reach the caller.
/// </summary>
public Flowable InterleaveAlternativesStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CheckKeywordAltStage1(exp, cframe, env, globals).interleave(new GenericPromise(this, 18, new object[] { exp, cframe, env, globals }));
}
/// <summary>
/// Passes `cframe` through unchanged when the head is CastAsOperator, or a typed expression whose
/// inner expression is CastAsOperator; otherwise it returns the empty stream.
/// </summary>
public Flowable CheckKeywordStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastAsOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// This is the same test as `CheckKeywordStage1`, but against CastOperator.
/// </summary>
public Flowable CheckKeywordAltStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Builds the replacement from bindings looked up in `env`, which `apply` or label 23 has adjoined
/// with a match frame. `Func2` is applied to S3, that result is passed to ParenOperator, and S1,
/// the ParenOperator result and S2 are joined with `crossAppend` and `crossCons`. EqualsOperator is
/// applied to the joined result. In the example the pieces are (a b), ParenOperator over
/// CastOperator applied to (x y), and (c).
/// </summary>
public Flowable BuildJoinStage1(Environment env, Globals globals) {
return env.lookupVariable(Symbols.EqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
}
/// <summary>
/// Pipeline two, used when `closureid` is 2. It follows the same steps as pipeline one, with
/// continuation labels 12 to 17, and ends in `BuildJoinStage2`.
/// </summary>
public Flowable StartStage2(Compound exp, Environment env, Globals globals) {
return RunSequenceStage2(exp, exp, PairFrame.nil, env, globals);
}
/// <summary>
/// The rules of `RunSequenceStage1` hold here: S1 is stretched by `setEnd` while positions fail,
/// and the first non-empty result is returned.
/// </summary>
public Flowable RunSequenceStage2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame startFrame = cframe;
Flowable res = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
while(!((((object)exp) == ((object)Compound.nil)))) {
res = RunClausesStage2(exp, cframe, env, globals);
if(!((((object)res) == ((object)KStream.theEmptyStream)))) {
// Label 16 resumes the scan one element past this position with the same `iseg` and the frame from
// before S1 was added.
return res.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, startFrame, env, globals }));
}
exp = exp.cdr;
segment.setEnd(exp);
}
return RunClausesStage2(exp, cframe, env, globals);
}
public Flowable RunClausesStage2(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
// Label 15 binds S2 to the elements after the matched one.
return EvalSexpStage2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
}
public Flowable BindRestStage2(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddSegmentBindingStage2(exp, exp, cframe, env, globals);
}
public Flowable AddSegmentBindingStage2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable EvalSexpStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeCheckExpression(exp);
if((((object)exp) != null)) {
return EvalCompoundStage2((Compound)(object)exp, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable EvalCompoundStage2(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
// Label 14 binds S3 to the matched element's arguments.
return EvalAlternativesStage2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
}
public Flowable BindLeadingStage2(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddLeadingBindingStage2(exp, exp, cframe, env, globals);
}
public Flowable AddLeadingBindingStage2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable EvalAlternativesStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Label 13 binds `Func2` to the matched head.
return InterleaveAlternativesStage2(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
}
public Flowable AddExpressionBindingStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
}
public Flowable InterleaveAlternativesStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Promise 12 defers the CastAsOperator test.
return CheckKeywordAltStage2(exp, cframe, env, globals).interleave(new GenericPromise(this, 12, new object[] { exp, cframe, env, globals }));
}
public Flowable CheckKeywordStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastAsOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable CheckKeywordAltStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Differs from `BuildJoinStage1` only in applying BitAndOperator to the joined list.
/// </summary>
public Flowable BuildJoinStage2(Environment env, Globals globals) {
return env.lookupVariable(Symbols.BitAndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
}
/// <summary>
/// Pipeline three, used when `closureid` is 1, with continuation labels 6 to 11. It ends in
/// `BuildJoinStage3`.
/// </summary>
public Flowable StartStage3(Compound exp, Environment env, Globals globals) {
return RunSequenceStage3(exp, exp, PairFrame.nil, env, globals);
}
public Flowable RunSequenceStage3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame startFrame = cframe;
Flowable res = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
while(!((((object)exp) == ((object)Compound.nil)))) {
res = RunClausesStage3(exp, cframe, env, globals);
if(!((((object)res) == ((object)KStream.theEmptyStream)))) {
// Label 10 resumes the scan one element past this position.
return res.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, startFrame, env, globals }));
}
exp = exp.cdr;
segment.setEnd(exp);
}
return RunClausesStage3(exp, cframe, env, globals);
}
public Flowable RunClausesStage3(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
// Label 9 binds S2; labels 8 and 7 below bind S3 and `Func2`, and promise 6 defers the
// CastAsOperator test.
return EvalSexpStage3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
}
public Flowable BindRestStage3(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddSegmentBindingStage3(exp, exp, cframe, env, globals);
}
public Flowable AddSegmentBindingStage3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable EvalSexpStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeCheckExpression(exp);
if((((object)exp) != null)) {
return EvalCompoundStage3((Compound)(object)exp, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable EvalCompoundStage3(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
return EvalAlternativesStage3(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
}
public Flowable BindLeadingStage3(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddLeadingBindingStage3(exp, exp, cframe, env, globals);
}
public Flowable AddLeadingBindingStage3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable EvalAlternativesStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
return InterleaveAlternativesStage3(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
}
public Flowable AddExpressionBindingStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
}
public Flowable InterleaveAlternativesStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CheckKeywordAltStage3(exp, cframe, env, globals).interleave(new GenericPromise(this, 6, new object[] { exp, cframe, env, globals }));
}
public Flowable CheckKeywordStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastAsOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable CheckKeywordAltStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Differs from `BuildJoinStage1` only in applying XorOperator.
/// </summary>
public Flowable BuildJoinStage3(Environment env, Globals globals) {
return env.lookupVariable(Symbols.XorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
}
/// <summary>
/// Pipeline four, used when `closureid` is 0, with continuation labels 0 to 5. It ends in
/// `BuildJoinStage4`.
/// </summary>
public Flowable StartStage4(Compound exp, Environment env, Globals globals) {
return RunSequenceStage4(exp, exp, PairFrame.nil, env, globals);
}
public Flowable RunSequenceStage4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame startFrame = cframe;
Flowable res = null;
SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
while(!((((object)exp) == ((object)Compound.nil)))) {
res = RunClausesStage4(exp, cframe, env, globals);
if(!((((object)res) == ((object)KStream.theEmptyStream)))) {
// Label 4 resumes the scan; labels 3, 2 and 1 bind S2, S3 and `Func2`, and promise 0 defers the
// CastAsOperator test.
return res.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }));
}
exp = exp.cdr;
segment.setEnd(exp);
}
return RunClausesStage4(exp, cframe, env, globals);
}
public Flowable RunClausesStage4(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
return EvalSexpStage4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
}
public Flowable BindRestStage4(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddSegmentBindingStage4(exp, exp, cframe, env, globals);
}
public Flowable AddSegmentBindingStage4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable EvalSexpStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
exp = WfeHelper.wfeCheckExpression(exp);
if((((object)exp) != null)) {
return EvalCompoundStage4((Compound)(object)exp, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public Flowable EvalCompoundStage4(Compound exp, Frame cframe, Environment env, Globals globals) {
if((((object)exp) == ((object)Compound.nil))) {
return KStream.theEmptyStream;
}
return EvalAlternativesStage4(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
}
public Flowable BindLeadingStage4(Compound exp, Frame cframe, Environment env, Globals globals) {
return AddLeadingBindingStage4(exp, exp, cframe, env, globals);
}
public Flowable AddLeadingBindingStage4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable EvalAlternativesStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
return InterleaveAlternativesStage4(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
}
public Flowable AddExpressionBindingStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
}
public Flowable InterleaveAlternativesStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
return CheckKeywordAltStage4(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[] { exp, cframe, env, globals }));
}
public Flowable CheckKeywordStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastAsOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
public Flowable CheckKeywordAltStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
if(exp.equalp((Sexp)Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CastOperator))) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Differs from `BuildJoinStage1` only in applying BitXorOperator.
/// </summary>
public Flowable BuildJoinStage4(Environment env, Globals globals) {
return env.lookupVariable(Symbols.BitXorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
}
/// <summary>
/// Dispatches a continuation by its label. Each stage owns six consecutive labels, from highest to
/// lowest: rebuild from a frame, resume the scan, bind S2, bind S3, bind `Func2`, and test
/// CastAsOperator. `state` holds the values captured when the continuation was created, in the same
/// order, and `arg` is the incoming frame where a step needs one. A label outside 0 to 23 returns
/// null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable res = null;
switch(label) {
case 23:
// This is the all-matches path from `apply`. The head of `arg` is taken as the match frame and
// adjoined to the closure's `env`, and the result goes through the static
// `InternalFunction.addjoinresult` field into `BuildJoinStage1`. `state[0]` is the `Globals`
// captured in `apply`.
InternalFunction.addjoinresult = (env).adjoin(((Frame)(object)arg.getHead()));
res =  BuildJoinStage1(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 22:
// `state[0]` is the position that matched, so its `cdr` restarts the scan one element later,
// keeping the original scan start and the pre-S1 frame.
res = RunSequenceStage1(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 21:
// `arg` is the frame produced for the matched element, and `state[0]` is the rest of the list
// after it.
res =  BindRestStage1((Compound)state[0],((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 20:
// `state[0]` holds the head's arguments, which become S3.
res = BindLeadingStage1((Compound)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 19:
res = AddExpressionBindingStage1((Sexp)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 18:
// The deferred test uses the frame saved when the promise was made (`state[1]`), since a promise
// is called without a frame from a previous step.
res = CheckKeywordStage1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 17:
// Stage two's counterpart of label 23.
InternalFunction.addjoinresult = (env).adjoin(((Frame)(object)arg.getHead()));
res =  BuildJoinStage2(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 16:
res = RunSequenceStage2(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 15:
res =  BindRestStage2((Compound)state[0],((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 14:
res = BindLeadingStage2((Compound)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 13:
res = AddExpressionBindingStage2((Sexp)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 12:
res = CheckKeywordStage2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 11:
// Stage three's counterpart of label 23.
InternalFunction.addjoinresult = (env).adjoin(((Frame)(object)arg.getHead()));
res =  BuildJoinStage3(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 10:
res = RunSequenceStage3(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 9:
res =  BindRestStage3((Compound)state[0],((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 8:
res = BindLeadingStage3((Compound)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 7:
res = AddExpressionBindingStage3((Sexp)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 6:
res = CheckKeywordStage3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 5:
// Stage four's counterpart of label 23.
InternalFunction.addjoinresult = (env).adjoin(((Frame)(object)arg.getHead()));
res =  BuildJoinStage4(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 4:
res = RunSequenceStage4(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 3:
res =  BindRestStage4((Compound)state[0],((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 2:
res = BindLeadingStage4((Compound)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 1:
res = AddExpressionBindingStage4((Sexp)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
break;
case 0:
res = CheckKeywordStage4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
}
return (Flowable)(res);
}
/// <summary>
/// Selects the pipeline in `apply`: 3, 2, 1 and 0 map to stages one to four, and any other value
/// runs none.
/// </summary>
public int closureid = 0;
/// <summary>
/// The closure keeps only `cid`; `Globals` reaches the stage methods through `apply` and through
/// the continuation state.
/// </summary>
public QueryClosure13(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Runs the selected pipeline over `args`. When `exp` is not the CallXOperator symbol, only the
/// first match (`f.getHead()`) is rebuilt and returned. When it is that symbol, every match is
/// rebuilt lazily through label 23, 17, 11 or 5.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable res = null;
Flowable f = null;
switch(closureid) {
case 3:
f =  StartStage1(args, env,(Globals)globals);
// An empty scan skips rebuilding here and is handled after the switch.
if(!((((Flowable)(object)f) == ((Flowable)(object)KStream.theEmptyStream)))) {
if(!((((Flowable)(object)exp) == ((Flowable)(object)Symbols.CallXOperator)))) {
// Adjoins the first match frame to the closure's environment so `BuildJoinStage1` can look up S1,
// S2, S3 and `Func2`.
res =  BuildJoinStage1((env).adjoin(((Frame)(object)f.getHead())),(Globals)globals);
} else {
// Only `globals` is captured, because the frame arrives as the argument of each `flatmap` step.
res = f.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
}
}
break;
case 2:
f =  StartStage2(args, env,(Globals)globals);
if(!((((Flowable)(object)f) == ((Flowable)(object)KStream.theEmptyStream)))) {
if(!((((Flowable)(object)exp) == ((Flowable)(object)Symbols.CallXOperator)))) {
res =  BuildJoinStage2((env).adjoin(((Frame)(object)f.getHead())),(Globals)globals);
} else {
res = f.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
}
}
break;
case 1:
f =  StartStage3(args, env,(Globals)globals);
if(!((((Flowable)(object)f) == ((Flowable)(object)KStream.theEmptyStream)))) {
if(!((((Flowable)(object)exp) == ((Flowable)(object)Symbols.CallXOperator)))) {
res =  BuildJoinStage3((env).adjoin(((Frame)(object)f.getHead())),(Globals)globals);
} else {
res = f.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
}
}
break;
case 0:
f =  StartStage4(args, env,(Globals)globals);
if(!((((Flowable)(object)f) == ((Flowable)(object)KStream.theEmptyStream)))) {
if(!((((Flowable)(object)exp) == ((Flowable)(object)Symbols.CallXOperator)))) {
res =  BuildJoinStage4((env).adjoin(((Frame)(object)f.getHead())),(Globals)globals);
} else {
res = f.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
}
}
break;
}
// With no match, a CallXOperator caller gets the empty stream, a symbol `exp` is returned
// unchanged, and any other `exp` raises `OutOfTheLanguageException`. For a `closureid` outside 0
// to 3, `f` stays null, so this block is skipped and null is returned.
if((((Flowable)(object)f) == ((Flowable)(object)KStream.theEmptyStream))) {
if((((Flowable)(object)exp) == ((Flowable)(object)Symbols.CallXOperator))) {
res =  KStream.theEmptyStream;
} else {
if((((object)exp) is SymbolAtom)) {
res = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
}
return (Flowable)(res);
}
/// <summary>
/// The copy keeps `closureid` but is bound to the given environment; the null `Globals` has no
/// effect because the constructor does not store it.
/// </summary>
public override ClosureAtom getcopy( Environment env)
{return new QueryClosure13(closureid, env,(Globals)null);
}
}
}
