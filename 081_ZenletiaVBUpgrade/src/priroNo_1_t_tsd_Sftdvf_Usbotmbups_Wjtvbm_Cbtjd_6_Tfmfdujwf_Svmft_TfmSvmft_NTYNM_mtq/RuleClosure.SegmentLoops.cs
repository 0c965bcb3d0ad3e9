/*
 * Matches an s-expression against a fixed rule pattern and yields a stream of binding frames. A
 * Frame is returned for a match and KStream.theEmptyStream for a failure. Each method checks one
 * layer: a functor symbol through WfeHelper, the list length, or equality with a RuleConstants
 * value. Multi-result steps are chained with flatmap, passing a GenericInternalFunction that
 * carries the remaining list, env and globals. The segment loops bind a SegmentAtom to a symbol
 * and move its end forward one element per step, so later checks see the prefix consumed so far.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq {
 public partial class RuleClosure : ClosureAtom  {
public Flowable EvaluateFromSexp( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
// A non-null result from wfeFunctorCheckExpression is treated as the matching compound; its cdr is
// the argument list. A null result rejects the expression with the empty stream.
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.m161362 )))!=null) {
return EvaluateCdr(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateCdr( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
return  EvaluateSegmentsLoop( exp,   exp,   cframe,   env,   globals) ;
}
/// <summary>
/// Tries each split point of the list in turn, from left to right. For the first split where the
/// rest matches, the result is interleaved with a promise that can continue the search later.
/// </summary>
public Flowable EvaluateSegmentsLoop(Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
 Frame oframe = cframe;
 Flowable tp = null;
 // Starts and ends at the same cell, so the segment is empty at first; for (a b c) it covers
 // nothing, then a, then a b as the loop advances.
 SegmentAtom seg = new SegmentAtom( iseg,  exp );
         // The segment is bound before the loop, so every EvaluateFirstThenRest2 attempt sees it
         // under z1161363.
         cframe = cframe.addBinding( new Binding( RuleSymbols.z1161363, ((Flowable)( seg ))));;
         while ((! ((exp == Compound.nil)))) {
         // An empty stream means this split point fails, and the loop moves on to the next
         // element.
         if ((! (((tp= EvaluateFirstThenRest2( exp,  cframe,   env,   globals)))==(   KStream.theEmptyStream ) ))) {
         // The promise captures the current exp, iseg and the frame without the segment binding
         // (oframe), rather than the extended cframe.
         return tp.interleave( new GenericPromise(
               	(DelayedCallInterface)  this,
                 46,
                 exp,   iseg,   oframe,   env,   globals));
         }
         exp = exp.cdr;
         // Grows the segment by one element so it covers everything before the new exp.
         seg.setEnd( exp);
         }     
// The loop only exits once exp is nil, so this call takes its nil branch and returns the empty
// stream.
return  EvaluateFirstThenRest2( exp,   cframe,   env,   globals) ;
}
public Flowable EvaluateFirstThenRest2( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if (!((exp == Compound.nil))) {
// Every frame produced for the first element is fed, through the tagged function, into matching of
// exp.cdr.
return ForEachOperand( exp.car,  cframe,   env,   globals).flatmap(
new GenericInternalFunction(
               	(DelayedCallInterface)this,
                 45,
                 exp.cdr,   env,   globals));
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable ScanSegments( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
return  ScanSegmentsLoop( exp,   exp,   cframe,   env,   globals) ;
}
/// <summary>
/// Greedily absorbs leading elements that EvaluateHead accepts and stops at the first one it
/// rejects. For (x y z) where z fails, the segment covers x y and (z) goes to FlatmapTail.
/// </summary>
public Flowable ScanSegmentsLoop(Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
 Flowable tp = null;
 Frame oframe = cframe;
 SegmentAtom seg = new SegmentAtom( iseg,  exp );
         cframe = cframe.addBinding( new Binding( RuleSymbols.z1161485, ((Flowable)( seg ))));;
         // Each element is tested against oframe, which carries the frame produced by the previous
         // accepted element.
         while ((! ((exp == Compound.nil))) && (! (((tp= EvaluateHead( exp.car,  oframe,   env,   globals)))==(   KStream.theEmptyStream ) ))) {
         exp = exp.cdr;
         // A single result is threaded on directly without building a stream. Several results hand
         // the remaining list to a flatmap continuation and end the loop.
         if (tp.isSingletonStream() ) {
         oframe = ((Frame)(tp.getHead()));
         } else {
         return tp.flatmap( new GenericInternalFunction(
               	(DelayedCallInterface)  this,
                 44,
                 exp,   iseg,   env,   globals));
         }
         // Updated only after a deterministic step, so the segment end matches the first element
         // not yet consumed.
         seg.setEnd( exp);
         }     
// Reached when the list runs out or an element is rejected. At that point exp starts at the first
// element outside the segment.
return  FlatmapTail( exp,   cframe,   env,   globals) ;
}
public Flowable EvaluateHead( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
return  EvaluateExpression( exp,   cframe,   env,   globals) ;
}
public Flowable FlatmapTail( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// An empty remainder yields no match.
if (!((exp == Compound.nil))) {
return EvaluateFunctorArgs( exp.car,  cframe,   env,   globals).flatmap(
new GenericInternalFunction(
               	(DelayedCallInterface)this,
                 43,
                 exp.cdr,   env,   globals));
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable BindSegmentArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
return  BindSegmentRest( exp,   exp,   cframe,   env,   globals) ;
}
public Flowable BindSegmentRest(Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
// Binds z1161379 to a segment running from exp to the end of the list. The iseg argument is not
// used.
return cframe.addBinding( new Binding( RuleSymbols.z1161379, ((Flowable)(new SegmentAtom( exp,  (Compound)Compound.nil )))));
}
public Flowable EvaluateFunctorArgs( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.m161550 )))!=null) {
return EvaluateArgList(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateArgList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if (!((exp == Compound.nil))) {
return EvaluateFunctorBody( exp.car,  cframe,   env,   globals).flatmap(
new GenericInternalFunction(
               	(DelayedCallInterface)this,
                 42,
                 exp.cdr,   env,   globals));
} else {
return  KStream.theEmptyStream ;
}
}
/// <summary>
/// Binds the first element to m161486 and the rest of the list to m161488. An empty list fails
/// because there is no first element.
/// </summary>
public Flowable BindFirstArg( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if (!((exp == Compound.nil))) {
 cframe = cframe.addBinding( new Binding( RuleSymbols.m161486, ((Flowable)( exp.car ))));;
exp = exp.cdr;
} else {
return  KStream.theEmptyStream ;
}
return  BindRestSegment( exp,   exp,   cframe,   env,   globals) ;
}
public Flowable BindRestSegment(Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
return cframe.addBinding( new Binding( RuleSymbols.m161488, ((Flowable)(new SegmentAtom( exp,  (Compound)Compound.nil )))));
}
public Flowable EvaluateFunctorBody( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.z1161537 )))!=null) {
return EvaluateBodyTail(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateBodyTail( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if (!((exp == Compound.nil))) {
return EvaluateNamedFunctor( exp.car,  cframe,   env,   globals).flatmap(
new GenericInternalFunction(
               	(DelayedCallInterface)this,
                 41,
                 exp.cdr,   env,   globals));
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable CheckSingleArg( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Succeeds, returning the frame unchanged, only for a one-element list whose element equals
// m161642.
if (!((exp == Compound.nil)||(!((exp.cdr == Compound.nil)))||(!(   exp.car.equalp( RuleConstants.m161642 ))))) {
return  cframe ;
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateNamedFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.z1161349 )))!=null) {
return EvaluateNamedArgs(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateNamedArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if (!((exp == Compound.nil))) {
return EvaluateFunctorFirst( exp.car,  cframe,   env,   globals).flatmap(
new GenericInternalFunction(
               	(DelayedCallInterface)this,
                 40,
                 exp.cdr,   env,   globals));
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable CheckNoExtraArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Accepts exactly one element and checks it further with EvaluateUnaryExpr. Zero or two or more
// elements fail.
if (!((exp == Compound.nil)||(!((exp.cdr == Compound.nil))))) {
return EvaluateUnaryExpr( exp.car,  cframe,   env,   globals) ;
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateUnaryExpr( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.m161346 )))!=null) {
return CheckNamedEnd(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable CheckNamedEnd( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Same shape as CheckSingleArg, but the single element must equal z1161637.
if (!((exp == Compound.nil)||(!((exp.cdr == Compound.nil)))||(!(   exp.car.equalp( RuleConstants.z1161637 ))))) {
return  cframe ;
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateFunctorFirst( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
// Uses the same functor symbol as EvaluateNamedFunctor, but continues with a keyword match
// instead.
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.z1161349 )))!=null) {
return MatchBoundKeyword(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
/// <summary>
/// Expects a two-element list whose first element equals the value already bound to z1161337. The
/// second element is then checked by EvaluateKeywordArg.
/// </summary>
public Flowable MatchBoundKeyword( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Relies on z1161337 having been bound in cframe by an earlier step, since its firstValue is read
// directly.
if (((exp == Compound.nil)||(!(   cframe.getBinding( RuleSymbols.z1161337).firstValue().equalp( exp.car))))) {
return  KStream.theEmptyStream ;
} else {
 exp = exp.cdr;
}
// After the keyword, exactly one element must remain; a missing or extra element fails.
if (((exp == Compound.nil)||(!((exp.cdr == Compound.nil))))) {
return  KStream.theEmptyStream ;
} else {
return EvaluateKeywordArg( exp.car,  cframe,   env,   globals) ;
}
}
public Flowable EvaluateKeywordArg( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if (((exp= WfeHelper.wfeFunctorCheckExpression( exp,  RuleSymbols.m161346 )))!=null) {
return CheckTrailingKeyword(((Compound)((exp))).cdr, cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable CheckTrailingKeyword( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Matches only a one-element list equal to m161298.
if (!((exp == Compound.nil)||(!((exp.cdr == Compound.nil)))||(!(   exp.car.equalp( RuleConstants.m161298 ))))) {
return  cframe ;
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateExpression( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
// Unlike the functor checks, this passes the whole compound on, so its car is matched as well, not
// skipped.
if (((exp= WfeHelper.wfeCheckExpression( exp )))!=null) {
return EvaluateCompoundArgs(((Compound)((exp))), cframe,   env,   globals);
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateCompoundArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if (!((exp == Compound.nil))) {
// Each frame from the first element continues, through flatmap, into the remaining elements.
return EvaluateInterleaved( exp.car,  cframe,   env,   globals).flatmap(
new GenericInternalFunction(
               	(DelayedCallInterface)this,
                 39,
                 exp.cdr,   env,   globals));
} else {
return  KStream.theEmptyStream ;
}
}
public Flowable EvaluateArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
return  EvaluateArgsLoop( exp,   exp,   cframe,   env,   globals) ;
}
/// <summary>
/// Walks the list with IdentityFrame, which returns the frame it is given for every element. Only a
/// multi-result step would fall back to flatmap.
/// </summary>
public Flowable EvaluateArgsLoop(Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
 Frame oframe = cframe;
 Flowable tp = null;
         // The loop stops at the end of the list or at an element that yields the empty stream.
         while ((! ((exp == Compound.nil))) && (! (((tp= IdentityFrame( exp.car,  oframe,   env,   globals)))==(   KStream.theEmptyStream ) ))) {
         exp = exp.cdr;
         if (tp.isSingletonStream() ) {
         oframe = ((Frame)(tp.getHead()));
         } else {
         return tp.flatmap( new GenericInternalFunction(
               	(DelayedCallInterface)  this,
                 38,
                 exp,   iseg,   env,   globals));
         }
         }     
// Succeeds only when the whole list was consumed, returning the incoming cframe rather than
// oframe.
return  ReturnFrameIfEmpty( exp,   cframe,   env,   globals) ;
}
public Flowable IdentityFrame( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
return  cframe ;
}
/// <summary>
/// Ends a match: leftover elements mean the list was longer than the pattern allows.
/// </summary>
public Flowable ReturnFrameIfEmpty( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if ((exp == Compound.nil)) {
return  cframe ;
} else {
return  KStream.theEmptyStream ;
}
}
}
}
