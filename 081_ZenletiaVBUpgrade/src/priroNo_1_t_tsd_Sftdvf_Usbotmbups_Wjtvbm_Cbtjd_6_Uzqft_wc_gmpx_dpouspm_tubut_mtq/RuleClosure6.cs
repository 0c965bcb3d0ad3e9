/*
 * Implements four rewrite-rule bodies in one closure class, chosen by closureid, plus two nested
 * matcher helpers. apply first matches the rule's argument list against a pattern; each matcher
 * returns either a binding frame or KStream.theEmptyStream, which means no match. On a match, the
 * rule body runs in env adjoined with a result frame and builds its result by applying procedures
 * looked up in that environment. Where a match can give several frames, the remaining work is
 * passed to flatmap or interleave as a GenericInternalFunction or GenericPromise that carries a
 * label and a state array, and the library calls back into call, which routes by that label. Rule
 * 1 creates a rule-2 closure over its own environment, so the two share the StatementName binding
 * that rule 2 keeps updating.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
/// <summary>
/// Closure atom whose apply runs one of four rules, selected by closureid. call is the continuation
/// entry point for the labelled matching steps.
/// </summary>
[Serializable()]
public class RuleClosure6:ClosureAtom{
/// <summary>
/// Selects the rule apply runs: 0, 1, 2 or 3. getcopy carries the value over into the copy.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is accepted but not stored. The closure keeps only the rule id and the environment
/// passed to the base class.
/// </summary>
public RuleClosure6(int cid,Environment env,Globals globals):base(env){
closureid=cid;
}
/// <summary>
/// b holds the match result for the arguments. It is the empty stream on no match, otherwise a
/// frame or stream of frames. rr is the rule's result. When exp is VbSymbolAtoms.CallXOperator, a
/// branching match is run to completion over every frame; otherwise only the first frame is used.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){
Flowable rr=null;
Flowable b=null;
bool __CS_CONDVAR_790;
switch(closureid){
// Rule 2 takes exactly one argument and binds it to ConditionSymbol. RunSetupClosure calls it once
// per condition to fold that condition into StatementName.
case 2:
b=BindArgument(args,env,globals);
__CS_CONDVAR_790=b==KStream.theEmptyStream;
if(!__CS_CONDVAR_790){
rr=SetAccumulator(env.adjoin((Frame)b.getHead()),globals);
}
break;
// Rule 3 takes exactly two arguments, bound to StmtCode and ElseCode, and does not check exp for
// CallXOperator.
case 3:
b=BindPairArguments(args,env,globals);
__CS_CONDVAR_790=b==KStream.theEmptyStream;
if(!__CS_CONDVAR_790){
rr=Evaluate(env.adjoin((Frame)b.getHead()),globals);
}
break;
case 1:
b=EvaluateArgumentsBranch(args,env,globals);
__CS_CONDVAR_790=b==KStream.theEmptyStream;
if(!__CS_CONDVAR_790){
// With CallXOperator the rule body runs for every matching frame via label 13. Otherwise only the
// head frame of b is used.
__CS_CONDVAR_790=exp==VbSymbolAtoms.CallXOperator;
if(!__CS_CONDVAR_790){
rr=RunSetupClosure(env.adjoin((Frame)b.getHead()),globals);
}
else{
rr=b.flatmap(
new GenericInternalFunction(this,13,
/* ByValArray */new Object[1]{globals}));
}
}
break;
// Rule 0 matches a type test on its first argument and a single statement as its second, then
// rewrites the statement in EvaluateClause. Label 11 runs that body for each frame.
case 0:
b=ProcessElements(args,env,globals);
__CS_CONDVAR_790=b==KStream.theEmptyStream;
if(!__CS_CONDVAR_790){
__CS_CONDVAR_790=exp==VbSymbolAtoms.CallXOperator;
if(!__CS_CONDVAR_790){
rr=EvaluateClause(env.adjoin((Frame)b.getHead()),globals);
}
else{
rr=b.flatmap(
new GenericInternalFunction(this,11,
/* ByValArray */new Object[1]{globals}));
}
}
break;
}
// Fallback when the arguments did not match. Under CallXOperator the result is the empty stream. A
// symbol exp is returned unchanged. Any other exp raises OutOfTheLanguageException.
__CS_CONDVAR_790=!(b==KStream.theEmptyStream);
if(!__CS_CONDVAR_790){
__CS_CONDVAR_790=!(exp==VbSymbolAtoms.CallXOperator);
if(!__CS_CONDVAR_790){
rr=KStream.theEmptyStream;
}
else{
__CS_CONDVAR_790=(!(exp is SymbolAtom));
if(!__CS_CONDVAR_790){
rr=exp;
}
else{
throw new OutOfTheLanguageException(exp);
}
}
}
return rr;
}
/// <summary>
/// Copies the rule onto another environment. The globals argument is null because the constructor
/// ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new RuleClosure6(closureid,env,null);
}
/// <summary>
/// Resumes a matching step after flatmap or interleave. arg is the frame or answer produced so far,
/// and state holds the values captured when the continuation was built. Each label must cast state
/// in the same order in which its creator packed it.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg){
Flowable rr=null;
bool __CS_CONDVAR_1128;
switch(label){
case 15:
// Labels 15 and 14 continue the run scan in MatchSegmentSequence. Label 15 comes from
// MatchListElements after the first form; label 14 comes from inside the loop when an item match
// branched.
rr=MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
case 14:
rr=MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
case 13:
// The rule-0 and rule-1 bodies under CallXOperator receive each frame from the argument stream as
// arg. Adjoining it to the closure's env gives the same environment as the single-frame path in
// apply.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
rr=RunSetupClosure(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 12:
rr=BindSingleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 11:
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
rr=EvaluateClause(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 10:
rr=ValidateSingleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 9:
// Checks the bound statement with MatchWithSchArgs, then feeds each resulting frame to label 8.
// Label 8 passes only if no Sch2 match exists.
rr=MatchWithSchArgs((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]).flatmap(
new GenericInternalFunction(this,8,
/* ByValArray */new Object[3]{(Sexp)state[0],env,(Globals)state[2]}));
break;
case 8:
rr=MatchArguments((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 7:
// Second alternative of InterleaveMatches, forced lazily by the promise. arg is not used here; the
// match restarts from the frame saved in state[1], so the first alternative's bindings do not leak
// into it.
rr=DispatchMatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
case 6:
// Each frame from the == pattern continues to ApplyAdjoinedFrame, which derives AType values.
rr=ApplyFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 5:
// arg is one value from CompleteNameToTypeDot, and it becomes the AType binding of the saved
// frame. Several values yield several frames.
rr=BindResult(arg,(Frame)state[0],(Environment)state[1],(Globals)state[2]);
break;
case 4:
rr=MatchSingleFunctor((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 3:
// Labels 3, 1 and 0 filter each answer of a test that produced several answers. A FALSE answer
// drops the candidate; any other answer yields the saved frame again. So two non-false answers
// yield that frame twice.
__CS_CONDVAR_1128=(arg!=Globals.FALSE);
if(!__CS_CONDVAR_1128){
return KStream.theEmptyStream;
}
else{
rr=(Flowable)state[0];
}
break;
case 2:
rr=MatchOptionalElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 1:
__CS_CONDVAR_1128=(arg!=Globals.FALSE);
if(!__CS_CONDVAR_1128){
return KStream.theEmptyStream;
}
else{
rr=(Flowable)state[0];
}
break;
case 0:
__CS_CONDVAR_1128=(arg!=Globals.FALSE);
if(!__CS_CONDVAR_1128){
return KStream.theEmptyStream;
}
else{
rr=(Flowable)state[0];
}
break;
}
return rr;
}
/// <summary>
/// Succeeds only for exactly two arguments: the first is bound to StmtCode and the second to
/// ElseCode. For example, (a b) gives StmtCode=a and ElseCode=b, while (a) or (a b c) gives the
/// empty stream.
/// </summary>
public Flowable BindPairArguments(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
if(exp.Length()==2){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.StmtCode,(Flowable)exp.getCar()));
exp=exp.getCdr();
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.ElseCode,(Flowable)exp.getCar()));
exp=exp.getCdr();
return cframe;
}
else{
return KStream.theEmptyStream;
}
}
public Flowable Evaluate(Environment env,Globals globals){
return EvaluateCore(env,globals);
}
public Flowable EvaluateCore(Environment env,Globals globals){
// Translates ElseCode wrapped in a SeqMarker list through ToResArrow and keeps the first result.
// That result picks which of the two rewrites below applies.
Sexp bnds=env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.ElseCode).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead();
Flowable dframe;
Frame tframe=PairFrame.nil;
bool __CS_CONDVAR_1260;
// First alternative: the translated else part has the shape SeqOperator(SeqOperator(T, ...)) with
// T a two-argument UpgradeTodoOperator form. A match binds Msg to the leading run of such forms
// and RestSymbol to what follows.
__CS_CONDVAR_1260=(dframe=MatchSecondaryForm(bnds,tframe,env,globals))==KStream.theEmptyStream;
if(!__CS_CONDVAR_1260){
env=env.adjoin((Frame)dframe.getHead());
return ExecuteSequence(env,globals);
}
else{
// Otherwise the translated result is only recorded under ElseSymbol, and the statement part is
// combined with a fresh translation of ElseCode.
__CS_CONDVAR_1260=(dframe=AddExpressionBinding(bnds,PairFrame.nil,env,globals))==KStream.theEmptyStream;
if(!__CS_CONDVAR_1260){
env=env.adjoin((Frame)dframe.getHead());
// Calls SegmentSymbol with StmtCode unchanged and ToResArrow applied to ElseCode.
return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.StmtCode).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ElseCode).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
else{
throw new OutOfTheLanguageException((Flowable)VisualBasicTokens.MatchCaseAtom);
}
}
}
/// <summary>
/// Binds the whole expression to ElseSymbol without inspecting it.
/// </summary>
public Flowable AddExpressionBinding(Sexp expr,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.ElseSymbol,(Flowable)expr));
return cframe;
}
/// <summary>
/// Used when the else part starts with a run of UpgradeTodoOperator forms, which are bound as Msg.
/// The else code is translated again with EnableLogEwis set to FALSE, and the flag is set back to
/// TRUE before the statement part is built. Each step is forced with forceAllSolutions so it
/// happens before the next one.
/// </summary>
public Flowable ExecuteSequence(Environment env,Globals globals){
env.setVariable(VbSymbolAtoms.EnableLogEwis,Globals.FALSE).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolAtoms.ElseRes,env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ElseCode).crossCons(Compound.nil),null,globals))).forceAllSolutions();
env.setVariable(VbSymbolAtoms.EnableLogEwis,Globals.TRUE).forceAllSolutions();
// The statement part, with Msg appended by ResolveHead, becomes the first argument to
// SegmentSymbol, and the else result becomes the second.
return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(ResolveHead(env,globals).crossCons(env.lookupVariable(VbSymbolAtoms.ElseRes).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Takes the first value of StmtCode. If it is a SeqMarker form, its arguments are rebound as
/// RestSymbol; that binding shadows the RestSymbol bound by MatchSecondaryForm.
/// </summary>
public Flowable ResolveHead(Environment env,Globals globals){
Sexp newdecls=env.lookupVariable(VbSymbolAtoms.StmtCode).getHead();
Flowable sframe;
Frame tframe=PairFrame.nil;
bool __CS_CONDVAR_1434;
__CS_CONDVAR_1434=(sframe=MatchPrimaryForm(newdecls,tframe,env,globals))==KStream.theEmptyStream;
if(!__CS_CONDVAR_1434){
env=env.adjoin((Frame)sframe.getHead());
// Splices the statement's own items and then one PretranslatedMarker form wrapping
// SeqOperator(Msg...) into a new SeqMarker form. For example, SeqMarker(s1 s2) with Msg covering
// m1 becomes SeqMarker(s1 s2 PretranslatedMarker(SeqOperator(m1))).
return env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossAppend(env.lookupVariable(VbSymbolAtoms.PretranslatedMarker).apply(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Msg).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
else{
__CS_CONDVAR_1434=(sframe=AddHeadBinding(newdecls,PairFrame.nil,env,globals))==KStream.theEmptyStream;
if(!__CS_CONDVAR_1434){
env=env.adjoin((Frame)sframe.getHead());
// StmtCode is not a SeqMarker form, so it becomes the first item and the wrapped Msg forms the
// second.
return env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.StmtCode).crossCons(env.lookupVariable(VbSymbolAtoms.PretranslatedMarker).apply(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Msg).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
else{
throw new OutOfTheLanguageException((Flowable)VisualBasicTokens.MatchCaseAtom);
}
}
}
public Flowable AddHeadBinding(Sexp expr,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.ElseSymbol,(Flowable)expr));
return cframe;
}
/// <summary>
/// Matches a SeqMarker functor and binds all of its arguments, possibly none, as a RestSymbol
/// segment.
/// </summary>
public Flowable MatchPrimaryForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SeqMarker);
if(exp!=null){
return BindRestRemainder(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable BindRestRemainder(Compound exp,Frame cframe,Environment env,Globals globals){
return BindRestSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// The segment runs from exp to the end of the list. iseg is not used here.
/// </summary>
public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));
return cframe;
}
/// <summary>
/// Matches a SeqOperator functor whose argument list holds exactly one element, which must itself
/// be a SeqOperator form with at least one argument.
/// </summary>
public Flowable MatchSecondaryForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SeqOperator);
if(exp!=null){
return MatchSingleElement(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one element: a non-empty list whose tail is nil.
/// </summary>
public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_2075=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_2075){
return MatchWrappedForm(exp.getCar(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable MatchWrappedForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SeqOperator);
if(exp!=null){
return MatchListElements(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first argument must match MatchHead. The remaining arguments go to MatchSegmentSequence
/// through label 15, with the full list passed as the segment start.
/// </summary>
public Flowable MatchListElements(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_2205=(exp==Compound.nil);
if(!__CS_CONDVAR_2205){
return MatchHead(exp.getCar(),cframe,env,globals).flatmap(
new GenericInternalFunction(this,15,
/* ByValArray */new Object[4]{exp.getCdr(),exp,env,globals}));
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Msg to the run of items from iseg that match MatchItem, and RestSymbol to the first
/// non-matching item and everything after it. For example, with iseg (T1 T2 X) and exp (T2 X): Msg
/// first covers T1; T2 matches, so the end moves and Msg covers T1 T2; X fails, so RestSymbol is
/// (X).
/// </summary>
public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
Flowable nframe=null;
Frame sframe=cframe;
SegmentAtom eseg=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Msg,(Flowable)eseg));
while(!(exp==Compound.nil)){
bool __CS_CONDVAR_2299;
__CS_CONDVAR_2299=(nframe=MatchItem(exp.getCar(),sframe,env,globals))==KStream.theEmptyStream;
if(!__CS_CONDVAR_2299){
exp=exp.getCdr();
// When the item match gives a single frame, the loop continues on it. Otherwise each frame resumes
// the scan through label 14 from the next item, and a new Msg segment is built from iseg.
__CS_CONDVAR_2299=!nframe.isSingletonStream();
if(!__CS_CONDVAR_2299){
sframe=(Frame)nframe.getHead();
}
else{
return nframe.flatmap(
new GenericInternalFunction(this,14,
/* ByValArray */new Object[4]{exp,iseg,env,globals}));
}
}
else{
// The first failing item ends the run. cframe already holds Msg with its end at the last
// successful item.
return BindRemainder(exp,cframe,env,globals);
}
// Moves the Msg end past the item just consumed. The SegmentAtom is shared with the frame, so this
// also updates the binding.
eseg.setEnd(exp);
}
return BindRemainder(exp,cframe,env,globals);
}
public Flowable MatchItem(Sexp exp,Frame cframe,Environment env,Globals globals){
return MatchDefineForm(exp,cframe,env,globals);
}
public Flowable MatchHead(Sexp exp,Frame cframe,Environment env,Globals globals){
return MatchTwoPartForm(exp,cframe,env,globals);
}
/// <summary>
/// Binds every item from exp to the end as RestSymbol. An empty exp gives an empty segment.
/// </summary>
public Flowable BindRemainder(Compound exp,Frame cframe,Environment env,Globals globals){
return BindSegmentAtom(exp,exp,cframe,env,globals);
}
public Flowable BindSegmentAtom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol,(Flowable)new SegmentAtom(exp,Compound.nil)));
return cframe;
}
public Flowable MatchDefineForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.UpgradeTodoOperator);
if(exp!=null){
return ValidatePairForm(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts an argument list of exactly two elements and adds no bindings. The two getCdr steps do
/// not change the returned frame.
/// </summary>
public Flowable ValidatePairForm(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_2738=(exp.Length()==2);
if(!__CS_CONDVAR_2738){
return KStream.theEmptyStream;
}
else{
exp=exp.getCdr();
exp=exp.getCdr();
return cframe;
}
}
/// <summary>
/// Matches an UpgradeTodoOperator form with exactly two arguments and adds no bindings. MatchItem
/// and MatchHead use the same test.
/// </summary>
public Flowable MatchTwoPartForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.UpgradeTodoOperator);
if(exp!=null){
return ValidateTwoElements(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable ValidateTwoElements(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_2824=(exp.Length()==2);
if(!__CS_CONDVAR_2824){
return KStream.theEmptyStream;
}
else{
exp=exp.getCdr();
exp=exp.getCdr();
return cframe;
}
}
/// <summary>
/// Rule 1 pattern. The first argument must be an AndMarker form whose arguments become the
/// Conditions segment. Label 12 then requires exactly one more argument.
/// </summary>
public Flowable EvaluateArgumentsBranch(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
bool __CS_CONDVAR_2866=(exp==Compound.nil);
if(!__CS_CONDVAR_2866){
return MatchFormHead(exp.getCar(),cframe,env,globals).flatmap(
new GenericInternalFunction(this,12,
/* ByValArray */new Object[3]{exp.getCdr(),env,globals}));
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the sole remaining argument to StatementName. Zero or more than one argument fails.
/// </summary>
public Flowable BindSingleElement(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_2919=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_2919){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.StatementName,(Flowable)exp.getCar()));
return cframe;
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches an AndMarker functor and binds its argument list as a segment, which may be empty.
/// </summary>
public Flowable MatchFormHead(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.AndMarker);
if(exp!=null){
return BindFormSegment(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable BindFormSegment(Compound exp,Frame cframe,Environment env,Globals globals){
return BindFormRest(exp,exp,cframe,env,globals);
}
public Flowable BindFormRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Conditions,(Flowable)new SegmentAtom(exp,Compound.nil)));
return cframe;
}
/// <summary>
/// Applies IterSegment to a new rule-2 closure and the Conditions segment, forced to completion.
/// StatementName is not bound in the frame that rule 2 adds, so rule 2's setVariable acts on the
/// binding reachable through this environment. The value of StatementName afterwards is returned.
/// </summary>
public Flowable RunSetupClosure(Environment env,Globals globals){
env.lookupVariable(VbSymbolAtoms.IterSegment).apply(new RuleClosure6(2,env,globals).crossCons(env.lookupVariable(VbSymbolAtoms.Conditions).crossCons(Compound.nil)),null,globals).forceAllSolutions();
return env.lookupVariable(VbSymbolAtoms.StatementName);
}
/// <summary>
/// Rule 2 pattern: exactly one argument, bound to ConditionSymbol in a new frame.
/// </summary>
public Flowable BindArgument(Compound exp,Environment env,Globals globals){
Frame bframe=PairFrame.nil;
bool __CS_CONDVAR_3427=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_3427){
bframe=bframe.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol,(Flowable)exp.getCar()));
return bframe;
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Replaces StatementName with GetTypedStatement applied to the current condition and the previous
/// statement. Repeated over conditions c1 and c2, this gives GetTypedStatement(c2,
/// GetTypedStatement(c1, s)).
/// </summary>
public Flowable SetAccumulator(Environment env,Globals globals){
return env.setVariable(VbSymbolAtoms.StatementName,env.lookupVariable(VbSymbolAtoms.GetTypedStatement).apply(env.lookupVariable(VbSymbolAtoms.ConditionSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil)),null,globals));
}
/// <summary>
/// Rule 0 pattern. The first argument may take either of the two forms in InterleaveMatches, and
/// each frame from it continues through label 10 to the remaining arguments.
/// </summary>
public Flowable ProcessElements(Compound exp,Environment env,Globals globals){
Frame sframe=PairFrame.nil;
bool __CS_CONDVAR_3496=(exp==Compound.nil);
if(!__CS_CONDVAR_3496){
return InterleaveMatches(exp.getCar(),sframe,env,globals).flatmap(
new GenericInternalFunction(this,10,
/* ByValArray */new Object[3]{exp.getCdr(),env,globals}));
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly one remaining argument and hands it to BindCurrentExpression.
/// </summary>
public Flowable ValidateSingleElement(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_3537=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_3537){
return BindCurrentExpression(exp.getCar(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the statement to StatementName. The frame is then passed through label 9, which checks the
/// statement for Sch1 and Sch2 matches.
/// </summary>
public Flowable BindCurrentExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
Flowable fframe=null;
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.StatementName,(Flowable)exp));
fframe=cframe;
return fframe.flatmap(
new GenericInternalFunction(this,9,
/* ByValArray */new Object[3]{exp,env,globals}));
}
/// <summary>
/// Negation as failure: the Sch2 search, driven by EnvironmentMatcher, must produce no results. The
/// frame is returned unchanged only when that search is empty. Any match rejects the candidate.
/// </summary>
public Flowable MatchArguments(Sexp exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_3726=(new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure6.EnvironmentMatcher(env),null),exp,cframe,env,globals).flatmap(
new SchMatcherInternalFunction(VbSymbolAtoms.Sch2,new SchMatcherFuncList(new RuleClosure6.EnvironmentMatcher(env),null),exp,env))==KStream.theEmptyStream);
if(!__CS_CONDVAR_3726){
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Searches the expression with MatchSchArgs using BindingMatcher, which ties each Sch1 occurrence
/// to the Ref already bound in cframe.
/// </summary>
public Flowable MatchWithSchArgs(Sexp exp,Frame cframe,Environment env,Globals globals){
return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure6.BindingMatcher(env),null),exp,cframe,env,globals).flatmap(
new SchMatcherInternalFunction(VbSymbolAtoms.Sch1,new SchMatcherFuncList(new RuleClosure6.BindingMatcher(env),null),exp,env));
}
/// <summary>
/// Merges two alternatives for the first argument. First is an IsTypeMarker form, which gives Ref
/// and AType directly. Second, computed lazily through label 7, is an EqualsEqualsMarker form from
/// which AType is derived.
/// </summary>
public Flowable InterleaveMatches(Sexp exp,Frame cframe,Environment env,Globals globals){
Frame sframe=cframe;
Flowable fframe=null;
fframe=MatchArgumentForm(exp,cframe,env,globals);
return fframe.interleave(
new GenericPromise(this,7,
/* ByValArray */new Object[4]{exp,sframe,env,globals}));
}
public Flowable DispatchMatch(Sexp exp,Frame cframe,Environment env,Globals globals){
return ScheduleMatch(exp,cframe,env,globals);
}
/// <summary>
/// Every frame from the EqualsEqualsMarker pattern goes through label 6 to derive AType.
/// </summary>
public Flowable ScheduleMatch(Sexp exp,Frame cframe,Environment env,Globals globals){
Flowable fframe=null;
fframe=MatchHeadForm(exp,cframe,env,globals);
return fframe.flatmap(
new GenericInternalFunction(this,6,
/* ByValArray */new Object[3]{exp,env,globals}));
}
public Flowable ApplyFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
return ApplyAdjoinedFrame(cframe,env,globals);
}
/// <summary>
/// Applies CompleteNameToTypeDot to the bound TypeName. Each result is bound as AType in a copy of
/// the frame through label 5.
/// </summary>
public Flowable ApplyAdjoinedFrame(Frame cframe,Environment env,Globals globals){
env=env.adjoin(cframe);
return env.lookupVariable(VbSymbolAtoms.CompleteNameToTypeDot).apply(env.lookupVariable(VbSymbolAtoms.TypeName).crossCons(Compound.nil),null,globals).flatmap(
new GenericInternalFunction(this,5,
/* ByValArray */new Object[3]{cframe,env,globals}));
}
public Flowable BindResult(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.AType,(Flowable)exp));
return cframe;
}
/// <summary>
/// Matches an EqualsEqualsMarker functor and checks its arguments in MatchRestForm.
/// </summary>
public Flowable MatchHeadForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.EqualsEqualsMarker);
if(exp!=null){
return MatchRestForm(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first argument must be a CallMarker form. Each frame from it passes to label 4, which
/// requires exactly one more argument for TypeName.
/// </summary>
public Flowable MatchRestForm(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_4028=(exp==Compound.nil);
if(!__CS_CONDVAR_4028){
return MatchWfeForm(exp.getCar(),cframe,env,globals).flatmap(
new GenericInternalFunction(this,4,
/* ByValArray */new Object[3]{exp.getCdr(),env,globals}));
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The sole remaining argument is bound to TypeName and kept only if IsString accepts it.
/// </summary>
public Flowable MatchSingleFunctor(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_4069=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_4069){
return ResolveMatchResult(BindMatchTerm(exp.getCar(),cframe,env,globals),env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Runs a test on the candidate frame. An empty answer rejects the frame. A single FALSE answer
/// rejects it, and any other single answer keeps it. With several answers, label 3 filters each
/// one.
/// </summary>
public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals){
Flowable ansstrm=null;
bool __CS_CONDVAR_4133=!(matchresult==KStream.theEmptyStream);
if(!__CS_CONDVAR_4133){
return KStream.theEmptyStream;
}
else{
ansstrm=null;
ansstrm=ApplyMatchProcedure(env.adjoin((Frame)matchresult),globals);
__CS_CONDVAR_4133=!(ansstrm==KStream.theEmptyStream);
if(!__CS_CONDVAR_4133){
ansstrm=KStream.theEmptyStream;
}
else{
__CS_CONDVAR_4133=!ansstrm.isSingletonStream();
if(!__CS_CONDVAR_4133){
__CS_CONDVAR_4133=(ansstrm==Globals.FALSE);
if(!__CS_CONDVAR_4133){
ansstrm=matchresult;
}
else{
ansstrm=KStream.theEmptyStream;
}
}
else{
ansstrm=ansstrm.flatmap(
new GenericInternalFunction(this,3,
/* ByValArray */new Object[1]{matchresult}));
}
}
return ansstrm;
}
}
/// <summary>
/// Tests whether the bound TypeName satisfies IsString.
/// </summary>
public Flowable ApplyMatchProcedure(Environment env,Globals globals){
return env.lookupVariable(VbSymbolAtoms.IsString).apply(env.lookupVariable(VbSymbolAtoms.TypeName).crossCons(Compound.nil),null,globals);
}
public Flowable BindMatchTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.TypeName,(Flowable)exp));
return cframe;
}
/// <summary>
/// Matches a CallMarker functor. Its first argument names a type and its remaining argument is a
/// parameter list.
/// </summary>
public Flowable MatchWfeForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.CallMarker);
if(exp!=null){
return MatchChainedForms(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the first argument to TypeNameRef and keeps it only if it refers to VbaTypeNameAtom. The
/// rest goes to label 2.
/// </summary>
public Flowable MatchChainedForms(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_4504=(exp==Compound.nil);
if(!__CS_CONDVAR_4504){
return ResolveChainMatch(BindLeadingTerm(exp.getCar(),cframe,env,globals),env,globals).flatmap(
new GenericInternalFunction(this,2,
/* ByValArray */new Object[3]{exp.getCdr(),env,globals}));
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one element remains, and it must be a ParamListMarker form.
/// </summary>
public Flowable MatchOptionalElement(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_4545=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_4545){
return MatchWfeFunctor(exp.getCar(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches a ParamListMarker functor that has exactly one argument.
/// </summary>
public Flowable MatchWfeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.ParamListMarker);
if(exp!=null){
return MatchFormTail(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable MatchFormTail(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_4627=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!__CS_CONDVAR_4627){
return ResolveTailMatch(BindNegatedTerm(exp.getCar(),cframe,env,globals),env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same filtering as ResolveMatchResult, using NegatedCheck as the test and label 1 for several
/// answers.
/// </summary>
public Flowable ResolveTailMatch(Flowable matchresult,Environment env,Globals globals){
Flowable ansstrm=null;
bool __CS_CONDVAR_4691=!(matchresult==KStream.theEmptyStream);
if(!__CS_CONDVAR_4691){
return KStream.theEmptyStream;
}
else{
ansstrm=null;
ansstrm=NegatedCheck(env.adjoin((Frame)matchresult),globals);
__CS_CONDVAR_4691=!(ansstrm==KStream.theEmptyStream);
if(!__CS_CONDVAR_4691){
ansstrm=KStream.theEmptyStream;
}
else{
__CS_CONDVAR_4691=!ansstrm.isSingletonStream();
if(!__CS_CONDVAR_4691){
__CS_CONDVAR_4691=(ansstrm==Globals.FALSE);
if(!__CS_CONDVAR_4691){
ansstrm=matchresult;
}
else{
ansstrm=KStream.theEmptyStream;
}
}
else{
ansstrm=ansstrm.flatmap(
new GenericInternalFunction(this,1,
/* ByValArray */new Object[1]{matchresult}));
}
}
return ansstrm;
}
}
/// <summary>
/// Inverts IsLiteral on Ref: it returns FALSE when the first IsLiteral answer is non-false and TRUE
/// otherwise. So only non-literal parameters pass.
/// </summary>
public Flowable NegatedCheck(Environment env,Globals globals){
bool __CS_CONDVAR_4714=(env.lookupVariable(VbSymbolAtoms.IsLiteral).apply(env.lookupVariable(VbSymbolAtoms.Ref).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE);
Flowable __CS_CONDVAR_4715;
if(!__CS_CONDVAR_4714){
Flowable __CS_BVAR_1;
__CS_CONDVAR_4715=__CS_BVAR_1=Globals.FALSE;
}
else{
Flowable __CS_BVAR_1;
__CS_CONDVAR_4715=__CS_BVAR_1=Globals.TRUE;
}
return __CS_CONDVAR_4715;
}
public Flowable BindNegatedTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Ref,(Flowable)exp));
return cframe;
}
/// <summary>
/// Same filtering as ResolveMatchResult, using CheckMatchEnvironment as the test and label 0 for
/// several answers.
/// </summary>
public Flowable ResolveChainMatch(Flowable matchresult,Environment env,Globals globals){
Flowable ansstrm=null;
bool __CS_CONDVAR_4831=!(matchresult==KStream.theEmptyStream);
if(!__CS_CONDVAR_4831){
return KStream.theEmptyStream;
}
else{
ansstrm=null;
ansstrm=CheckMatchEnvironment(env.adjoin((Frame)matchresult),globals);
__CS_CONDVAR_4831=!(ansstrm==KStream.theEmptyStream);
if(!__CS_CONDVAR_4831){
ansstrm=KStream.theEmptyStream;
}
else{
__CS_CONDVAR_4831=!ansstrm.isSingletonStream();
if(!__CS_CONDVAR_4831){
__CS_CONDVAR_4831=(ansstrm==Globals.FALSE);
if(!__CS_CONDVAR_4831){
ansstrm=matchresult;
}
else{
ansstrm=KStream.theEmptyStream;
}
}
else{
ansstrm=ansstrm.flatmap(
new GenericInternalFunction(this,0,
/* ByValArray */new Object[1]{matchresult}));
}
}
return ansstrm;
}
}
/// <summary>
/// Asks IsRefTo whether TypeNameRef refers to VisualBasicTokens.VbaTypeNameAtom.
/// </summary>
public Flowable CheckMatchEnvironment(Environment env,Globals globals){
return env.lookupVariable(VbSymbolAtoms.IsRefTo).apply(env.lookupVariable(VbSymbolAtoms.TypeNameRef).crossCons(((Sexp)VisualBasicTokens.VbaTypeNameAtom).crossCons(Compound.nil)),null,globals);
}
public Flowable BindLeadingTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.TypeNameRef,(Flowable)exp));
return cframe;
}
/// <summary>
/// Matches an IsTypeMarker form and binds its two arguments.
/// </summary>
public Flowable MatchArgumentForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.IsTypeMarker);
if(exp!=null){
return BindTwoFormArguments(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly two arguments: the first becomes Ref and the second AType. Any other count fails.
/// </summary>
public Flowable BindTwoFormArguments(Compound exp,Frame cframe,Environment env,Globals globals){
bool __CS_CONDVAR_5192=(exp.Length()==2);
if(!__CS_CONDVAR_5192){
return KStream.theEmptyStream;
}
else{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Ref,(Flowable)exp.getCar()));
exp=exp.getCdr();
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.AType,(Flowable)exp.getCar()));
exp=exp.getCdr();
return cframe;
}
}
/// <summary>
/// Rule-0 body. IsARealProperty is applied to the complete name that the SymbolTable gives for Ref.
/// A FALSE answer leads to DefineClosureBindings; any other answer returns the statement unchanged.
/// </summary>
public Flowable EvaluateClause(Environment env,Globals globals){
bool __CS_CONDVAR_5279=(env.lookupVariable(VbSymbolAtoms.IsARealProperty).apply(MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteName,env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Ref).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE);
Flowable __CS_CONDVAR_5280;
if(!__CS_CONDVAR_5279){
Flowable __CS_BVAR_1;
__CS_CONDVAR_5280=__CS_BVAR_1=Globals.FALSE;
}
else{
Flowable __CS_BVAR_1;
__CS_CONDVAR_5280=__CS_BVAR_1=Globals.TRUE;
}
// Inverts the flag a second time: the true branch is taken when the property test answered FALSE.
bool __CS_CONDVAR_5281=__CS_CONDVAR_5280.getHead()==Globals.FALSE;
if(!__CS_CONDVAR_5281){
return DefineClosureBindings(env,globals);
}
else{
return env.lookupVariable(VbSymbolAtoms.StatementName);
}
}
/// <summary>
/// Builds a typed local declaration and a rewritten statement in steps. Each step is forced with
/// forceAllSolutions so that later lookups see the variables defined before it.
/// </summary>
public Flowable DefineClosureBindings(Environment env,Globals globals){
((Sexp)env.defineVariable(VbSymbolAtoms.NewName,env.lookupVariable(VbSymbolAtoms.StringAppend).apply(env.lookupVariable(VbSymbolAtoms.GetRightSide).apply(MUtils.the_sexecuting(VbSymbolAtoms.GetCompleteNameSafe,env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.Ref).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(((Sexp)VisualBasicTokens.TypedAtom).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
(env.lookupVariable(VbSymbolAtoms.IsEqual).apply(env.lookupVariable(VbSymbolAtoms.NewName).crossCons(((Sexp)VisualBasicTokens.UnresolvedTypedAtom).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE?(Flowable)Globals.TRUE:env.setVariable(VbSymbolAtoms.NewName,(Flowable)VisualBasicTokens.VarKeywordAtom)).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolAtoms.NewVarName,env.lookupVariable(VbSymbolAtoms.GetNewVarName).apply(env.lookupVariable(VbSymbolAtoms.NewName).crossCons(env.lookupVariable(VbSymbolAtoms.AType).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolAtoms.NewVarDecl,env.lookupVariable(VbSymbolAtoms.DimMarker).apply(env.lookupVariable(VbSymbolAtoms.AType).crossCons(env.lookupVariable(VbSymbolAtoms.NewVarName).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
// Sets the declaration's initial value to Ref wrapped by ForceType for AType, marked as
// pretranslated together with AType.
MUtils.the_sexecuting(VbSymbolAtoms.SetInitializationValue,env.lookupVariable(VbSymbolAtoms.NewVarDecl)).apply(env.lookupVariable(VbSymbolAtoms.PretranslatedExpMarker).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.AType).crossCons(env.lookupVariable(VbSymbolAtoms.Ref).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(VbSymbolAtoms.AType).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).forceAllSolutions();
// Returns a SeqMarker sequence whose first item declares the new variable. The second item applies
// CaretOperator to the Sch1 value and an IdMarker form of the new variable's name.
return env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.DimListMarker).apply(env.lookupVariable(VbSymbolAtoms.NewVarDecl).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbSymbolAtoms.CaretOperator).apply(env.lookupVariable(VbSymbolAtoms.Sch1).crossCons(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.NewVarName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Matcher for the Sch2 search. It finds EqualsMarker or SetMarker forms whose target equals Ref
/// and whose value's type does not inherit AType.
/// </summary>
[Serializable()]
public class EnvironmentMatcher:SchMatcherFunc{
private Environment env=null;
public EnvironmentMatcher(Environment e){
env=e;
}
/// <summary>
/// Tries the EqualsMarker shape first. The SetMarker shape is reached lazily through label 2 and
/// starts from the same saved frame.
/// </summary>
public Flowable MatchFormInterleaved(Sexp exp,Frame cframe,Environment env,Globals globals){
Frame sframe=cframe;
Flowable fframe=null;
fframe=MatchDefinitionForm(exp,cframe,env,globals);
return fframe.interleave(
new GenericPromise(this,2,
/* ByValArray */new Object[4]{exp,sframe,env,globals}));
}
public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
return MatchFunctorForm(exp,cframe,env,globals);
}
public Flowable MatchFunctorForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.SetMarker);
if(exp!=null){
return MatchArgsTail(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// If Ref is already bound, the first argument must equal it; otherwise the first argument binds
/// Ref. Exactly one further argument must follow, and it becomes ExprSymbol.
/// </summary>
public Flowable MatchArgsTail(Compound exp,Frame cframe,Environment env,Globals globals){
bool unbound=cframe.getValue(VbSymbolAtoms.Ref)==null;
if(!unbound){
if(!cframe.getBinding(VbSymbolAtoms.Ref).firstValue().equalp(exp.getCar())){
return KStream.theEmptyStream;
}
exp=exp.getCdr();
}
else{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Ref,(Flowable)exp.getCar()));
exp=exp.getCdr();
}
bool notsingle=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!notsingle){
return ResolveExpressionMatch(BindExpressionTerm(exp.getCar(),cframe,env,globals),env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rejects the frame when the test is empty or a single FALSE answer. Several answers are filtered
/// through label 1, and any other single answer keeps the frame.
/// </summary>
public Flowable ResolveExpressionMatch(Flowable matchresult,Environment env,Globals globals){
Flowable ansstrm=null;
if(matchresult==KStream.theEmptyStream){
return KStream.theEmptyStream;
}
ansstrm=CheckNotFalse(env.adjoin((Frame)matchresult),globals);
if(ansstrm==KStream.theEmptyStream){
ansstrm=KStream.theEmptyStream;
}
else if(!ansstrm.isSingletonStream()){
ansstrm=ansstrm.flatmap(
new GenericInternalFunction(this,1,
/* ByValArray */new Object[1]{matchresult}));
}
else if(ansstrm==Globals.FALSE){
ansstrm=KStream.theEmptyStream;
}
else{
ansstrm=matchresult;
}
return ansstrm;
}
/// <summary>
/// Returns FALSE when TypeInherits says the expression's symbol-table type inherits AType, and TRUE
/// otherwise. So only assignments of a non-inheriting type match.
/// </summary>
public Flowable CheckNotFalse(Environment env,Globals globals){
if(env.lookupVariable(VbSymbolAtoms.TypeInherits).apply(MUtils.the_sexecuting(VbSymbolAtoms.GetType,env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbSymbolAtoms.AType).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE){
return Globals.FALSE;
}
return Globals.TRUE;
}
public Flowable BindExpressionTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.ExprSymbol,(Flowable)exp));
return cframe;
}
public Flowable MatchDefinitionForm(Sexp exp,Frame cframe,Environment env,Globals globals){
exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolAtoms.EqualsMarker);
if(exp!=null){
return MatchDefinitionArgs(((Compound)exp).getCdr(),cframe,env,globals);
}
else{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same Ref and ExprSymbol binding as MatchArgsTail, here applied to the arguments of an
/// EqualsMarker form.
/// </summary>
public Flowable MatchDefinitionArgs(Compound exp,Frame cframe,Environment env,Globals globals){
bool unbound=cframe.getValue(VbSymbolAtoms.Ref)==null;
if(!unbound){
if(!cframe.getBinding(VbSymbolAtoms.Ref).firstValue().equalp(exp.getCar())){
return KStream.theEmptyStream;
}
exp=exp.getCdr();
}
else{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Ref,(Flowable)exp.getCar()));
exp=exp.getCdr();
}
bool notsingle=(exp==Compound.nil ||!(exp.getCdr()==Compound.nil));
if(!notsingle){
return ResolveDefinitionMatch(BindDefinitionTerm(exp.getCar(),cframe,env,globals),env,globals);
}
else{
return KStream.theEmptyStream;
}
}
public Flowable ResolveDefinitionMatch(Flowable matchresult,Environment env,Globals globals){
Flowable ansstrm=null;
if(matchresult==KStream.theEmptyStream){
return KStream.theEmptyStream;
}
ansstrm=CheckDefinitionEnvironment(env.adjoin((Frame)matchresult),globals);
if(ansstrm==KStream.theEmptyStream){
ansstrm=KStream.theEmptyStream;
}
else if(!ansstrm.isSingletonStream()){
ansstrm=ansstrm.flatmap(
new GenericInternalFunction(this,0,
/* ByValArray */new Object[1]{matchresult}));
}
else if(ansstrm==Globals.FALSE){
ansstrm=KStream.theEmptyStream;
}
else{
ansstrm=matchresult;
}
return ansstrm;
}
/// <summary>
/// Same type test as CheckNotFalse: FALSE when the expression's type inherits AType.
/// </summary>
public Flowable CheckDefinitionEnvironment(Environment env,Globals globals){
if(env.lookupVariable(VbSymbolAtoms.TypeInherits).apply(MUtils.the_sexecuting(VbSymbolAtoms.GetType,env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.ExprSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(VbSymbolAtoms.AType).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE){
return Globals.FALSE;
}
return Globals.TRUE;
}
public Flowable BindDefinitionTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.ExprSymbol,(Flowable)exp));
return cframe;
}
/// <summary>
/// Label 2 continues to the SetMarker alternative. Labels 1 and 0 drop a FALSE answer and otherwise
/// yield the saved frame.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg){
Flowable rr=null;
switch(label){
case 2:
rr=MatchExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
case 1:
if(arg==Globals.FALSE){
return KStream.theEmptyStream;
}
rr=(Flowable)state[0];
break;
case 0:
if(arg==Globals.FALSE){
return KStream.theEmptyStream;
}
rr=(Flowable)state[0];
break;
}
return rr;
}
/// <summary>
/// Entry point used by MatchSchArgs for each candidate subexpression.
/// </summary>
public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals){
return MatchFormInterleaved(exp,cframe,env,globals);
}
}
/// <summary>
/// Matcher for the Sch1 search. It ties every visited subexpression to a single Ref value.
/// </summary>
[Serializable()]
public class BindingMatcher:SchMatcherFunc{
private Environment env=null;
public BindingMatcher(Environment e){
env=e;
}
/// <summary>
/// The first call binds Ref to exp. Later calls succeed only when exp is equalp to the bound value;
/// otherwise they return the empty stream.
/// </summary>
public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals){
if(cframe.getValue(VbSymbolAtoms.Ref)!=null){
if(!cframe.getBinding(VbSymbolAtoms.Ref).firstValue().equalp(exp)){
return KStream.theEmptyStream;
}
}
else{
cframe=cframe.addBinding(new Binding(VbSymbolAtoms.Ref,(Flowable)exp));
}
return cframe;
}
}
}
}
