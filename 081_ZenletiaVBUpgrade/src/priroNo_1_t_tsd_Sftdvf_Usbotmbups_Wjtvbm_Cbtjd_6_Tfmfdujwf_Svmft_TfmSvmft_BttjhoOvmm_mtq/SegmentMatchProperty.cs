/*
 * Matches one syntax tree against two forms and returns a stream of binding frames. The first form
 * is an AssignKeyword node whose target is one IdKeyword node and whose value is one
 * NothingKeyword node, accepted only when a runtime check on the bound name passes. The second
 * form is an IfKeyword node: a run of ModifierRule items, one condition, and one SeqKeyword block.
 * That block must be comments, then at least one statement of this property's own rule type, then
 * comments. Both forms are tried and their results interleaved. Each step returns either the empty
 * stream or a frame; when a step yields several frames, the rest of the match continues through
 * flatmap, with call() choosing the resume point by its integer label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using ExtractedDesignInfoFeeder;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq{
  #region SegmentMatchProperty

/// <summary>
/// Registers itself in the environment under LocalVarCleaningStatementRuleSymbol, so type checks
/// against that symbol, including the recursive ones in the SeqKeyword block, come back to this
/// matcher.
/// </summary>
[System.Serializable]
public class SegmentMatchProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property{
/// <summary>
/// Tries the AssignKeyword form right away; the IfKeyword form is wrapped in a promise with label 7
/// and is only matched when the interleaved stream reaches it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Holds the incoming frame so the deferred IfKeyword branch starts from the same bindings as the
// first branch, not from anything it added.
Zenletia.Kablok.Runtime.evaluator.environments.Frame patternFrame=cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
result=this.MatchOptionalHead(exp,cframe,env,globals);
// The results of the two alternatives are merged by interleave, so a caller can take frames from
// either branch without running the other one to the end.
return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,patternFrame,env,globals}));
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelayedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return this.MatchCdrOrEmpty(exp,cframe,env,globals);
}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Reached through label 7. The node must have an IfKeyword head, or the second alternative yields
// nothing; only its argument list goes on to the segment scan.
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IfKeywordSymbol))!=null){
return this.MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Starts the modifier scan with the segment start and the current position both set to the first
/// argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return this.MatchSegmentLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Greedily takes the leading elements that pass the ModifierRule type check and treats them as one
/// segment, then hands the first element that fails to BindSegmentEnd. There is no retry with a
/// shorter segment. For example, with arguments [m1, m2, cond, seqBlock], m1 and m2 are taken, and
/// cond and seqBlock go on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable @continue=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame globalcframe=cframe;
// The segment object is shared: it is bound in the frame, and setEnd below keeps moving its end
// while the loop consumes elements, so the bound value ends at the first element that was not
// taken.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom carry=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
// The segment binding goes into cframe, the frame that is returned, while the type checks below
// run against globalcframe, which does not hold it.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.ModSymbol,carry));
// Stops at the end of the argument list; the whole list being modifiers is then passed on with
// nil, and BindSegmentEnd rejects it because a condition is required.
while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// A type check that passes returns the same frame it got, so the singleton path below only carries
// that frame forward.
if((@continue=this.MatchFrameOrEmpty(exp.car,globalcframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

exp=exp.cdr;
// With a single result the loop continues in place instead of building a continuation, which keeps
// the common case iterative.
if(@continue.isSingletonStream()){
globalcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)@continue.getHead();
}else{
// With several frames, each one resumes this loop through label 6 from the next element, and a new
// segment binding is made from the same start.
return @continue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{exp,iseg,env,globals}));
}

}else{
// The first failing element ends the segment before setEnd runs, so that element is not counted in
// the segment.
return this.BindSegmentEnd(exp,cframe,env,globals);
}
// Runs only after an element has been taken, so the end always points just past the last accepted
// modifier.
carry.setEnd(exp);
}
// Reached when every argument was a modifier; BindSegmentEnd then gets nil and returns the empty
// stream.
return this.BindSegmentEnd(exp,cframe,env,globals);
}
/// <summary>
/// Type check for one segment element: it yields the unchanged frame when the element is a
/// ModifierRule, and the empty stream otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.ModifierRuleSymbol,exp,env,globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// After the modifiers there must be exactly two elements: a condition, which is bound as is, and a
/// single block, which goes to MatchSingleElement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){

// The condition is not checked here; any expression in this position is bound under
// ConditionSymbol.
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.ConditionSymbol,exp.car));
exp=exp.cdr;
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// The rest must be a list of exactly one element: [seqBlock] passes, while nil or [seqBlock,
// extra] return the empty stream.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){

return this.MatchSingleElement(exp.car,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The block must have a SeqKeyword head; only its statement list is matched further.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.SeqKeywordSymbol))!=null){
return this.MatchElementTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Starts the statement scan with the start and the current position both at the first statement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return this.MatchElementLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Skips leading statements that pass the CommentStatementRule check, without binding them, and
/// hands the first other statement to MatchFirstPair.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable @continue=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame globalcframe=cframe;
while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// The comment check passes the frame through unchanged, so skipped comments add no bindings.
if((@continue=this.MatchFirstType(exp.car,globalcframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

exp=exp.cdr;
if(@continue.isSingletonStream()){
globalcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)@continue.getHead();
}else{
// With several frames, each one resumes this comment scan through label 5 from the next statement.
return @continue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{exp,iseg,env,globals}));
}

}else{
// The first statement that is not a comment must be a statement of this property's own rule type;
// MatchFirstPair enforces this.
return this.MatchFirstPair(exp,cframe,env,globals);
}
}
return this.MatchFirstPair(exp,cframe,env,globals);
}
/// <summary>
/// Type check for the leading comments in the block: it yields the unchanged frame or the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.CommentStatementRuleSymbol,exp,env,globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// Requires at least one statement left and checks the first one as LocalVarCleaningStatementRule,
/// so a block made only of comments fails here with nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){

// Every frame from the first required statement resumes through label 4 into MatchTailLoop on the
// remaining statements.
return this.MatchAtomType(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,exp,env,globals}));
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Greedily skips further statements of this property's rule type, then passes the rest to the
/// trailing-comment scan. This loop is the target of both label 4 and label 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable @continue=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame globalcframe=cframe;
while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// Uses the same rule-type check as MatchAtomType, so a run such as [L1, L2, L3] is taken whole
// here after L1 was checked by MatchFirstPair.
if((@continue=this.MatchTypeCheck(exp.car,globalcframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

exp=exp.cdr;
if(@continue.isSingletonStream()){
globalcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)@continue.getHead();
}else{
return @continue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp,iseg,env,globals}));
}

}else{
// The first statement not of this rule type starts the trailing part, which may only hold
// comments.
return this.MatchRestLoop(exp,cframe,env,globals);
}
}
return this.MatchRestLoop(exp,cframe,env,globals);
}
/// <summary>
/// Type check for the repeated rule-type statements after the first one; it yields the unchanged
/// frame or the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.LocalVarCleaningStatementRuleSymbol,exp,env,globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// Type check for the first required statement of the block; it is the same check as
/// MatchTypeCheck.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.LocalVarCleaningStatementRuleSymbol,exp,env,globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// Starts the trailing-comment scan at the current position.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return this.MatchRestSegmentLoop(exp,exp,cframe,env,globals);
}
/// <summary>
/// Skips trailing comments and then demands the end of the list. Tracing [c, L, c]: c is skipped
/// before, L is taken, c is skipped here, and nil passes. Tracing [L, c, L]: the second L is not a
/// comment, so MatchEmptyRest gets [L] and fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable @continue=null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame globalcframe=cframe;
while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// With several frames, each one resumes through label 2 from the next statement.
if((@continue=this.MatchTypeGuard(exp.car,globalcframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

exp=exp.cdr;
if(@continue.isSingletonStream()){
globalcframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)@continue.getHead();
}else{
return @continue.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp,iseg,env,globals}));
}

}else{
return this.MatchEmptyRest(exp,cframe,env,globals);
}
}
return this.MatchEmptyRest(exp,cframe,env,globals);
}
/// <summary>
/// Comment check for the trailing part of the block.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.CommentStatementRuleSymbol,exp,env,globals)){
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else return cframe;
}
/// <summary>
/// Final check of the block: it succeeds with the current frame only when no statements are left.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// First alternative: the node must have an AssignKeyword head, and its arguments are matched by
/// MatchOptionalTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.AssignKeywordSymbol))!=null){
return this.MatchOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Requires at least one argument; the first must be an IdKeyword node, and the rest are matched
/// for each frame that part produces.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){

// Label 1 resumes in MatchSingleSequence with the remaining arguments and the frame holding the
// bound name.
return this.MatchFunctorHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The value part must be exactly one element, so an assignment with extra arguments after the
/// value is rejected.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// True only for a one-element list: nil fails the first test, and a list longer than one fails the
// second.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
return this.MatchCarFunctor(exp.car,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The one value must have a NothingKeyword head.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCarFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.NothingKeywordSymbol))!=null){
return this.MatchEmptyCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The NothingKeyword node must have no arguments; on success the frame holding the name binding is
/// the result of the whole assignment branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return cframe;
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The target must have an IdKeyword head with its arguments checked by MatchFunctorTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IdKeywordSymbol))!=null){
return this.MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The IdKeyword node must have exactly one argument; it is bound as the name, and the frame is
/// then filtered by the runtime check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Same one-element test as in MatchSingleSequence: [name] passes, while nil or [name, x] fail.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
return this.ApplyMatchResult(this.BindMatchInput(exp.car,cframe,env,globals),env,globals);
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Filters a frame: it evaluates CheckNegatedMatch in the environment with that frame added, and
/// keeps the frame only when the result is not FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){

Zenletia.Kablok.Runtime.evaluator.streams.Flowable leapfrogtests=null;
// The frame is added to env so that the lookups of IdNameSymbol inside CheckNegatedMatch see the
// name just bound.
if((leapfrogtests=this.CheckNegatedMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// CheckNegatedMatch returns Globals.TRUE or Globals.FALSE, and these are compared by reference; a
// single result decides at once.
if(leapfrogtests.isSingletonStream()){
if(leapfrogtests!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
return matchresult;
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}else{
// For a stream of results, label 0 keeps the frame once for each result that is not FALSE.
return leapfrogtests.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{matchresult}));
}
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}else{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Returns TRUE when two calls pass. First, the function that MUtils.the_sexecuting builds from
/// IsLocalVarSymbol and the symbol table value, applied to the bound name, must not be FALSE.
/// Second, the function bound to IsCurrentSubParamSymbol, applied to the result of the AmpersandId
/// function on that name, must be FALSE. In every other case it returns FALSE.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Each call takes its argument as a one-element list built with crossCons on nil, and only the
// first value of the result stream is tested; the second test is not run when the first one is
// FALSE.
return (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IsLocalVarSymbol,env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.SymbolTableSymbol)).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IdNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
?(((env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IsCurrentSubParamSymbol)).apply((env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.AmpersandIdSymbol)).apply((env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IdNameSymbol)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
:Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)
:Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
/// <summary>
/// Binds the one IdKeyword argument under IdNameSymbol; the value is the expression as it is, not a
/// looked-up variable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.IdNameSymbol,exp));
return cframe;
}
/// <summary>
/// Resumes a deferred or multi-frame match step. arg is the frame for the stepping labels, and the
/// truth value for label 0; state holds the values saved when the continuation was built, in that
/// order.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
switch(label){
// The deferred IfKeyword alternative from MatchInterleaved; it uses the saved frame and ignores
// arg.
case 7:
result=this.MatchDelayedBody((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
// Resumes the modifier loop; state is laid out as position, segment start, env, globals.
case 6:
result=this.MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 5:
result=this.MatchElementLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
// Labels 4 and 3 both resume MatchTailLoop: 4 after the first required statement, and 3 from
// inside the loop itself.
case 4:
result=this.MatchTailLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 3:
result=this.MatchTailLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
case 2:
result=this.MatchRestSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
// Resumes the assignment value check with the frame that already holds the name binding.
case 1:
result=this.MatchSingleSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
// Filter step of ApplyMatchResult: the saved frame is kept unless the check result is FALSE.
case 0:
if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
result=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
}
return result;
}
/// <summary>
/// Stores the environment and globals, sets this property's type symbol, and defines that symbol in
/// the environment as this object.
/// </summary>
public SegmentMatchProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g){
this.env=e;
this.globals=g;
this.type=priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.LocalVarCleaningStatementRuleSymbol;
// Defining the variable has an effect: after this, isType lookups for
// LocalVarCleaningStatementRuleSymbol in this environment can reach this instance.
this.env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq.SymbolNames.LocalVarCleaningStatementRuleSymbol,this);
}public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
// Matching always starts from an empty frame, so the bindings in the results come only from this
// match.
Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
matchresult=this.MatchInterleaved(exp,emptyframe,env,globals);
return matchresult;
}
}
#endregion

}
