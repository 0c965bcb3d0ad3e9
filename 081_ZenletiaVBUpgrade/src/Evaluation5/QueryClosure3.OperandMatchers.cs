/*
 * Matches s-expression property lists against fixed patterns and yields streams of binding frames.
 * KStream.theEmptyStream signals failure, and a bare Frame returned as a Flowable stands for a
 * single success. Each step checks a head keyword with WfeHelper.wfeFunctorCheckExpression,
 * consumes the expected name atoms and binds values. It then passes the rest of the list to the
 * next step, or to a GenericInternalFunction continuation through flatmap. ApplyMatchSpecial reads
 * Properties from the environment, tries the operand pattern and then the value pattern, and
 * computes its result from the first frame found.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
public partial class QueryClosure3: ClosureAtom {
/// <summary>
/// Matches the first element with MatchFunctorHead, then flatmaps continuation 13 over every frame
/// it yields so the rest of the list is matched under each of them. An empty list fails.
/// </summary>
public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil)) {
Flowable thunkOfHead0 = MatchFunctorHead(exp.car, cframe, env, globals);
QueryClosure3 QueryClosure3Y = this;
int QueryClosure3cci = 13;
// The continuation gets only the tail, env and globals; the frame comes from each element of the
// head stream.
object[] QueryClosure3ccthunkExplicitConstList = {exp.cdr, env, globals};
return thunkOfHead0.flatmap( (InternalFunction) new GenericInternalFunction( QueryClosure3Y, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
} else {
return KStream.theEmptyStream;
}
}//end anonymous function
public Flowable MatchWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindWholeSegment(exp, exp, cframe, env, globals);
}//end anonymous function
/// <summary>
/// Binds S2 to the whole remainder, from exp up to nil. Returning the extended frame gives exactly
/// one match.
/// </summary>
public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding( MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil))) ;
}//end anonymous function
public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
// The check returns null unless exp is a compound headed by VbPropKeyword; on success the cast is
// safe to take cdr of.
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, MigrationSymbols.VbPropKeyword)) != null) return MatchAfterOperator(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchAfterOperator(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond0;
// Continues only if the list is non-empty and its first element equalp WidthName; otherwise there
// is no match.
if (!((cond0 = exp == Compound.nil) || !exp.car.equalp(SExpressionAtoms.WidthName))) exp = exp.cdr; else return KStream.theEmptyStream;
if (!(cond0 = exp == Compound.nil)) {
// For (W 42 a b) with W equalp WidthName, NumericValue is bound to 42 and exp becomes (a b).
cframe = cframe.addBinding(new Binding( MigrationSymbols.NumericValue, exp.car)) ;
exp = exp.cdr;
} else return KStream.theEmptyStream;
// The remaining elements, for example (a b), go to Flag, so any trailing length is accepted,
// including none.
return BindTailSegment(exp, exp, cframe, env, globals);
}//end anonymous function
public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding( MigrationSymbols.Flag, new SegmentAtom(exp, Compound.nil))) ;
}//end anonymous function
public Flowable ApplyMatchSpecial(Environment env, Globals globals) {
// Only the first value in the Properties stream is examined.
Sexp sexp0 = env.lookupVariable(MigrationSymbols.Properties).getHead();
Flowable thunkOfHead0;
Frame cframe = PairFrame.nil;
// Identity comparison with the shared empty stream decides success. The operand pattern is tried
// first, so a property list matching both patterns takes this branch.
if ((thunkOfHead0 = MatchSegmentOperand( sexp0, cframe, env, globals)) != KStream.theEmptyStream) {
// Only the first frame of the match stream is adjoined; later alternatives are never forced.
env = env.adjoin((Frame)thunkOfHead0.getHead());
return env.lookupVariable(MigrationSymbols.HeightNumericValue);
}
else if ((thunkOfHead0 = MatchSegmentValue( sexp0, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)thunkOfHead0.getHead());
// Applies the function bound to Star to a two-element list: the bound HeightNumericValue followed
// by IntegerAtom15.
return env.lookupVariable(MigrationSymbols.Star).apply(env.lookupVariable(MigrationSymbols.HeightNumericValue).crossCons(SExpressionAtoms.IntegerAtom15.crossCons(Compound.nil)), null, globals);
}
else {
// Default result when neither pattern matches.
return SExpressionAtoms.IntegerAtom210;
}
}//end anonymous function
public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Only a SegmentAtom is searched. Its segmentValue is the list scanned position by position below.
if (exp is SegmentAtom) return MatchSegmentCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
}//end anonymous function
/// <summary>
/// Tries MatchListElements at each start position of the segment, in order. S1 holds the elements
/// skipped before that position.
/// </summary>
public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframecopy0 = cframe;
Flowable thunkOfHead0 = null;
// satom0 starts as an empty span from iseg to exp. Because the same object is bound into cframe,
// the setEnd calls below widen the S1 binding the frame already holds.
SegmentAtom satom0 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding( MigrationSymbols.S1, satom0)) ;
while (!(exp == Compound.nil)) {
if ((thunkOfHead0 = MatchListElements( exp, cframe, env, globals)) != KStream.theEmptyStream) {
Flowable elementMatches = thunkOfHead0;
QueryClosure3 QueryClosure3Z = this;
int QueryClosure3cci = 12;
object[] QueryClosure3ccthunkExplicitConstList = {exp, iseg, cframecopy0, env, globals};
// Matches at this position are interleaved with a promise, continuation 12, that carries the
// current position and the original frame. Later positions are explored lazily, not in this loop.
return elementMatches.interleave( (Forzable) new GenericPromise( QueryClosure3Z, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
}
// For (x y z), a failure at x moves the end to y, so S1 now covers (x) when matching resumes at y.
satom0.setEnd(exp = exp.cdr);
}
// Reached only when every position failed. exp is nil here, so this yields the empty stream.
return MatchListElements( exp, cframe, env, globals);
}//end anonymous function
/// <summary>
/// Same element-then-rest shape as MatchSequence, with continuation 11 matching the tail after the
/// first element.
/// </summary>
public Flowable MatchListElements(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil)) {
Flowable thunkOfHead0 = MatchFunctorExpression(exp.car, cframe, env, globals);
QueryClosure3 QueryClosure3aa = this;
int QueryClosure3cci = 11;
object[] QueryClosure3ccthunkExplicitConstList = {exp.cdr, env, globals};
return thunkOfHead0.flatmap( (InternalFunction) new GenericInternalFunction( QueryClosure3aa, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
} else {
return KStream.theEmptyStream;
}
}//end anonymous function
public Flowable MatchListFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindListSegment(exp, exp, cframe, env, globals);
}//end anonymous function
public Flowable BindListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// S2 receives the entire list from exp onward as one segment.
return cframe = cframe.addBinding(new Binding( MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil))) ;
}//end anonymous function
public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
// The element must be a VbPropKeyword compound; its arguments are checked by MatchAfterFunctor.
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, MigrationSymbols.VbPropKeyword)) != null) return MatchAfterFunctor(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchAfterFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond0;
// Requires a non-empty argument list whose first element equalp SizeName.
if (!((cond0 = exp == Compound.nil) || !exp.car.equalp(SExpressionAtoms.SizeName))) exp = exp.cdr; else return KStream.theEmptyStream;
if (!(cond0 = exp == Compound.nil)) {
// The element after SizeName must itself match the NewKeyword chain. Continuation 10 then matches
// whatever follows it under each resulting frame.
Flowable thunkOfHead0 = MatchOtherFunctor(exp.car, cframe, env, globals);
QueryClosure3 QueryClosure3Y = this;
int QueryClosure3cci = 10;
object[] QueryClosure3ccthunkExplicitConstList = {exp.cdr, env, globals};
return thunkOfHead0.flatmap( (InternalFunction) new GenericInternalFunction( QueryClosure3Y, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
} else return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchListRest(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegmentRemainder(exp, exp, cframe, env, globals);
}//end anonymous function
public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// Binds Flag to every element from exp to the end of the list.
return cframe = cframe.addBinding(new Binding( MigrationSymbols.Flag, new SegmentAtom(exp, Compound.nil))) ;
}//end anonymous function
public Flowable MatchOtherFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Accepts only compounds headed by NewKeyword and passes their arguments on.
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, MigrationSymbols.NewKeyword)) != null) return MatchOtherElements(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchOtherElements(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil)) {
// The first argument must match the TypeAmpersand pattern. Continuation 9 handles the remaining
// arguments.
Flowable thunkOfHead0 = MatchPatternHead(exp.car, cframe, env, globals);
QueryClosure3 QueryClosure3Y = this;
int QueryClosure3cci = 9;
object[] QueryClosure3ccthunkExplicitConstList = {exp.cdr, env, globals};
return thunkOfHead0.flatmap( (InternalFunction) new GenericInternalFunction( QueryClosure3Y, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
} else return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchBinaryPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
// Succeeds only for lists of exactly two elements, binding the first to WidthNumericValue and the
// second to HeightNumericValue. For (3 4), the frame gains width 3 and height 4.
if (exp.Length() == 2) {
// matching 2 elements in the list
cframe = cframe.addBinding(new Binding( MigrationSymbols.WidthNumericValue, exp.car)) ;
exp = exp.cdr;
cframe = cframe.addBinding(new Binding( MigrationSymbols.HeightNumericValue, exp.car)) ;
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Requires a TypeAmpersand compound; the arguments go to MatchEmptyTail.
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, MigrationSymbols.TypeAmpersand)) != null) return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
// Succeeds only when the arguments are exactly one element equalp SizeTypeName. Zero or more than
// one argument fails, and the frame is returned unchanged.
if (!(exp == Compound.nil || !(exp.cdr == Compound.nil) || !exp.car.equalp(SExpressionAtoms.SizeTypeName))) return cframe;
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Operand scanning mirrors MatchSegmentValue: a non-segment value fails at once.
if (exp is SegmentAtom) return MatchSegmentOperandList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchSegmentOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
return InterleaveOperandMatches(exp, exp, cframe, env, globals);
}//end anonymous function
/// <summary>
/// Scans each start position with MatchOperandList, tracking the skipped prefix in S1 through the
/// shared satom0 exactly as InterleaveSegmentMatches does.
/// </summary>
public Flowable InterleaveOperandMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframecopy0 = cframe;
Flowable thunkOfHead0 = null;
SegmentAtom satom0 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding( MigrationSymbols.S1, satom0)) ;
while (!(exp == Compound.nil)) {
if ((thunkOfHead0 = MatchOperandList( exp, cframe, env, globals)) != KStream.theEmptyStream) {
Flowable operandMatches = thunkOfHead0;
QueryClosure3 QueryClosure3K = this;
int QueryClosure3cci = 8;
object[] QueryClosure3ccthunkExplicitConstList = {exp, iseg, cframecopy0, env, globals};
// Continuation 8 receives the position that matched and the frame before S1 was bound, so later
// positions can be retried from that state.
return operandMatches.interleave( (Forzable) new GenericPromise( QueryClosure3K, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
}
satom0.setEnd(exp = exp.cdr);
}
// Runs only after all positions failed, with exp nil, so it returns the empty stream.
return MatchOperandList( exp, cframe, env, globals);
}//end anonymous function
public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil)) {
// Each operand element must start with the VbPropKeyword chain; continuation 7 matches the rest of
// the list.
Flowable thunkOfHead0 = MatchOperandExpression(exp.car, cframe, env, globals);
QueryClosure3 QueryClosure3W = this;
int QueryClosure3cci = 7;
object[] QueryClosure3ccthunkExplicitConstList = {exp.cdr, env, globals};
return thunkOfHead0.flatmap( (InternalFunction) new GenericInternalFunction( QueryClosure3W, QueryClosure3cci, QueryClosure3ccthunkExplicitConstList )) ;
} else {
return KStream.theEmptyStream;
}
}//end anonymous function
public Flowable MatchOperandsFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
return BindOperandSegment(exp, exp, cframe, env, globals);
}//end anonymous function
public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// S2 is bound to the list from exp to its end.
return cframe = cframe.addBinding(new Binding( MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil))) ;
}//end anonymous function
public Flowable MatchOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Non-VbPropKeyword elements fail, which makes InterleaveOperandMatches advance to the next
// position.
if ((exp = WfeHelper.wfeFunctorCheckExpression( exp, MigrationSymbols.VbPropKeyword)) != null) return MatchOperandRest(((Compound) exp).cdr, cframe, env, globals);
return KStream.theEmptyStream;
}//end anonymous function
public Flowable MatchOperandRest(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond0;
// The first argument must equalp HeightName; an empty argument list fails.
if (!((cond0 = exp == Compound.nil) || !exp.car.equalp(SExpressionAtoms.HeightName))) exp = exp.cdr; else return KStream.theEmptyStream;
if (!(cond0 = exp == Compound.nil)) {
// The value right after HeightName becomes HeightNumericValue, which ApplyMatchSpecial returns
// when the operand pattern matches.
cframe = cframe.addBinding(new Binding( MigrationSymbols.HeightNumericValue, exp.car)) ;
exp = exp.cdr;
} else return KStream.theEmptyStream;
return z1127263(exp, exp, cframe, env, globals);
}//end anonymous function
}//end class
}
