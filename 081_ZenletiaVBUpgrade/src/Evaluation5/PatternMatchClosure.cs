/*
 * Implements four pattern-matching closures, picked by closureid, that match an argument list and
 * then evaluate a body in the environment extended with the bindings from the match. Each matcher
 * returns a Frame of bindings, or a stream of frames, or KStream.theEmptyStream when it fails, and
 * failure is tested by reference against that stream. The two segment matchers try every split
 * point of a segment and interleave the first result with a GenericPromise that resumes the scan
 * later through call. When apply is given CallXOperator, every matching frame is mapped through
 * call, and otherwise only the head frame is used.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5 {
[Serializable()]
public class PatternMatchClosure:ClosureAtom {
#pragma warning disable
/// <summary>
/// Succeeds only for exactly one argument, which must be a SegmentAtom; matching starts from an
/// empty PairFrame.
/// </summary>
public Flowable  MatchSingleton (Compound exp, Environment env, Globals globals) {
Frame evenVarsViols123637;
evenVarsViols123637=PairFrame.nil;
if (exp==Compound.nil||!(exp.cdr==Compound.nil)) {
return KStream.theEmptyStream;
}
return  MatchSegmentAtom(exp.car,evenVarsViols123637,env,globals);
}
public Flowable  MatchSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is SegmentAtom ) {
return  MatchSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable  MatchSegmentValue (Compound exp, Frame cframe, Environment env, Globals globals) {
return InterleaveSegmentMatches(exp,exp,cframe,env,globals);
}
/// <summary>
/// Scans split points in order: S0 is bound to the segment from iseg up to the current position.
/// For example, with list (a P b) and P matching at index 1, S0 covers (a), the P element supplies
/// TopNumericValue and Flag, and S1 covers (b).
/// </summary>
public Flowable  InterleaveSegmentMatches (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframe_old;
Flowable exprval;
SegmentAtom segat;
cframe_old=cframe;
exprval=null;
segat=new SegmentAtom(iseg,exp);
// The frame keeps the same segat that setEnd later moves, so S0 always ends at the position being
// tried.
cframe=cframe.addBinding(new Binding(MigrationSymbols.S0,((Flowable)segat)));
while(!(exp==Compound.nil))
{
if (!((exprval= MatchFirstThenRest(exp,cframe,env,globals))==(KStream.theEmptyStream))) {
// The promise stores cframe_old, not cframe, so call label 3 restarts from the next position
// without the S0 binding already in place.
return exprval.interleave(((Forzable)new GenericPromise(this,3,new object[]{exp,iseg,cframe_old,env,globals})));
}
exp=exp.cdr;
segat.setEnd(exp);
}
// At this point exp is nil, so this call only yields the empty stream.
return MatchFirstThenRest(exp,cframe,env,globals);
}
public Flowable  MatchFirstThenRest (Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil)) {
// Each frame produced for the head element is passed to call label 2, which binds everything after
// that element.
return MatchFunctorPattern(exp.car,cframe,env,globals).flatmap(((InternalFunction)new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals})));
}
return KStream.theEmptyStream;
}
public Flowable  BindRemainder (Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegment(exp,exp,cframe,env,globals);
}
public Flowable  BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
// Binds S1 to the whole remaining list; assigning to cframe only returns the new frame.
return cframe=cframe.addBinding(new Binding(MigrationSymbols.S1,((Flowable)new SegmentAtom(exp,((Compound)Compound.nil)))));
}
public Flowable  MatchFunctorPattern (Sexp exp, Frame cframe, Environment env, Globals globals) {
// A non-null result from the helper is treated as a Compound, and its tail is matched as the
// tagged pattern.
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.VbPropKeyword))!=null) {
return MatchTaggedPattern(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Requires at least two elements, with the first equalp to TopPropertyName. For example,
/// (TopPropertyName 5 x y) binds TopNumericValue to 5 and Flag to (x y).
/// </summary>
public Flowable  MatchTaggedPattern (Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp==Compound.nil||!(exp.car.equalp(SExpressionAtoms.TopPropertyName))) {
return KStream.theEmptyStream;
}
else{
exp=exp.cdr;
}
if (!(exp==Compound.nil)) {
cframe=cframe.addBinding(new Binding(MigrationSymbols.TopNumericValue,((Flowable)exp.car)));
exp=exp.cdr;
} else {
return KStream.theEmptyStream;
}
return BindTail(exp,exp,cframe,env,globals);
}
public Flowable  BindTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe=cframe.addBinding(new Binding(MigrationSymbols.Flag,((Flowable)new SegmentAtom(exp,((Compound)Compound.nil)))));
}
public Flowable  ExpandSegmentPattern (Environment env, Globals globals) {
// Rebuilds a list from the bindings: S0, then a VbPropKeyword form holding TopPropertyName, Minus
// applied to TopNumericValue and IntegerAtom200, and then Flag, then S1. The result is passed to
// the Segment function.
return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.TopPropertyName.crossCons(env.lookupVariable(MigrationSymbols.Minus).apply(env.lookupVariable(MigrationSymbols.TopNumericValue).crossCons(SExpressionAtoms.IntegerAtom200.crossCons(((Flowable)Compound.nil))),((Flowable)null),globals).crossCons(env.lookupVariable(MigrationSymbols.Flag).crossAppend(((Flowable)Compound.nil)))),((Flowable)null),globals).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(((Flowable)Compound.nil)))),((Flowable)null),globals);
}
/// <summary>
/// Binds the single argument to ShapeProps and fails for any other count.
/// </summary>
public Flowable  BindSingleElement (Compound exp, Environment env, Globals globals) {
Frame evenVarsViols124178;
evenVarsViols124178=PairFrame.nil;
if (exp==Compound.nil||!(exp.cdr==Compound.nil)) {
return KStream.theEmptyStream;
}
evenVarsViols124178=evenVarsViols124178.addBinding(new Binding(MigrationSymbols.ShapeProps,((Flowable)exp.car)));
return evenVarsViols124178;
}
public Flowable  LookupSingleBinding (Environment env, Globals globals) {
return env.lookupVariable(MigrationSymbols.ShapeProps);
}
public Flowable  MatchTypedHead (Compound exp, Environment env, Globals globals) {
Frame evenVarsViols114196;
evenVarsViols114196=PairFrame.nil;
if (exp==Compound.nil||!(exp.cdr==Compound.nil)) {
return KStream.theEmptyStream;
}
return  MatchTypedSegmentAtom(exp.car,evenVarsViols114196,env,globals);
}
public Flowable  MatchTypedSegmentAtom (Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is SegmentAtom ) {
return  MatchTypedSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable  MatchTypedSegmentValue (Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchTypedSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Follows the same split-point scan as InterleaveSegmentMatches, but the element at each position
/// only has to pass a type check, and resumption goes through call label 0.
/// </summary>
public Flowable  MatchTypedSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframe_old;
Flowable exprval;
SegmentAtom segat;
cframe_old=cframe;
exprval=null;
segat=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(MigrationSymbols.S0,((Flowable)segat)));
while(!(exp==Compound.nil))
{
if (!((exprval= MatchTypedElement(exp,cframe,env,globals))==(KStream.theEmptyStream))) {
return exprval.interleave(((Forzable)new GenericPromise(this,0,new object[]{exp,iseg,cframe_old,env,globals})));
}
exp=exp.cdr;
segat.setEnd(exp);
}
return MatchTypedElement(exp,cframe,env,globals);
}
public Flowable  MatchTypedElement (Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil)) {
// The element must satisfy AMHelper.isType for LineObjectDeclaration; S1 then covers the list
// after it.
if (!(AMHelper.isType(MigrationSymbols.LineObjectDeclaration,exp.car,env,globals))) {
return KStream.theEmptyStream;
}
exp=exp.cdr;
} else {
return KStream.theEmptyStream;
}
return BindTypedRest(exp,exp,cframe,env,globals);
}
public Flowable  BindTypedRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe=cframe.addBinding(new Binding(MigrationSymbols.S1,((Flowable)new SegmentAtom(exp,((Compound)Compound.nil)))));
}
public Flowable  YieldTrue (Environment env, Globals globals) {
return Globals.TRUE;
}
public Flowable  YieldEmptyFrame (Compound exp, Environment env, Globals globals) {
Frame evenVarsViols119180;
evenVarsViols119180=PairFrame.nil;
// Succeeds with an empty frame only when there is exactly one argument.
if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return evenVarsViols119180;
} else {
return KStream.theEmptyStream;
}
}
public Flowable  YieldFalse (Environment env, Globals globals) {
return Globals.FALSE;
}
/// <summary>
/// Resumes work deferred by apply and the matchers. Labels 1 and 4 evaluate a body for one frame in
/// a stream, label 2 binds the remainder, and labels 0 and 3 continue a segment scan from the cdr
/// of the stored position.
/// </summary>
public override Flowable call (int label, System.Object[] state, Sexp arg) {
switch (label) {
case 4:{
// The adjoined environment goes through the static InternalFunction.addjoinresult and is read back
// at once.
InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
return ExpandSegmentPattern(InternalFunction.addjoinresult,((Globals)state[0]));
}
case 3:{
return InterleaveSegmentMatches(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
}
case 2:{
return BindRemainder(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
}
case 1:{
InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));
return YieldTrue(InternalFunction.addjoinresult,((Globals)state[0]));
}
case 0:{
return MatchTypedSegments(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
}
}
// Unknown labels yield null.
return null;
}
public int closureid=0;
public PatternMatchClosure (int cid, Environment env, Globals globals):base(env) {
closureid=cid;
}
/// <summary>
/// Runs the matcher chosen by closureid and then its body. Case 2 and case 0 have no CallXOperator
/// branch, so they always evaluate with the head of the match result.
/// </summary>
public override Flowable  apply (Compound args, Flowable exp, Globals globals) {
Flowable ret,expr;
ret=null;
expr=null;
switch (closureid) {
case 3:{
expr=MatchSingleton(args,env,globals);
// On a failed match, control falls through to the failure handling below.
if (!(expr!=KStream.theEmptyStream)) break;
// With CallXOperator, the body runs once per matching frame, lazily, through call label 4.
if (exp==MigrationSymbols.CallXOperator) {
return ((Flowable)expr.flatmap(((InternalFunction)new GenericInternalFunction(this,4,new object[]{globals}))));
}
// Without CallXOperator, only the first match is used.
ret=ExpandSegmentPattern(env.adjoin(((Frame)expr.getHead())),globals);
break;
}
case 2:{
expr=BindSingleElement(args,env,globals);
if (!(expr!=KStream.theEmptyStream)) break;
ret=LookupSingleBinding(env.adjoin(((Frame)expr.getHead())),globals);
break;
}
case 1:{
expr=MatchTypedHead(args,env,globals);
if (!(expr!=KStream.theEmptyStream)) break;
if (exp==MigrationSymbols.CallXOperator) {
return ((Flowable)expr.flatmap(((InternalFunction)new GenericInternalFunction(this,1,new object[]{globals}))));
}
ret=YieldTrue(env.adjoin(((Frame)expr.getHead())),globals);
break;
}
case 0:{
expr=YieldEmptyFrame(args,env,globals);
if (!(expr!=KStream.theEmptyStream)) break;
ret=YieldFalse(env.adjoin(((Frame)expr.getHead())),globals);
break;
}
}
// After a failed match, CallXOperator gets the empty stream, a symbol expression is returned
// unchanged, and anything else throws OutOfTheLanguageException.
if (expr==KStream.theEmptyStream) {;
if (exp==MigrationSymbols.CallXOperator) {;
ret=KStream.theEmptyStream;
}
else if (exp is SymbolAtom ) {;
ret=exp;
}
else{;
throw new OutOfTheLanguageException(exp);
}
}
return ret;
}
public override ClosureAtom getcopy (Environment env) {
// Keeps the same closureid so the copy dispatches the same way; the constructor ignores the null
// globals.
return new PatternMatchClosure(closureid,env,null);
}
}
}
