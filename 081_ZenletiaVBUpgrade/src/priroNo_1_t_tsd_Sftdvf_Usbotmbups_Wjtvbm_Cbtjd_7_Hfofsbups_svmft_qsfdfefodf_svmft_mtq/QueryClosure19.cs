/*
 * Rewrites an argument list by pattern, using one of four rules chosen by closureid. Each rule
 * scans the list for an element whose first item is one of six operator symbols. It binds the
 * items before that element to S1, the operator item to Func2, the operator's remaining items to
 * S3 and the items after the element to S2. Matching is lazy: each stage yields a stream of
 * frames, and every continuation is a GenericPromise or GenericInternalFunction carrying this
 * closure, an integer label and a state array, which call routes back to the right method. apply
 * adjoins a matched frame onto the closure's environment and builds the output from those
 * bindings.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
/// <summary>
/// Closure whose behaviour is fixed by closureid: 3 selects rule A (outer BitNotOperator), 2 rule B
/// (CastAsOperator), 1 rule C (CastOperator) and 0 rule D (PreDecrementOperator). Continuation
/// labels are split the same way: 30 to 39 for A, 20 to 29 for B, 10 to 19 for C and 0 to 9 for D.
/// Every promise or function object built here passes one of them back into call, so a label
/// renumbered in a rule chain must also be renumbered in the switch in call.
/// </summary>
[Serializable()]
public class QueryClosure19 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Entry point of the rule A matcher. It starts from the empty PairFrame, so no bindings from an
/// outer match are seen. It passes exp as both the segment start and the current position, so the
/// first attempt has S1 covering zero items.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// PairFrame.nil is the frame with no bindings; every binding made below is layered onto it through
// addBinding.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return EvaluateSegmentsWithFrame(exp,exp, aframe,  env,  globals);
}
/// <summary>
/// Searches for the split point of the outer list. iseg is the fixed start of the prefix that S1
/// names, and exp is the candidate position of the operator element. It returns the first nonempty
/// result stream it finds, interleaved with a promise that resumes the search one item further on.
/// Longer prefixes are therefore computed only when a consumer asks for more results. This method
/// is also re-entered from label 38 with a later exp and the same iseg.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Frame as it was before S1 is bound. The resume promise carries this frame rather than cframe, so
// each retry adds one fresh S1 binding instead of stacking a second S1 on top of the first.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// The prefix runs from iseg up to, but not including, exp; on the first call both are the same
// list and the prefix is empty.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom aux__segmentobj = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,   exp);
// The S1 binding holds a reference to aux__segmentobj itself, so the setEnd calls in the loop
// widen the prefix this binding reports without any rebinding.
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aux__segmentobj));
// Example with args (e1 e2 e3): the first pass tries e1 as the operator element with S1 empty, the
// second tries e2 with S1 = (e1), and the third tries e3 with S1 = (e1 e2).
while(!((Sexp)(exp)== (Sexp)(Compound.nil))){
// A nonempty stream means the element at exp matched. The label 38 promise stores exp, iseg and
// the unbound frame; when forced, it calls this method on exp.cdr, so the next alternative moves
// the matched element into S1. The reference comparison with KStream.theEmptyStream relies on the
// empty stream being that single shared object.
if((Sexp)(expression__ = EvaluateListFromHead(exp,  cframe,  env,  globals))!=(Sexp)(KStream.theEmptyStream)) return expression__.interleave(new GenericPromise(this,38,new Object[]{exp,iseg,aframe,env,globals}));
// No match at this position: step one item to the right.
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
// Moves the end of the shared segment, so the element just rejected becomes part of S1 for the
// next attempt.
aux__segmentobj.setEnd(exp);
}
// Here exp is nil, and EvaluateListFromHead returns the empty stream for nil. A prefix that takes
// the whole list therefore never matches; at least one element must follow S1.
return EvaluateListFromHead(exp,  cframe,  env,  globals);
}
/// <summary>
/// Matches the head of exp as the operator element through EvaluateExpressionOperand. For every
/// frame that succeeds, label 37 binds S2 to the items after that element. For nil it returns the
/// empty stream, which is what ends the search in EvaluateSegmentsWithFrame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListFromHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// The state for label 37 is exp.cdr, env and globals; the frame arrives later as the flatmap
// argument.
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateExpressionOperand(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,37, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 37. It receives a frame that already holds S1, Func2 and S3, together with the
/// outer list's tail after the matched element, and adds S2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentThenEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddSegmentBinding(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// Binds S2 to a segment from exp to nil, that is every remaining item of the outer list, possibly
/// none. iseg and env are not read, and the extended frame is returned as a one-frame stream. For
/// args (x (&lt; a b) y z), S2 is (y z).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Passes the element through WfeHelper.wfeCheckExpression. A null result rejects the element with
/// the empty stream. Otherwise the returned value, not the original element, is cast to Compound
/// and its own items are matched, so it must be a Compound whenever it is non-null.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
return EvaluateCompoundOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe,  env,  globals);
else
return KStream.theEmptyStream;
}
/// <summary>
/// Matches the first item of the operator element as the operator. Through label 36, it then binds
/// S3 to the items that follow that operator. An empty compound gives the empty stream, so () can
/// never be the operator element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// The state for label 36 is the tail after the operator item; each frame that passed the keyword
// tests becomes the flatmap argument.
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateOperandSequence(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,36, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 36: exp is the operator element's tail after its first item, and cframe already
/// holds Func2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddEmptySegmentBinding(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// Binds S3 to a segment from exp to nil, covering every argument that followed the operator: for
/// the element (&lt; a b), S3 is (a b), and for (&lt;) it is empty. iseg is not read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptySegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Runs the six keyword tests on one item and then, through label 35, records that item under Func2
/// in each frame that passed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// A stream of frames, one per keyword test that accepted the item, produced lazily through the
// interleave chain.
expression__ = EvaluateWithInterleave(exp,  cframe,  env,  globals);
// state[0] for label 35 is the item itself, so AddExpressionBinding receives the item rather than
// anything taken from the frame.
return expression__.flatmap(new GenericInternalFunction(this,35, new Object[]{exp, env, globals}));
}
/// <summary>
/// Binds Func2 to the item exactly as it appeared. When the typed-expression form matched, Func2
/// holds the typed item, not the bare operator symbol, and that is what the output rule later
/// applies.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Tries the operator symbols lazily in a fixed order. LessOperator is tested here; then, through
/// promise labels 34, 33, 32, 31 and 30, come GreaterOperator, LessOrEqualOperator,
/// GreaterOrEqualOperator, IsOperator and TypeOfIsOperator. interleave merges these results, and
/// each later test runs only when the stream is forced past the earlier ones.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Kept for the promise so that every later keyword test in the chain starts from this same frame.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// Returns either cframe or the empty stream.
expression__ = MatchKeywordSixth(exp,  cframe,  env,  globals);
// The label 34 promise holds exp, the frame, env and globals, which are passed unchanged along the
// whole chain down to label 30.
return expression__.interleave(new GenericPromise(this,34, new Object[]{exp, aframe, env, globals}));
}
/// <summary>
/// Accepts the item when it equals TypeOfIsOperator, or when it is a typed expression whose inner
/// expression equals it. On success it returns the unchanged frame, which serves as a one-frame
/// stream; otherwise it returns the empty stream. The other MatchKeyword methods differ only in the
/// symbol they test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// IsOperator test, reached from label 31; it also accepts a typed expression wrapping that symbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOrEqualOperator test, reached from label 32.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOrEqualOperator test, reached from label 33.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOperator test, reached from label 34, the second step of the chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFifth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOperator test; it is the only one called directly, by EvaluateWithInterleave, so its result
/// leads the interleaved stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixth(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// Builds rule A's output from an environment into which a matched frame has been adjoined. It
/// looks up S1, S2, S3 and Func2 there, so it needs a frame produced by the full match; a frame
/// missing any of them cannot be used. Every apply call made here passes null as its second
/// argument, and it returns whatever BitNotOperator's apply returns.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleFromEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Read inside out: Func2 is applied to S3 appended to nil, and that result is consed onto nil and
// applied with ParenOperator. The ParenOperator result is consed onto S2 appended to nil, and S1
// is appended in front. BitNotOperator is applied to the whole list. For S1 = (x), Func2 = <, S3 =
// (a b) and S2 = (y), the argument list is x, then ParenOperator's result for the list holding <'s
// result on (a b), then y.
return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals);
}
/// <summary>
/// Rule B entry point, with the same search as EvaluateSegments, starting with no bindings and an
/// empty S1. Its continuations use labels 28 down to 20.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Empty starting frame for rule B.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return EvaluateSegmentsRuleBWithFrame(exp,exp, aframe,  env,  globals);
}
/// <summary>
/// Rule B's split-point search. iseg stays fixed as the start of S1, and exp advances one item per
/// failed attempt. The first nonempty result is returned interleaved with a label 28 promise that
/// resumes one item further on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsRuleBWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Unbound frame kept for the label 28 retry, so each retry binds S1 once.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// Segment from iseg up to exp; empty on the first call and widened in place by setEnd.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom aux__segmentobj = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,   exp);
// S1 refers to the mutable segment object, not to a snapshot of it.
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aux__segmentobj));
// Each pass tries the item at exp as the operator element.
while(!((Sexp)(exp)== (Sexp)(Compound.nil))){
// Match found: the result is interleaved with the label 28 retry, which carries exp, iseg and the
// unbound frame aframe.
if((Sexp)(expression__ = EvaluateListRuleB(exp,  cframe,  env,  globals))!=(Sexp)(KStream.theEmptyStream)) return expression__.interleave(new GenericPromise(this,28,new Object[]{exp,iseg,aframe,env,globals}));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
// Widens S1 to include the rejected element through the shared SegmentAtom.
aux__segmentobj.setEnd(exp);
}
// exp is nil here, so this always returns the empty stream; S1 cannot cover the whole list.
return EvaluateListRuleB(exp,  cframe,  env,  globals);
}
/// <summary>
/// Rule B: matches the head element, then label 27 binds S2 to the items after it; nil gives the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateExpressionRuleB(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,27, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 27; exp is the tail of the outer list after the matched element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddSegmentBindingRuleB(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// Binds S2 to every item after the matched element, possibly none.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// A null from wfeCheckExpression rejects the element; otherwise its result is cast to Compound and
/// matched.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
return EvaluateCompoundRuleB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe,  env,  globals);
else
return KStream.theEmptyStream;
}
/// <summary>
/// The first item must be an operator symbol; then label 26 binds S3. An empty compound cannot
/// match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateOperandRuleB(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,26, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 26; exp is the operator element's tail after the operator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddEmptySegmentRuleB(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// Binds S3 to the operator's arguments; for (&lt;= a b) that is (a b).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptySegmentRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Keyword tests, then label 25 stores the accepted item under Func2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
expression__ = EvaluateWithInterleaveRuleB(exp,  cframe,  env,  globals);
// state[0] is the item itself, which becomes Func2.
return expression__.flatmap(new GenericInternalFunction(this,25, new Object[]{exp, env, globals}));
}
/// <summary>
/// Func2 gets the item as written, including the typed wrapper when that form matched.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBindingRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Rule B keyword order is the same as rule A's: LessOperator, then labels 24 to 20 for Greater,
/// LessOrEqual, GreaterOrEqual, Is and TypeOfIs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithInterleaveRuleB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Frame shared by every step of the rule B keyword chain.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// Either cframe or the empty stream.
expression__ = MatchKeywordRuleB6(exp,  cframe,  env,  globals);
// The label 24 promise defers the remaining five tests.
return expression__.interleave(new GenericPromise(this,24, new Object[]{exp, aframe, env, globals}));
}
/// <summary>
/// TypeOfIsOperator test for rule B, reached last, from label 20.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleB1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// IsOperator test, reached from label 21.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleB2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOrEqualOperator test, reached from label 22.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleB3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOrEqualOperator test, reached from label 23.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleB4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOperator test, reached from label 24.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleB5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOperator test, called directly by EvaluateWithInterleaveRuleB.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleB6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// Rule B output: the same list as rule A builds, with S1 first, then ParenOperator applied to
/// Func2's result on S3, then S2. The whole list is handed to CastAsOperator instead of
/// BitNotOperator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleFromEnvironmentB(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// The lookups must all succeed in the adjoined environment, since the matched frame is the only
// place S1, S2, S3 and Func2 are bound here.
return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals);
}
/// <summary>
/// Rule C entry point; same search from an empty frame, with labels 18 down to 10.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Empty starting frame for rule C.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return EvaluateSegmentsRuleCWithFrame(exp,exp, aframe,  env,  globals);
}
/// <summary>
/// Rule C's split-point search; label 18 resumes it one item after the last match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsRuleCWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Unbound frame for the label 18 retry.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// S1 starts empty, spanning iseg to exp.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom aux__segmentobj = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,   exp);
// S1 is bound to the mutable segment, so widening it below updates this binding.
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aux__segmentobj));
while(!((Sexp)(exp)== (Sexp)(Compound.nil))){
// Match found: interleave with label 18, which re-enters this method on exp.cdr with the same iseg
// and the unbound frame.
if((Sexp)(expression__ = EvaluateListRuleC(exp,  cframe,  env,  globals))!=(Sexp)(KStream.theEmptyStream)) return expression__.interleave(new GenericPromise(this,18,new Object[]{exp,iseg,aframe,env,globals}));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
// The rejected element joins S1.
aux__segmentobj.setEnd(exp);
}
// Always the empty stream, since exp is nil after the loop.
return EvaluateListRuleC(exp,  cframe,  env,  globals);
}
/// <summary>
/// Rule C head-element match; label 17 adds S2 afterwards.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateExpressionRuleC(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,17, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 17.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddSegmentBindingRuleC(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// S2 covers the outer list after the matched element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// The wfeCheckExpression result replaces the element; null means no match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
return EvaluateCompoundRuleC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe,  env,  globals);
else
return KStream.theEmptyStream;
}
/// <summary>
/// Operator item first, then label 16 binds S3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateOperandRuleC(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,16, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 16.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddEmptySegmentRuleC(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// S3 covers the operator's arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptySegmentRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Keyword tests, then label 15 records Func2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
expression__ = EvaluateWithInterleaveRuleC(exp,  cframe,  env,  globals);
return expression__.flatmap(new GenericInternalFunction(this,15, new Object[]{exp, env, globals}));
}
/// <summary>
/// Func2 is the accepted item exactly as written.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBindingRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Same six-symbol order as the other rules, continuing through labels 14 to 10.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithInterleaveRuleC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Frame reused by every later test in the rule C chain.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
expression__ = MatchKeywordRuleC6(exp,  cframe,  env,  globals);
// The label 14 promise defers the GreaterOperator test and the tests after it.
return expression__.interleave(new GenericPromise(this,14, new Object[]{exp, aframe, env, globals}));
}
/// <summary>
/// TypeOfIsOperator test for rule C, from label 10; this ends the chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleC1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// IsOperator test, from label 11.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleC2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOrEqualOperator test, from label 12.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleC3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOrEqualOperator test, from label 13.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleC4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOperator test, from label 14.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleC5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOperator test, the first one rule C runs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleC6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// Rule C output: the same S1, wrapped operator and S2 list, applied with CastOperator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleFromEnvironmentC(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// The ParenOperator wrapper and the Func2 call are built exactly as in rules A and B; only the
// outermost lookup differs.
return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals);
}
/// <summary>
/// Rule D entry point; labels 8 down to 0 belong to its continuations.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Empty starting frame for rule D.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return EvaluateSegmentsRuleDWithFrame(exp,exp, aframe,  env,  globals);
}
/// <summary>
/// Rule D's split-point search; label 8 resumes it one item later.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsRuleDWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Unbound frame for the label 8 retry.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// S1 spans iseg up to exp and starts empty.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom aux__segmentobj = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,   exp);
// Binding to the shared segment object that setEnd widens.
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)aux__segmentobj));
while(!((Sexp)(exp)== (Sexp)(Compound.nil))){
// Match found: interleave with label 8 so later split points are tried only on demand.
if((Sexp)(expression__ = EvaluateListRuleD(exp,  cframe,  env,  globals))!=(Sexp)(KStream.theEmptyStream)) return expression__.interleave(new GenericPromise(this,8,new Object[]{exp,iseg,aframe,env,globals}));
exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
// S1 absorbs the rejected element.
aux__segmentobj.setEnd(exp);
}
// exp is nil, so no match is possible here.
return EvaluateListRuleD(exp,  cframe,  env,  globals);
}
/// <summary>
/// Rule D head-element match; label 7 binds S2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateExpressionRuleD(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,7, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 7.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddSegmentBindingRuleD(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// S2 covers the remaining outer items.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBindingRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// null from wfeCheckExpression rejects the element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((exp = WfeHelper.wfeCheckExpression(exp))!=null)
return EvaluateCompoundRuleD((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,  cframe,  env,  globals);
else
return KStream.theEmptyStream;
}
/// <summary>
/// Operator item first, then label 6 binds S3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
if((Sexp)(exp)!=(Sexp)(Compound.nil))
return EvaluateOperandRuleD(exp.car,  cframe,  env,  globals).flatmap(new GenericInternalFunction(this,6, new Object[]{exp.cdr, env, globals}));
else
return KStream.theEmptyStream;
}
/// <summary>
/// Target of label 6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return AddEmptySegmentRuleD(exp,exp,  cframe,  env,  globals);
}
/// <summary>
/// S3 covers the operator's arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptySegmentRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
return cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
}
/// <summary>
/// Keyword tests, then label 5 records Func2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
expression__ = EvaluateWithInterleaveRuleD(exp,  cframe,  env,  globals);
return expression__.flatmap(new GenericInternalFunction(this,5, new Object[]{exp, env, globals}));
}
/// <summary>
/// Func2 is the accepted item as written.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBindingRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
return cframe;
}
/// <summary>
/// Same test order, chained through labels 4 to 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithInterleaveRuleD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// Frame reused by the rest of rule D's keyword chain.
Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
expression__ = MatchKeywordRuleD6(exp,  cframe,  env,  globals);
// The label 4 promise defers the remaining tests.
return expression__.interleave(new GenericPromise(this,4, new Object[]{exp, aframe, env, globals}));
}
/// <summary>
/// TypeOfIsOperator test for rule D, reached from label 0, the end of the chain.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleD1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.TypeOfIsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// IsOperator test, from label 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleD2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IsOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOrEqualOperator test, from label 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleD3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOrEqualOperator test, from label 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleD4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOrEqualOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// GreaterOperator test, from label 4.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleD5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.GreaterOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// LessOperator test, called directly by EvaluateWithInterleaveRuleD.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleD6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){if((exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.LessOperator))))
return cframe;
else
return KStream.theEmptyStream;
}
/// <summary>
/// Rule D output: the same list shape as the other rules, applied with PreDecrementOperator.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleFromEnvironmentD(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals){
// As in the other rules, null is passed as the second apply argument at all three levels.
return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null),globals);
}
/// <summary>
/// Dispatcher for every continuation this class creates. label selects the method, and state holds
/// the values captured when the promise or function was built. arg is the element handed in by
/// flatmap; the promise labels ignore it.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression__ = null;
// Within each rule, labels run from highest to lowest: output over one frame (39, 29, 19, 9),
// segment retry, S2 binding, S3 binding and Func2 binding, then five keyword-chain steps.
switch(label) {
// Reached only from apply's all-results mode for rule A.
case 39:
// Adjoins the frame taken from arg.getHead() onto the closure's own env, not onto an environment
// from state. The result passes through InternalFunction.addjoinresult, which is accessed through
// the type name and so is shared by every instance; it is written and read back at once.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=(Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
// state[0] is the Globals captured by apply; the 0-0 index is simply 0.
expression__ = ApplyRuleFromEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0-0]);
break;
case 38:
// Retry of the segment search: state[0] is the position where the last match was found, so its cdr
// is the next candidate. state[1] is the fixed prefix start, and state[2] is the frame before S1
// was bound.
expression__ = EvaluateSegmentsWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4-0]);
break;
case 37:
// arg is a frame from the operand match, and state[0] is the outer tail after the matched element,
// which becomes S2.
expression__ = BindSegmentThenEvaluate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 36:
// state[0] is the operator element's tail after the operator, which becomes S3.
expression__ = BindRestSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 35:
// state[0] is the operator item itself, stored as Func2.
expression__ = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 34:
// GreaterOperator test, interleaved with the label 33 promise; all four state slots are passed on
// unchanged.
expression__ = MatchKeywordFifth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 33, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 33:
// LessOrEqualOperator test, then label 32.
expression__ = MatchKeywordFourth((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 32, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 32:
// GreaterOrEqualOperator test, then label 31.
expression__ = MatchKeywordThird((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 31, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 31:
// IsOperator test, then label 30.
expression__ = MatchKeywordSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 30, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 30:
// TypeOfIsOperator test; no further promise is created, so the chain ends here.
expression__ = MatchKeywordFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]);
break;
case 29:
// Rule B all-results step: adjoins each matched frame onto the closure env through the shared
// static field.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=(Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
// Builds rule B output with CastAsOperator for this frame.
expression__ = ApplyRuleFromEnvironmentB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0-0]);
break;
case 28:
// Rule B retry at the item after the previous match, with the original iseg and the unbound frame.
expression__ = EvaluateSegmentsRuleBWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4-0]);
break;
case 27:
// Adds S2 for rule B.
expression__ = BindSegmentRuleB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 26:
// Adds S3 for rule B.
expression__ = BindRestSegmentRuleB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 25:
// Adds Func2 for rule B.
expression__ = AddExpressionBindingRuleB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 24:
// Rule B keyword chain, GreaterOperator step, deferring to 23.
expression__ = MatchKeywordRuleB5((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 23, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 23:
expression__ = MatchKeywordRuleB4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 22, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 22:
expression__ = MatchKeywordRuleB3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 21, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 21:
expression__ = MatchKeywordRuleB2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 20, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 20:
// Final rule B keyword test.
expression__ = MatchKeywordRuleB1((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]);
break;
case 19:
// Rule C all-results step; same adjoin as labels 39 and 29.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=(Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
// Builds rule C output with CastOperator.
expression__ = ApplyRuleFromEnvironmentC(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0-0]);
break;
case 18:
// Rule C retry one item further right.
expression__ = EvaluateSegmentsRuleCWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4-0]);
break;
case 17:
// Adds S2 for rule C.
expression__ = BindSegmentRuleC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 16:
// Adds S3 for rule C.
expression__ = BindRestSegmentRuleC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 15:
// Adds Func2 for rule C.
expression__ = AddExpressionBindingRuleC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 14:
// Rule C keyword chain starts its deferred part here.
expression__ = MatchKeywordRuleC5((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 13, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 13:
expression__ = MatchKeywordRuleC4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 12, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 12:
expression__ = MatchKeywordRuleC3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 11, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 11:
expression__ = MatchKeywordRuleC2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 10, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 10:
// Final rule C keyword test.
expression__ = MatchKeywordRuleC1((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]);
break;
case 9:
// Rule D all-results step; the frame again comes from arg.getHead().
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=(Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
// Builds rule D output with PreDecrementOperator.
expression__ = ApplyRuleFromEnvironmentD(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0-0]);
break;
case 8:
// Rule D retry one item further right.
expression__ = EvaluateSegmentsRuleDWithFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4-0]);
break;
case 7:
// Adds S2 for rule D.
expression__ = BindSegmentRuleD((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 6:
// Adds S3 for rule D.
expression__ = BindRestSegmentRuleD((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 5:
// Adds Func2 for rule D.
expression__ = AddExpressionBindingRuleD((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1-0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2-0]);
break;
case 4:
// Rule D deferred keyword chain, GreaterOperator first.
expression__ = MatchKeywordRuleD5((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 3, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 3:
expression__ = MatchKeywordRuleD4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 2, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 2:
expression__ = MatchKeywordRuleD3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 1, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 1:
expression__ = MatchKeywordRuleD2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]).interleave(new GenericPromise(this, 0, new Object[]{state[0-0], state[1-0], state[2-0], state[3-0]}));
break;
case 0:
// Final rule D keyword test; label 0 ends the chain.
expression__ = MatchKeywordRuleD1((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0-0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1-0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2-0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3-0]);
break;
}
// A label with no case returns null.
return expression__;
}
/// <summary>
/// Stores only the rule id. The globals argument is not kept, and env goes to the ClosureAtom base,
/// where apply and the labels 39, 29, 19 and 9 read it.
/// </summary>
public QueryClosure19(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){closureid = cid;}
/// <summary>
/// Selects the rule in apply: 3, 2, 1 and 0 map to rules A, B, C and D.
/// </summary>
public int closureid = 0;


/// <summary>
/// Runs the chosen rule on args. exp picks the output mode: CallXOperator asks for every match
/// lazily, and any other value uses only the first match. When nothing matches, CallXOperator gives
/// the empty stream, a SymbolAtom is returned unchanged, and any other value raises
/// OutOfTheLanguageException.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable outstream = null;  
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mstream = null;
// For an id outside 0 to 3, no case runs, both streams stay null, and null is returned, because
// null is not the empty stream.
switch(closureid) {
// Rule A: BitNotOperator output.
case 3: 
    // The matcher starts from an empty frame; a reference comparison with KStream.theEmptyStream
    // detects that no split point matched.
    mstream = EvaluateSegments(args, env, globals);if((Sexp)mstream != (Sexp) KStream.theEmptyStream) { 
    // Any exp other than CallXOperator, including null, takes the single-result path.
    if ((Sexp) exp !=  (Sexp) Symbols.CallXOperator) {
        // Only the head frame is adjoined and turned into output, so later alternatives, such as
        // longer S1 prefixes or later operator elements, are never forced.
        outstream = ApplyRuleFromEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mstream.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
    } else {
        // All-results mode: label 39 turns each element of the match stream into rule A output as
        // the stream is consumed.
        outstream = mstream.flatmap(new GenericInternalFunction(this, 39, new Object[]{globals}));
    }
}; break;
// Rule B: CastAsOperator output.
case 2: 
    mstream = EvaluateSegmentsRuleB(args, env, globals);if((Sexp)mstream != (Sexp) KStream.theEmptyStream) { 
    if ((Sexp) exp !=  (Sexp) Symbols.CallXOperator) {
        // Single-result mode for rule B, using the first frame only.
        outstream = ApplyRuleFromEnvironmentB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mstream.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
    } else {
        // All-results mode for rule B through label 29.
        outstream = mstream.flatmap(new GenericInternalFunction(this, 29, new Object[]{globals}));
    }
}; break;
// Rule C: CastOperator output.
case 1: 
    mstream = EvaluateSegmentsRuleC(args, env, globals);if((Sexp)mstream != (Sexp) KStream.theEmptyStream) { 
    if ((Sexp) exp !=  (Sexp) Symbols.CallXOperator) {
        // Single-result mode for rule C.
        outstream = ApplyRuleFromEnvironmentC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mstream.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
    } else {
        // All-results mode for rule C through label 19.
        outstream = mstream.flatmap(new GenericInternalFunction(this, 19, new Object[]{globals}));
    }
}; break;
// Rule D: PreDecrementOperator output.
case 0: 
    mstream = EvaluateSegmentsRuleD(args, env, globals);if((Sexp)mstream != (Sexp) KStream.theEmptyStream) { 
    if ((Sexp) exp !=  (Sexp) Symbols.CallXOperator) {
        // Single-result mode for rule D.
        outstream = ApplyRuleFromEnvironmentD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) mstream.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) globals);
    } else {
        // All-results mode for rule D through label 9.
        outstream = mstream.flatmap(new GenericInternalFunction(this, 9, new Object[]{globals}));
    }
}; break;
}if((Sexp)mstream == (Sexp) KStream.theEmptyStream){
// No match: with CallXOperator the caller gets an empty stream of results.
if((Sexp)exp == (Sexp) Symbols.CallXOperator){outstream = KStream.theEmptyStream;}else{if(exp is SymbolAtom) { 
// A symbol given as exp is returned as it is; any other non-symbol exp, null included, reaches the
// throw.
outstream = exp;
}
else throw new OutOfTheLanguageException(exp);
}
} return outstream; }

/// <summary>
/// Makes a closure with the same rule id bound to another environment; globals is passed as null,
/// which the constructor does not store.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { 
return new QueryClosure19(closureid, env, null);
}
}
}
