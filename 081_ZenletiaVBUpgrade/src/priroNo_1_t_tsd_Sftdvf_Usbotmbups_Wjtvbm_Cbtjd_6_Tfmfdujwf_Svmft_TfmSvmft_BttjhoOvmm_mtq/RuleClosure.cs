/*
 * Implements four rewrite rules in one closure type, and closureid chooses which rule apply runs.
 * Each rule matches its argument list against nested keyword forms, which produces a lazy stream
 * of binding frames. It then builds a replacement expression from those bindings in the closure's
 * env with a frame adjoined. Pending steps are wrapped as GenericInternalFunction or
 * GenericPromise objects that carry a numeric label and a state array; these come back through
 * call, which sends each label to the next matching or composing method. Rules 3 and 2 find a
 * local-variable cleaning statement inside a Finally or Catch block of a Try within a Sub, keep it
 * only when its derived variable name is non-null and unused afterwards, and rebuild the Sub. Rule
 * 1 reduces an If form of comments and cleaning statements to a segment, and rule 0 yields Segment
 * applied to an empty list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq {
/// <summary>
/// Each instance runs exactly one rule, fixed by closureid. The env field inherited from
/// ClosureAtom is the base environment that every composer adjoins a match frame to.
/// </summary>
[System.Serializable]
public class RuleClosure : ClosureAtom {
/// <summary>
/// Entry of rule 3. args must hold exactly one element, meaning it is non-empty with a nil cdr; an
/// empty list or a longer one gives the empty stream. Matching starts from the empty frame
/// PairFrame.nil.
/// </summary>
public Flowable Start(Compound exp,Environment env,Globals globals) {

Frame cframe = PairFrame.nil;

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return MatchFunctorHead(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals) {

// A non-null result from wfeFunctorCheckExpression is treated as a compound headed by the
// VbSubDecl keyword, and its cdr is the argument list of the Sub. Any other expression fails with
// the shared empty stream.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VbSubDeclKeywordSymbol))!=null){
return MatchTailSegments(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable MatchTailSegments(Compound exp,Frame cframe,Environment env,Globals globals) {

// The same list is passed as both cursor and segment start, so the Sub1 segment begins empty.
return MatchSegmentSequence(exp,exp,cframe,env,globals);
}
/// <summary>
/// Lazy split search. It binds Sub1 to a segment from iseg up to the cursor exp, then advances the
/// cursor one element at a time and widens that SegmentAtom with setEnd. At the first position
/// where the remainder matches, it returns those frames interleaved with a promise (label 30) that
/// restarts this method one element further on. Example: for arguments (a b c), MatchSingleHead
/// needs exactly one element left, so Sub1=() and Sub1=(a) fail, and Sub1=(a b) is tried against c.
/// </summary>
public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

// Kept without the Sub1 binding, so that a resumed search can bind a fresh segment object of its
// own.
Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

// The frame holds this same SegmentAtom, so each setEnd below changes what Sub1 covers in the
// frame used by the next attempt. The loop stops as soon as a match is returned, so the boundary
// seen by the emitted frames does not move afterwards.
cframe = cframe.addBinding(new Binding(SymbolNames.Sub1Symbol, segment));

while(exp!=Compound.nil){

// The comparison is by reference with the shared empty stream. Any other stream counts as having
// at least one match.
if((smatchArg1 = MatchSingleHead(exp, cframe, env, globals)) != KStream.theEmptyStream){
// The promise stores the cursor at which the match was found. Label 30 resumes at that cursor's
// cdr with the original frame currentFrame, so every later split point is still explored, but only
// on demand.
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,30,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
// Reached only when the cursor hits the end of the list. With an empty remainder MatchSingleHead
// returns the empty stream, so no frame is produced there.
return MatchSingleHead(exp, cframe, env, globals);

}
public Flowable MatchSingleHead(Compound exp,Frame cframe,Environment env,Globals globals) {

// Accepts only a remainder of exactly one element. This forces the Seq form to be the last
// argument of the Sub.
if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return MatchSingleFunctor(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchSingleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// MatchRuleFunctor yields frames for the contents of the Seq form. Label 29 then records this
// whole Seq form as SubCode in each frame and continues with the variable-name test.
var interm = MatchRuleFunctor(exp, cframe, env, globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,29,new object[]{exp, env, globals}));

}
public Flowable MatchAfterFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// For each frame, TestEnvironmentFrame derives one or more VarName bindings. Label 27 then keeps
// only those frames for which TestNoDuplicateMatch is not FALSE.
var interm = TestEnvironmentFrame(exp, cframe, env, globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,27,new object[]{env, globals}));

}
public Flowable BindExpressionFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {

// The extended frame itself is returned as the one-result stream that the next flatmap step
// consumes.
cframe = cframe.addBinding(new Binding(SymbolNames.SubCodeSymbol, exp));
return cframe;
}
/// <summary>
/// Runs in an environment with the candidate frame adjoined. Step one sets t to TRUE only when
/// NullPredicate applied to VarName returns FALSE. Step two runs only when t is not FALSE, and
/// returns TRUE only when VarUsedInCode reports FALSE for VarName. A frame therefore survives only
/// if its name is non-null and does not occur in the statements after the cleaning statement in the
/// Finally block or after the Try form.
/// </summary>
public Flowable TestNoDuplicateMatch(Environment env,Globals globals) {

Flowable t;

// getHead takes the first value of the predicate's result. The comparison is by reference against
// Globals.FALSE, so any other value counts as true.
if((object)env.lookupVariable(SymbolNames.NullPredicateSymbol).apply(env.lookupVariable(SymbolNames.VarNameSymbol).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
t = Globals.FALSE;
}
else t = Globals.TRUE;
{
Flowable u;

if((object)t.getHead() != (object)Globals.FALSE){

// Segment is applied to the AfterStatement elements followed by the S2 elements. Its result is the
// second argument passed to VarUsedInCode, after VarName.
if((object)env.lookupVariable(SymbolNames.VarUsedInCodeSymbol).apply(env.lookupVariable(SymbolNames.VarNameSymbol).crossCons(env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.AfterStatementSymbol).crossAppend(env.lookupVariable(SymbolNames.S2Symbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
u = Globals.FALSE;
}
else u = Globals.TRUE;
return u;
}
else return Globals.FALSE;
}
}
public Flowable TestEnvironmentFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {

// exp is not used here; the lookup depends only on the frame.
return ExpandAndLookupRule(cframe,env,globals);
}
public Flowable ExpandAndLookupRule(Frame cframe,Environment env,Globals globals) {


// The frame is adjoined so that Stat resolves to the statement bound by MatchBodyForms.
env= env.adjoin(cframe);
// GetCleaningStatementName may yield several values. Label 25 adds each one as VarName to the
// original frame cframe, so one input frame can fan out into several frames.
return (env.lookupVariable(SymbolNames.GetCleaningStatementNameSymbol).apply(env.lookupVariable(SymbolNames.StatSymbol).crossCons(Compound.nil), null, globals))
.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,25,new object[]{cframe, env, globals}));
}
public Flowable BindRuleFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {

cframe = cframe.addBinding(new Binding(SymbolNames.VarNameSymbol, exp));
return cframe;
}
public Flowable MatchRuleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Second layer of rule 3. The arguments of the Seq form are split as S1, then one Try form, then
// S2.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol))!=null){
return MatchRuleTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return MatchRuleSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Same lazy split search as MatchSegmentSequence, but it binds S1 and resumes through label 24.
/// Here the Try form may sit at any position. Example: (x T1 y T2), with both T1 and T2 Try forms,
/// first gives S1=(x), S2=(y T2). The promise later gives S1=(x T1 y), S2=().
/// </summary>
public Flowable MatchRuleSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.S1Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = MatchRuleSequence(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,24,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
// At the end of the list MatchRuleSequence sees nil and returns the empty stream.
return MatchRuleSequence(exp, cframe, env, globals);

}
public Flowable MatchRuleSequence(Compound exp,Frame cframe,Environment env,Globals globals) {

// Needs at least one element, and its head must be a Try form. exp.cdr is carried in the state
// array so that label 23 can bind everything after the Try form as S2.
if (!(exp==Compound.nil)) {
var interm = MatchFunctorArgs(exp.car,cframe,env,globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,23,new object[]{exp.cdr, env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable CollectSegmentFrame(Compound exp,Frame cframe,Environment env,Globals globals) {

return CollectSegmentBinding(exp,exp,cframe,env,globals);
}
public Flowable CollectSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

// S2 runs from exp to the end of the list, so every element after the Try form is captured; iseg
// is not read.
return cframe = cframe.addBinding(new Binding(SymbolNames.S2Symbol, new SegmentAtom((Compound)exp, Compound.nil)));

}
public Flowable MatchFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Try layer. Its arguments are split as Try0 followed by exactly one final Catches form.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TryKeywordSymbol))!=null){
return MatchFunctorArgsTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable MatchFunctorArgsTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return MatchArgSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Try0 and resumes through label 22. MatchArgSequence requires exactly one remaining
/// element, so only the split that leaves the last argument can match.
/// </summary>
public Flowable MatchArgSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Try0Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = MatchArgSequence(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,22,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return MatchArgSequence(exp, cframe, env, globals);

}
public Flowable MatchArgSequence(Compound exp,Frame cframe,Environment env,Globals globals) {

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return MatchArgFunctor(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchArgFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Catches layer. Its arguments are split as Catches0 and a single last Finally form.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CatchesKeywordSymbol))!=null){
return MatchArgTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable MatchArgTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return MatchArgSegmentsLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Catches0 and resumes through label 21; only the final element can satisfy MatchArgBody.
/// </summary>
public Flowable MatchArgSegmentsLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Catches0Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = MatchArgBody(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,21,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return MatchArgBody(exp, cframe, env, globals);

}
public Flowable MatchArgBody(Compound exp,Frame cframe,Environment env,Globals globals) {

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return MatchBodyFunctor(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchBodyFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// The Finally form must have exactly one argument, which MatchBodyTail checks, and that argument
// must be a Seq form.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.FinallySymbol))!=null){
return MatchBodyTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable MatchBodyTail(Compound exp,Frame cframe,Environment env,Globals globals) {

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return MatchBodyHead(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchBodyHead(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Seq form inside the Finally block. Its arguments are split as PreviousStatement, one cleaning
// statement bound as Stat, and AfterStatement.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol))!=null){
return MatchBodyRest(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable MatchBodyRest(Compound exp,Frame cframe,Environment env,Globals globals) {

return MatchBodySegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds PreviousStatement and resumes through label 20. MatchBodyForms accepts any non-empty
/// remainder whose head is a cleaning statement, so each such statement in the block yields its own
/// frames in turn.
/// </summary>
public Flowable MatchBodySegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.PreviousStatementSymbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = MatchBodyForms(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,20,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return MatchBodyForms(exp, cframe, env, globals);

}
public Flowable MatchBodyForms(Compound exp,Frame cframe,Environment env,Globals globals) {

// Fails on an empty list, or when the head is not of the LocalVarCleaningStatementRule type.
// Otherwise it binds Stat to the head and moves the cursor past it.
if(!Compound.nil.Equals(exp)) {

if(AMHelper.isType(SymbolNames.LocalVarCleaningStatementRuleSymbol, exp.car, env, globals)) {
cframe = cframe.addBinding(new Binding(SymbolNames.StatSymbol, exp.car));
}
else {
return KStream.theEmptyStream;
}

exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}
// The remainder after Stat, which may be empty, becomes AfterStatement.
return BindBodySegment(exp,exp,cframe,env,globals);
}
public Flowable BindBodySegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

// AfterStatement is a segment from exp to the end of the list; iseg is not read.
return cframe = cframe.addBinding(new Binding(SymbolNames.AfterStatementSymbol, new SegmentAtom((Compound)exp, Compound.nil)));

}
/// <summary>
/// Rebuilds the Sub from a match frame. Each keyword variable is looked up and applied to its
/// argument list to build a form. crossCons(Compound.nil) wraps a built form as a one-element list
/// so that crossAppend can splice it between segments. Result shape: (VbSubDecl Sub1… (Seq
/// RemoveEwisOfNothing(S1)… (Try Try0… (Catches Catches0… (Finally (Seq PreviousStatement…
/// RescueComments(Stat)… AfterStatement…)))) S2…)). The whole form is then passed to
/// RemoveAssignmentsToNothing.
/// </summary>
public Flowable ComposeRuleExpansion(Environment env,Globals globals) {


return env.lookupVariable(SymbolNames.RemoveAssignmentsToNothingSymbol).apply(
env.lookupVariable(SymbolNames.VbSubDeclKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Sub1Symbol).crossAppend(
env.lookupVariable(SymbolNames.SeqKeywordSymbol).apply(
env.lookupVariable(SymbolNames.RemoveEwisOfNothingSymbol).apply(env.lookupVariable(SymbolNames.S1Symbol).crossCons(Compound.nil), null, globals).crossAppend(
env.lookupVariable(SymbolNames.TryKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Try0Symbol).crossAppend(
env.lookupVariable(SymbolNames.CatchesKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Catches0Symbol).crossAppend(
env.lookupVariable(SymbolNames.FinallySymbol).apply(
env.lookupVariable(SymbolNames.SeqKeywordSymbol).apply(
env.lookupVariable(SymbolNames.PreviousStatementSymbol).crossAppend(
env.lookupVariable(SymbolNames.RescueCommentsSymbol).apply(env.lookupVariable(SymbolNames.StatSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolNames.AfterStatementSymbol).crossAppend(Compound.nil))
), null, globals).crossCons(Compound.nil)
, null, globals).crossCons(Compound.nil)
), null, globals).crossCons(Compound.nil)
), null, globals).crossCons(env.lookupVariable(SymbolNames.S2Symbol).crossAppend(Compound.nil))
), null, globals).crossCons(Compound.nil)
), null, globals).crossCons(Compound.nil)
, null, globals);
}
/// <summary>
/// Entry of rule 2. It has the same Sub, Seq and Try layers as rule 3, but the Catches form is
/// searched for a Catch form instead of ending in Finally.
/// </summary>
public Flowable ExpandPatternRoot(Compound exp,Environment env,Globals globals) {

Frame cframe = PairFrame.nil;

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return ExpandPatternHead(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternHead(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Same Sub-level check as MatchFunctorHead; the Sub's arguments go to the Sub1 split search.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VbSubDeclKeywordSymbol))!=null){
return ExpandPatternTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandPatternSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Sub1 and resumes through label 18. As in rule 3, the Seq form has to be the last argument
/// of the Sub.
/// </summary>
public Flowable ExpandPatternSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

var currentFrame = cframe;

Flowable smatchArg1 = null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Sub1Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = ExpandPatternSequence(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,18,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return ExpandPatternSequence(exp, cframe, env, globals);

}
public Flowable ExpandPatternSequence(Compound exp,Frame cframe,Environment env,Globals globals) {

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return ExpandPatternFunctor(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Label 17 binds this Seq form as SubCode, then label 16 derives VarName and applies
// CheckPatternNotFalse.
var interm = ExpandPatternSymbol(exp, cframe, env, globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,17,new object[]{exp, env, globals}));

}
public Flowable ExpandPatternFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {

var interm = PatternFrameForTest(exp, cframe, env, globals);
// Label 15 keeps a frame only when CheckPatternNotFalse is not FALSE for it.
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,15,new object[]{env, globals}));

}
public Flowable BindPatternExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {

cframe = cframe.addBinding(new Binding(SymbolNames.SubCodeSymbol, exp));
return cframe;
}
/// <summary>
/// Same two-step test as TestNoDuplicateMatch. Here the code searched for VarName is
/// AfterStatement, then Catches1 (the clauses after this Catch), then S2.
/// </summary>
public Flowable CheckPatternNotFalse(Environment env,Globals globals) {

Flowable t;

if((object)env.lookupVariable(SymbolNames.NullPredicateSymbol).apply(env.lookupVariable(SymbolNames.VarNameSymbol).crossCons(Compound.nil), null, globals).getHead() != (object)Globals.FALSE) {
t = Globals.FALSE;
}
else t = Globals.TRUE;
{
Flowable u;

if((object)t.getHead() != (object)Globals.FALSE){

if((object)env.lookupVariable(SymbolNames.VarUsedInCodeSymbol).apply(env.lookupVariable(SymbolNames.VarNameSymbol).crossCons(env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.AfterStatementSymbol).crossAppend(env.lookupVariable(SymbolNames.Catches1Symbol).crossAppend(env.lookupVariable(SymbolNames.S2Symbol).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).getHead() != (object)Globals.FALSE) {
u = Globals.FALSE;
}
else u = Globals.TRUE;
return u;
}
else return Globals.FALSE;
}
}
public Flowable PatternFrameForTest(Sexp exp,Frame cframe,Environment env,Globals globals) {

return PatternFrameLookup(cframe,env,globals);
}
public Flowable PatternFrameLookup(Frame cframe,Environment env,Globals globals) {


// Adjoins the frame so Stat resolves, and sends each name from GetCleaningStatementName through
// label 13, which binds it as VarName.
env= env.adjoin(cframe);
return (env.lookupVariable(SymbolNames.GetCleaningStatementNameSymbol).apply(env.lookupVariable(SymbolNames.StatSymbol).crossCons(Compound.nil), null, globals))
.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,13,new object[]{cframe, env, globals}));
}
public Flowable BindPatternSymbol(Sexp exp,Frame cframe,Environment env,Globals globals) {

cframe = cframe.addBinding(new Binding(SymbolNames.VarNameSymbol, exp));
return cframe;
}
public Flowable ExpandPatternSymbol(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Seq layer of rule 2. Its arguments are split as S1, a Try form at any position, and S2.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol))!=null){
return ExpandPatternSymbolTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternSymbolTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandPatternSegmentsB(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds S1 and resumes through label 12, so every position of a Try form is tried lazily.
/// </summary>
public Flowable ExpandPatternSegmentsB(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.S1Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = ExpandPatternForms(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,12,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return ExpandPatternForms(exp, cframe, env, globals);

}
public Flowable ExpandPatternForms(Compound exp,Frame cframe,Environment env,Globals globals) {

// The head must be a Try form; label 11 then binds the elements after it as S2.
if (!(exp==Compound.nil)) {
var interm = ExpandPatternFunctor2(exp.car,cframe,env,globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,11,new object[]{exp.cdr, env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternBody(Compound exp,Frame cframe,Environment env,Globals globals) {

return BindPatternBody(exp,exp,cframe,env,globals);
}
public Flowable BindPatternBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

// S2 runs from exp to the end of the list; iseg is not read.
return cframe = cframe.addBinding(new Binding(SymbolNames.S2Symbol, new SegmentAtom((Compound)exp, Compound.nil)));

}
public Flowable ExpandPatternFunctor2(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Try layer. Its arguments are split as Try0 and a single last Catches form.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.TryKeywordSymbol))!=null){
return ExpandPatternFunctorTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternFunctorTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandPatternSegmentsC(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Try0 and resumes through label 10.
/// </summary>
public Flowable ExpandPatternSegmentsC(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Try0Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = ExpandPatternSequenceB(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,10,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return ExpandPatternSequenceB(exp, cframe, env, globals);

}
public Flowable ExpandPatternSequenceB(Compound exp,Frame cframe,Environment env,Globals globals) {

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return ExpandPatternArgs(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternArgs(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Catches layer. Its arguments are split as Catches0, a Catch form, and Catches1.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CatchesKeywordSymbol))!=null){
return ExpandPatternArgsTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternArgsTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandPatternArgSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Catches0 and resumes through label 9. Any position may hold the Catch form, so each Catch
/// clause is tried in turn.
/// </summary>
public Flowable ExpandPatternArgSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Catches0Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = ExpandPatternArgSequence(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,9,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return ExpandPatternArgSequence(exp, cframe, env, globals);

}
public Flowable ExpandPatternArgSequence(Compound exp,Frame cframe,Environment env,Globals globals) {

// Unlike rule 3's Finally, the Catch form need not be last. Label 8 binds the clauses after it as
// Catches1.
if (!(exp==Compound.nil)) {
var interm = ExpandPatternBindingHead(exp.car,cframe,env,globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,8,new object[]{exp.cdr, env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternBindingList(Compound exp,Frame cframe,Environment env,Globals globals) {

return BindPatternBindingList(exp,exp,cframe,env,globals);
}
public Flowable BindPatternBindingList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

// Catches1 runs from exp to the end of the Catches arguments.
return cframe = cframe.addBinding(new Binding(SymbolNames.Catches1Symbol, new SegmentAtom((Compound)exp, Compound.nil)));

}
public Flowable ExpandPatternBindingHead(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Catch layer. Its arguments are split as Catch1, a Seq form, and Catch2.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CatchKeywordSymbol))!=null){
return ExpandPatternBindingTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternBindingTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandPatternBindingSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Catch1 and resumes through label 7.
/// </summary>
public Flowable ExpandPatternBindingSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Catch1Symbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = ExpandPatternBindingSequence(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,7,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return ExpandPatternBindingSequence(exp, cframe, env, globals);

}
public Flowable ExpandPatternBindingSequence(Compound exp,Frame cframe,Environment env,Globals globals) {

// The head must be a Seq form; label 6 binds the elements after it as Catch2.
if (!(exp==Compound.nil)) {
var interm = ExpandPatternBindingFirst(exp.car,cframe,env,globals);
return interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,6,new object[]{exp.cdr, env, globals}));
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindPatternBindings(Compound exp,Frame cframe,Environment env,Globals globals) {

return BindPatternBindingsSeg(exp,exp,cframe,env,globals);
}
public Flowable BindPatternBindingsSeg(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

return cframe = cframe.addBinding(new Binding(SymbolNames.Catch2Symbol, new SegmentAtom((Compound)exp, Compound.nil)));

}
public Flowable ExpandPatternBindingFirst(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Seq form inside the Catch. Its arguments are split as PreviousStatement, a cleaning statement
// Stat, and AfterStatement.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol))!=null){
return ExpandPatternBindingRest(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandPatternBindingRest(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandPatternBindingLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds PreviousStatement and resumes through label 5, so each cleaning statement in the Catch
/// body is tried.
/// </summary>
public Flowable ExpandPatternBindingLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame currentFrame = cframe;

Flowable smatchArg1=null;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.PreviousStatementSymbol, segment));

while(exp!=Compound.nil){

if((smatchArg1 = ExpandPatternBindingCheck(exp, cframe, env, globals)) != KStream.theEmptyStream){
return smatchArg1.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,5,new object[]{exp, iseg, currentFrame, env, globals}));
}

exp = exp.cdr;
segment.setEnd(exp);
}
return ExpandPatternBindingCheck(exp, cframe, env, globals);

}
public Flowable ExpandPatternBindingCheck(Compound exp,Frame cframe,Environment env,Globals globals) {

// Same check as MatchBodyForms. It fails on an empty list or a head that is not of the
// LocalVarCleaningStatementRule type, and otherwise binds Stat.
if(!Compound.nil.Equals(exp)) {

if(AMHelper.isType(SymbolNames.LocalVarCleaningStatementRuleSymbol, exp.car, env, globals)) {
cframe = cframe.addBinding(new Binding(SymbolNames.StatSymbol, exp.car));
}
else {
return KStream.theEmptyStream;
}

exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return BindPatternBindingTail(exp,exp,cframe,env,globals);
}
public Flowable BindPatternBindingTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

return cframe = cframe.addBinding(new Binding(SymbolNames.AfterStatementSymbol, new SegmentAtom((Compound)exp, Compound.nil)));

}
/// <summary>
/// Same construction as ComposeRuleExpansion, except that the Catches form is rebuilt as Catches0…
/// (Catch Catch1… (Seq PreviousStatement… RescueComments(Stat)… AfterStatement…) Catch2…)
/// Catches1….
/// </summary>
public Flowable ComposeRuleTail(Environment env,Globals globals) {


return env.lookupVariable(SymbolNames.RemoveAssignmentsToNothingSymbol).apply(
env.lookupVariable(SymbolNames.VbSubDeclKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Sub1Symbol).crossAppend(
env.lookupVariable(SymbolNames.SeqKeywordSymbol).apply(
env.lookupVariable(SymbolNames.RemoveEwisOfNothingSymbol).apply(env.lookupVariable(SymbolNames.S1Symbol).crossCons(Compound.nil), null, globals).crossAppend(
env.lookupVariable(SymbolNames.TryKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Try0Symbol).crossAppend(
env.lookupVariable(SymbolNames.CatchesKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Catches0Symbol).crossAppend(
env.lookupVariable(SymbolNames.CatchKeywordSymbol).apply(
env.lookupVariable(SymbolNames.Catch1Symbol).crossAppend(
env.lookupVariable(SymbolNames.SeqKeywordSymbol).apply(
env.lookupVariable(SymbolNames.PreviousStatementSymbol).crossAppend(
env.lookupVariable(SymbolNames.RescueCommentsSymbol).apply(env.lookupVariable(SymbolNames.StatSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolNames.AfterStatementSymbol).crossAppend(Compound.nil))
), null, globals).crossCons(env.lookupVariable(SymbolNames.Catch2Symbol).crossAppend(Compound.nil))
), null, globals).crossCons(env.lookupVariable(SymbolNames.Catches1Symbol).crossAppend(Compound.nil))
), null, globals).crossCons(Compound.nil)
), null, globals).crossCons(env.lookupVariable(SymbolNames.S2Symbol).crossAppend(Compound.nil))
), null, globals).crossCons(Compound.nil)
), null, globals).crossCons(Compound.nil)
, null, globals);
}
/// <summary>
/// Entry of rule 1. args must be exactly one element, and that element must be an If form.
/// </summary>
public Flowable ExpandLeadingPattern(Compound exp,Environment env,Globals globals) {

Frame cframe = PairFrame.nil;

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
return ExpandLeadingHead(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandLeadingHead(Sexp exp,Frame cframe,Environment env,Globals globals) {

if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IfKeywordSymbol))!=null){
return ExpandLeadingTail(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandLeadingTail(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandLeadingSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Greedy scan for Mod. It consumes leading elements of the ModifierRule type, moving the Mod
/// segment's end past each one. The first element of another type goes to ExpandLeadingTypeBody
/// with the frame holding Mod. Shorter Mod segments are not retried.
/// </summary>
public Flowable ExpandLeadingSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Flowable null_check = null;

// Checks run against this frame, which lacks the Mod binding, while cframe carries Mod forward to
// the next stage.
Frame currentFrame = cframe;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.ModSymbol, segment));

while(exp!=Compound.nil){

if((null_check = CheckLeadingSymbol(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream){
exp = exp.cdr;
// A single result becomes the new current frame and the scan goes on. A multi-valued result
// continues the scan once per frame through label 3, from the already advanced cursor.
if(null_check.isSingletonStream()){
currentFrame = (Frame)null_check.getHead();
}
else {
return null_check.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,3,new object[]{exp, iseg, env, globals}));
}
}

else {
return ExpandLeadingTypeBody(exp, cframe, env, globals);
}
segment.setEnd(exp);
}

// Also reached when every element is a modifier; ExpandLeadingTypeBody then fails on the empty
// remainder.
return ExpandLeadingTypeBody(exp, cframe, env, globals);

}
public Flowable CheckLeadingSymbol(Sexp exp,Frame cframe,Environment env,Globals globals) {

// Adds no binding; the frame is returned unchanged as a one-result stream when the element is a
// modifier.
if(AMHelper.isType(SymbolNames.ModifierRuleSymbol, exp, env, globals)) {
return cframe;
}

else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the first element after the modifiers as Condition, whatever its type. Exactly one element
/// must remain after Condition, and it must be a Seq form. Example: (If m c (Seq …)), with m a
/// modifier, gives Mod=(m) and Condition=c.
/// </summary>
public Flowable ExpandLeadingTypeBody(Compound exp,Frame cframe,Environment env,Globals globals) {

if(!Compound.nil.Equals(exp)){
cframe = cframe.addBinding(new Binding(SymbolNames.ConditionSymbol, exp.car));
exp = exp.cdr;
}

else {
return KStream.theEmptyStream;
}

if(!(exp==Compound.nil || !(exp.cdr==Compound.nil))){
return ExpandLeadingFunctor(exp.car,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandLeadingFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {

// The Seq form's arguments go to the comment and statement scans.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqKeywordSymbol))!=null){
return ExpandLeadingRest(((Compound)exp).cdr,cframe,env,globals);
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandLeadingRest(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandLeadingLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Greedy scan that binds the leading CommentStatementRule elements as Comment1, with the same
/// single-or-multiple handling as the Mod scan (label 2).
/// </summary>
public Flowable ExpandLeadingLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Flowable null_check = null;

Frame currentFrame = cframe;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Comment1Symbol, segment));

while(exp!=Compound.nil){

if((null_check = CheckLeadingType(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream){
exp = exp.cdr;
if(null_check.isSingletonStream()){
currentFrame = (Frame)null_check.getHead();
}
else {
return null_check.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,2,new object[]{exp, iseg, env, globals}));
}
}

else {
return ExpandLeadingBody(exp, cframe, env, globals);
}
segment.setEnd(exp);
}

return ExpandLeadingBody(exp, cframe, env, globals);

}
public Flowable CheckLeadingType(Sexp exp,Frame cframe,Environment env,Globals globals) {

if(AMHelper.isType(SymbolNames.CommentStatementRuleSymbol, exp, env, globals)) {
return cframe;
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandLeadingBody(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandLeadingBodyLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Consumes a run of cleaning statements without binding a segment. The first one binds Stat, and
/// each later one must be equalp to it. So (s s c) takes both copies of s, while (s t) stops at t.
/// The run may be empty, in which case no Stat binding is added. The scan continues with
/// currentFrame, which carries Stat.
/// </summary>
public Flowable ExpandLeadingBodyLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Flowable null_check = null;

Frame currentFrame = cframe;

while(exp!=Compound.nil){

if((null_check = CheckLeadingBinding(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream){
exp = exp.cdr;
if(null_check.isSingletonStream()){
currentFrame = (Frame)null_check.getHead();
}
else {
return null_check.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,1,new object[]{exp, iseg, env, globals}));
}
}

else {
return ExpandLeadingBodyEnd(exp, currentFrame, env, globals);
}
}

return ExpandLeadingBodyEnd(exp, currentFrame, env, globals);

}
public Flowable CheckLeadingBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {

if(AMHelper.isType(SymbolNames.LocalVarCleaningStatementRuleSymbol, exp, env, globals)){
// A null value means Stat is not yet bound in this frame, so this element becomes the statement
// that the others are compared with.
if ((object)cframe.getValue(SymbolNames.StatSymbol) != null){
if (!cframe.getBinding(SymbolNames.StatSymbol).firstValue().equalp(exp)) {
return KStream.theEmptyStream;
}
}
else{
cframe = cframe.addBinding(new Binding(SymbolNames.StatSymbol, exp));
}
}

else {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable ExpandLeadingBodyEnd(Compound exp,Frame cframe,Environment env,Globals globals) {

return ExpandLeadingBodySegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Comment2 to the comment elements that follow, through label 0.
/// </summary>
public Flowable ExpandLeadingBodySegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Flowable null_check = null;

Frame currentFrame = cframe;

SegmentAtom segment = new SegmentAtom(iseg, exp);

cframe = cframe.addBinding(new Binding(SymbolNames.Comment2Symbol, segment));

while(exp!=Compound.nil){

if((null_check = CheckLeadingBindingB(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream){
exp = exp.cdr;
if(null_check.isSingletonStream()){
currentFrame = (Frame)null_check.getHead();
}
else {
return null_check.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,0,new object[]{exp, iseg, env, globals}));
}
}

else {
// The first element that is not a comment ends the scan. ExpandLeadingBodyFinal then fails because
// it needs an empty remainder.
return ExpandLeadingBodyFinal(exp, cframe, env, globals);
}
segment.setEnd(exp);
}

return ExpandLeadingBodyFinal(exp, cframe, env, globals);

}
public Flowable CheckLeadingBindingB(Sexp exp,Frame cframe,Environment env,Globals globals) {

if(AMHelper.isType(SymbolNames.CommentStatementRuleSymbol, exp, env, globals)) {
return cframe;
}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandLeadingBodyFinal(Compound exp,Frame cframe,Environment env,Globals globals) {

// Succeeds only at the end of the Seq list, returning the frame built so far.
if(Compound.nil.Equals(exp)){
return cframe;
}

else {
return KStream.theEmptyStream;
}

}
public Flowable ComposeTailPattern(Environment env,Globals globals) {


// Applies Segment to the Comment1 elements, then the RescueComments result for Stat, then the
// Comment2 elements. Mod, Condition and the If keyword do not appear in the result.
return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.Comment1Symbol).crossAppend(env.lookupVariable(SymbolNames.RescueCommentsSymbol).apply(env.lookupVariable(SymbolNames.StatSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolNames.Comment2Symbol).crossAppend(Compound.nil))), null, globals);
}
/// <summary>
/// Rule 0 accepts exactly one argument and binds it as X.
/// </summary>
public Flowable ExtractRuleName(Compound exp,Environment env,Globals globals) {

Frame cframe = PairFrame.nil;

if (!(exp==Compound.nil||!(exp.cdr==Compound.nil))) {
cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
return cframe;

}

else {
return KStream.theEmptyStream;
}
}
public Flowable ExpandEmptyRule(Environment env,Globals globals) {


// The result is Segment applied to an empty list; the X binding is not read.
return env.lookupVariable(SymbolNames.SegmentSymbol).apply(Compound.nil, null, globals);
}
/// <summary>
///This method emulates a functional closure
/// </summary>
/// <param name="label">
///indicates which closure of this family is using this method as virtual method dispatch
/// </param>
/// <param name="state">
///hosts the closed variables that shape the closure's environment
/// </param>
/// <param name="arg">
///an input parameter
/// </param>
/// <returns> a Flowable object
/// </returns>
public override Flowable call(int label, object[] state, Sexp arg) {
// Every pending step comes back here. label is the one given to GenericInternalFunction or
// GenericPromise, state is the array captured at that point, and arg is the value produced by the
// previous stream. Labels 30, 24, 22, 21, 20, 18, 12, 10, 9, 7 and 5 ignore arg and restart a
// split search at the cdr of the stored cursor. The other labels continue with arg as the current
// frame or value.
Flowable flow = null;
switch (label) 
{
case 31: 
{
// Rule 3 composer for the CallXOperator case: each match frame is adjoined to this closure's env.
// The combined environment is stored in the static field InternalFunction.addjoinresult and then
// used.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
flow = ComposeRuleExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
case 30: 
{
flow = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 29: 
{
var interm = BindExpressionFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
// Continues with label 28. The environment placed in the state is this closure's env field, not
// state[1].
flow = interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,28,new object[]{(Sexp)state[0], env, (Globals)state[2]}));
break;
}
case 28: 
{
flow = MatchAfterFunctor((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 27: 
{
{
Flowable t;

t = null;
// TestNoDuplicateMatch runs with the candidate frame arg adjoined to the stored environment.
t = TestNoDuplicateMatch(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
if(t == KStream.theEmptyStream){
flow = KStream.theEmptyStream;
}
else {
if(t.isSingletonStream()){
// A single-valued test is compared as a whole with Globals.FALSE by reference. Any other value
// returns the frame arg itself as the result.
if ((object)t != (object)Globals.FALSE){
return (arg);
}

flow = KStream.theEmptyStream;
}
else {
// For a multi-valued test, label 26 turns each non-FALSE value into the same stored frame.
return t.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,26,new object[]{arg}));
}
}
break;
}
}
case 26: 
{
// arg is one truth value from a multi-valued test. Each value other than FALSE yields the stored
// frame.
if ((object)arg != (object)Globals.FALSE){
return (Flowable)state[0];
}
else {
return KStream.theEmptyStream;
}
}
case 25: 
{
// arg is one name from GetCleaningStatementName, and state[0] is the frame it is added to as
// VarName.
flow = BindRuleFrame((Sexp)arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
break;
}
case 24: 
{
flow = MatchRuleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 23: 
{
// arg is the frame after the Try form matched, and state[0] holds the elements after that form,
// which become S2.
flow = CollectSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 22: 
{
flow = MatchArgSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 21: 
{
flow = MatchArgSegmentsLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 20: 
{
flow = MatchBodySegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 19: 
{
// Rule 2 composer for the CallXOperator case; it works like label 31 but uses ComposeRuleTail.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
flow = ComposeRuleTail(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
case 18: 
{
flow = ExpandPatternSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 17: 
{
// Binds SubCode to the stored Seq form, then continues with label 16 using this closure's env
// field.
var interm = BindPatternExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
flow = interm.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,16,new object[]{(Sexp)state[0], env, (Globals)state[2]}));
break;
}
case 16: 
{
flow = ExpandPatternFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 15: 
{
{
Flowable t;

t = null;
// Same filtering as label 27, but the test is CheckPatternNotFalse.
t = CheckPatternNotFalse(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
if(t == KStream.theEmptyStream){
flow = KStream.theEmptyStream;
}
else {
if(t.isSingletonStream()){
if ((object)t != (object)Globals.FALSE){
return (arg);
}

flow = KStream.theEmptyStream;
}
else {
return t.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,14,new object[]{arg}));
}
}
break;
}
}
case 14: 
{
// arg is one truth value from a multi-valued test, and each value other than FALSE yields the
// stored frame.
if ((object)arg != (object)Globals.FALSE){
return (Flowable)state[0];
}
else {
return KStream.theEmptyStream;
}
}
case 13: 
{
flow = BindPatternSymbol((Sexp)arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
break;
}
case 12: 
{
flow = ExpandPatternSegmentsB(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 11: 
{
// arg is the frame after the Try form matched in rule 2, and state[0] becomes S2.
flow = ExpandPatternBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 10: 
{
flow = ExpandPatternSegmentsC(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 9: 
{
flow = ExpandPatternArgSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 8: 
{
// arg is the frame after a Catch form matched, and state[0] holds the later clauses, which become
// Catches1.
flow = ExpandPatternBindingList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 7: 
{
flow = ExpandPatternBindingSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 6: 
{
// arg is the frame after the Seq form inside a Catch matched, and state[0] becomes Catch2.
flow = BindPatternBindings((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
case 5: 
{
flow = ExpandPatternBindingLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
case 4: 
{
// Rule 1 composer for the CallXOperator case; it works like label 31 but uses ComposeTailPattern.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
flow = ComposeTailPattern(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
case 3: 
{
// Resumes the modifier scan at the stored cursor itself, not its cdr, with arg as the frame.
// Labels 2, 1 and 0 do the same for their scans.
flow = ExpandLeadingSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
case 2: 
{
flow = ExpandLeadingLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
case 1: 
{
flow = ExpandLeadingBodyLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
case 0: 
{
flow = ExpandLeadingBodySegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
}
return flow;
}
/// <summary>
/// Selects the rule that apply runs: 3, 2, 1 or 0.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env is passed on to the base class; globals is not stored.
/// </summary>
public RuleClosure(int cid,Environment env,Globals globals) : base(env) 
{
this.closureid = cid;
}
/// <summary>
/// Matches args with the rule chosen by closureid. When exp is not CallXOperator, only the first
/// frame of a match is composed. When it is, every frame is composed lazily through label 31, 19 or
/// 4. Rule 0 always uses the first frame.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {

Flowable t = null;
Flowable result = null;
switch (this.closureid) 
{
case 3: 
{
result = Start(args, (Environment)env, globals);
if(result != KStream.theEmptyStream){
if((object)exp != (object)SymbolNames.CallXOperatorSymbol){
// result.getHead() is the first match frame; it is adjoined to this closure's env before
// composing.
t = ComposeRuleExpansion(env.adjoin((Frame)result.getHead()), globals);
}

else {
t = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,31,new object[]{globals}));
}
}
break;
}
case 2: 
{
result = ExpandPatternRoot(args, (Environment)env, globals);
if(result != KStream.theEmptyStream){
if((object)exp != (object)SymbolNames.CallXOperatorSymbol){
t = ComposeRuleTail(env.adjoin((Frame)result.getHead()), globals);
}

else {
t = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,19,new object[]{globals}));
}
}
break;
}
case 1: 
{
result = ExpandLeadingPattern(args, (Environment)env, globals);
if(result != KStream.theEmptyStream){
if((object)exp != (object)SymbolNames.CallXOperatorSymbol){
t = ComposeTailPattern(env.adjoin((Frame)result.getHead()), globals);
}

else {
t = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,4,new object[]{globals}));
}
}
break;
}
case 0: 
{
result = ExtractRuleName(args, (Environment)env, globals);
if(result != KStream.theEmptyStream){
t = ExpandEmptyRule(env.adjoin((Frame)result.getHead()), globals);
}
break;
}
}
// With no match, the result is the empty stream for CallXOperator and exp itself when exp is a
// symbol. For any other exp an OutOfTheLanguageException is thrown.
if(result == KStream.theEmptyStream){
if((object)exp == (object)SymbolNames.CallXOperatorSymbol){
return KStream.theEmptyStream; 
}
if(exp is SymbolAtom) {
return exp; 
}
else throw new OutOfTheLanguageException(exp);
}
return t;
}
/// <summary>
/// Makes a closure for the same rule bound to another environment. globals is passed as null, which
/// the constructor does not read.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new RuleClosure(this.closureid, env, null);
}
}
}
