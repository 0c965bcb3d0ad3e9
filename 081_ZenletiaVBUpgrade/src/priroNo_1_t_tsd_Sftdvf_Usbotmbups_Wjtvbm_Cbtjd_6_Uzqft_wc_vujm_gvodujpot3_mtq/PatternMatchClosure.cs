/*
 * Implements a built-in closure whose apply picks one of four argument matchers by closureid and
 * turns a successful match into a frame of bindings adjoined to the closure's environment.
 * Matchers return KStream.theEmptyStream on failure, and on success a frame or a lazy stream of
 * frames. Multi-step matches pass their continuations to GenericInternalFunction or GenericPromise
 * objects, which re-enter call with a numeric label. Ids 0 and 2 then write an entry through the
 * environment's PutHash function, while ids 1 and 3 return nil.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq{
[System.Serializable]
public class PatternMatchClosure:ClosureAtom{
/// <summary>
/// Succeeds only for a one-element list (non-nil with a nil tail) and binds MethodName to that
/// element in a fresh frame; closure id 3 then ignores the binding and returns nil.
/// </summary>
public Flowable MatchSingle(Compound exp,Environment env,Globals globals){
Frame iframe=PairFrame.nil;
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
{
iframe=iframe.addBinding(new Binding(SymbolNames.MethodName,(Flowable)exp.car));
return iframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchEmpty(Environment env,Globals globals){
return Compound.nil;
}
/// <summary>
/// First step for id 2: the first argument must be a string accepted by MatchString, which may
/// yield several frames. Label 5 passes each of those frames to MatchHead together with the
/// remaining arguments.
/// </summary>
public Flowable MatchList(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil))
{
Flowable firstpassresult=MatchString(exp.car,cframe,env,globals);
return firstpassresult.flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly one remaining argument and binds it as Key on top of the frame from the string
/// match. The frame is kept only if the StringPredicate check in ContinueMatch accepts it.
/// </summary>
public Flowable MatchHead(Compound exp,Frame cframe,Environment env,Globals globals){
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
{
return ContinueMatch(BindFrame(exp.car,cframe,env,globals),env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Evaluates StringPredicate with the frame adjoined to env. A non-singleton result is flattened
/// through label 4, which keeps matchresult for each non-FALSE answer and drops FALSE ones. A
/// singleton result keeps matchresult unless it is Globals.FALSE.
/// </summary>
public Flowable ContinueMatch(Flowable matchresult,Environment env,Globals globals){
if(matchresult==KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
Flowable pass2result=null;
pass2result=BuildTail(env.adjoin((Frame)matchresult),globals);
if(pass2result==KStream.theEmptyStream)
{
pass2result=KStream.theEmptyStream;
}
else
{
if(!pass2result.isSingletonStream())
{
pass2result=pass2result.flatmap(new GenericInternalFunction(this,4,matchresult));
}
else
{
if(pass2result!=Globals.FALSE)
{
pass2result=matchresult;
}
else
{
pass2result=KStream.theEmptyStream;
}
}
}
return pass2result;
}
public Flowable BuildTail(Environment env,Globals globals){
return env.lookupVariable(SymbolNames.StringPredicate).apply(env.lookupVariable(SymbolNames.Key).crossCons(Compound.nil),null,globals);
}
public Flowable BindFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(SymbolNames.Key,(Flowable)exp));
return cframe;
}
public Flowable MatchString(Sexp exp,Frame cframe,Environment env,Globals globals){
if(exp is StringAtom)
{
return MatchCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The character list must start with the CharUnderscore atom. That character is dropped, and the
/// segment start is fixed at the next one.
/// </summary>
public Flowable MatchCharList(Compound exp,Frame cframe,Environment env,Globals globals){
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharUnderscore)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Scans for the first position where MatchLiterals succeeds. The SegmentAtom bound as LvName runs
/// from iseg to the scan position, and because the frame holds this same object, setEnd widens it
/// after binding. Example: for a, b, the fourteen literal atoms, then x, positions a and b fail and
/// the third matches; LvName then covers a and b, and Idx covers x.
/// </summary>
public Flowable MatchSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
Frame ibase=cframe;
Flowable pass2result=null;
SegmentAtom iseg1=new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(SymbolNames.LvName,(Flowable)iseg1));
while(exp!=Compound.nil)
{
if((pass2result=MatchLiterals(exp,cframe,env,globals))!=KStream.theEmptyStream)
{
// The first match is returned at once. The label 3 promise resumes the scan one step further from
// the original frame ibase, so later occurrences arrive lazily as longer-segment solutions.
return pass2result.interleave(new GenericPromise(this,3,exp,iseg,ibase,env,globals));
}
exp=exp.cdr;
iseg1.setEnd(exp);
}
// Reached only with exp nil, where MatchLiterals always fails, so a list without the literal run
// yields the empty stream.
return MatchLiterals(exp,cframe,env,globals);
}
/// <summary>
/// Compares fourteen characters, in order, with CharUnderscore, CharAtomC, CharAtomO, CharAtomL,
/// CharAtomU, CharAtomM, CharAtomN, CharAtomH, CharAtomE, CharAtomA, CharAtomD, CharAtomE,
/// CharAtomR and CharUnderscore using equalp; a list that ends early or any mismatch fails.
/// </summary>
public Flowable MatchLiterals(Compound exp,Frame cframe,Environment env,Globals globals){
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharUnderscore)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomC)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomO)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomL)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomU)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomM)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomN)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomH)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomE)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomA)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomD)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomE)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharAtomR)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if(!(exp==Compound.nil||!exp.car.equalp(VbUpgradeAtoms.CharUnderscore)))
{
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return BindSegment(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds Idx to a SegmentAtom that runs from the first character after the literal run to the end
/// of the list; iseg is not used.
/// </summary>
public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
return cframe=cframe.addBinding(new Binding(SymbolNames.Idx,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// Runs with LvName, Idx and Key bound. Keys is defined as Segment of EPair of the String of the
/// Idx characters and Key, and ListViewName as the String of the LvName characters; each define is
/// forced before the lookups below.
/// </summary>
public Flowable ResolveBindings(Environment env,Globals globals){
((Sexp)env.defineVariable(SymbolNames.Keys,env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.EPair).apply(env.lookupVariable(SymbolNames.String).apply(env.lookupVariable(SymbolNames.Idx).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolNames.Key).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolNames.ListViewName,env.lookupVariable(SymbolNames.String).apply(env.lookupVariable(SymbolNames.LvName).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
Flowable joinresult;
// joinresult is TRUE only when GetHash already holds an entry for ListViewName and ListViewKey.
// ListViewKey comes from the closure's environment, since no matcher binds it.
if((env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.GetHash).apply(env.lookupVariable(SymbolNames.ListViewName).crossCons(env.lookupVariable(SymbolNames.ListViewKey).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals)).getHead()!=Globals.FALSE)
{
joinresult=Globals.FALSE;
}
else
{
joinresult=Globals.TRUE;
}
// An existing entry is merged with the new Keys via AppendSegment before PutHash stores Keys back
// under the same two keys.
if(joinresult.getHead()!=Globals.FALSE)
{
((Sexp)env.setVariable(SymbolNames.Keys,env.lookupVariable(SymbolNames.AppendSegment).apply(env.lookupVariable(SymbolNames.GetHash).apply(env.lookupVariable(SymbolNames.ListViewName).crossCons(env.lookupVariable(SymbolNames.ListViewKey).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolNames.Keys).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
}
return env.lookupVariable(SymbolNames.PutHash).apply(env.lookupVariable(SymbolNames.ListViewName).crossCons(env.lookupVariable(SymbolNames.ListViewKey).crossCons(env.lookupVariable(SymbolNames.Keys).crossCons(Compound.nil))),null,globals);
}
/// <summary>
/// Accepts exactly two arguments, binding LvName to the first and Key to the second; closure id 1
/// then returns nil.
/// </summary>
public Flowable MatchPair(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
if(exp.Length()==2)
{
cframe=cframe.addBinding(new Binding(SymbolNames.LvName,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolNames.Key,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchNil(Environment env,Globals globals){
return Compound.nil;
}
/// <summary>
/// Id 0 chain: the first argument is bound as CtrlName and must pass StringPredicate in
/// ContinueSequence. Label 1 then sends each surviving frame to BindVariable together with the
/// remaining arguments.
/// </summary>
public Flowable MatchSequence(Compound exp,Environment env,Globals globals){
Frame cframe=PairFrame.nil;
if(!(exp==Compound.nil))
{
Flowable firstpassresult=ContinueSequence(BindAtom(exp.car,cframe,env,globals),env,globals);
return firstpassresult.flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly one remaining argument and binds it as ZVar, extending the frame that label 1
/// hands in.
/// </summary>
public Flowable BindVariable(Compound exp,Frame cframe,Environment env,Globals globals){
if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
{
cframe=cframe.addBinding(new Binding(SymbolNames.ZVar,(Flowable)exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Filters the same way as ContinueMatch, but applies StringPredicate to CtrlName and uses label 0
/// for the per-answer check.
/// </summary>
public Flowable ContinueSequence(Flowable matchresult,Environment env,Globals globals){
if(matchresult==KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
Flowable pass2result=null;
pass2result=BuildSequenceTail(env.adjoin((Frame)matchresult),globals);
if(pass2result==KStream.theEmptyStream)
{
pass2result=KStream.theEmptyStream;
}
else
{
if(!pass2result.isSingletonStream())
{
pass2result=pass2result.flatmap(new GenericInternalFunction(this,0,matchresult));
}
else
{
if(pass2result!=Globals.FALSE)
{
pass2result=matchresult;
}
else
{
pass2result=KStream.theEmptyStream;
}
}
}
return pass2result;
}
public Flowable BuildSequenceTail(Environment env,Globals globals){
return env.lookupVariable(SymbolNames.StringPredicate).apply(env.lookupVariable(SymbolNames.CtrlName).crossCons(Compound.nil),null,globals);
}
public Flowable BindAtom(Sexp exp,Frame cframe,Environment env,Globals globals){
cframe=cframe.addBinding(new Binding(SymbolNames.CtrlName,(Flowable)exp));
return cframe;
}
/// <summary>
/// Stores ZVar through PutHash under CtrlName and ImageListUsed; ImageListUsed must already be
/// defined in the environment.
/// </summary>
public Flowable BuildResult(Environment env,Globals globals){
return env.lookupVariable(SymbolNames.PutHash).apply(env.lookupVariable(SymbolNames.CtrlName).crossCons(env.lookupVariable(SymbolNames.ImageListUsed).crossCons(env.lookupVariable(SymbolNames.ZVar).crossCons(Compound.nil))),null,globals);
}
/// <summary>
/// Dispatches continuations for the stream objects created above. The label selects the step, and
/// state holds the values captured at creation, in constructor order.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg){
Flowable returnval=null;
switch(label){
 case 6:{
// Labels 6 and 2 adjoin each solution's frame to the closure's own env through the static
// InternalFunction.addjoinresult, so each solution is resolved in its own environment.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
returnval=ResolveBindings(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}
 case 5:{
returnval=MatchHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
 case 4:{
// arg is one StringPredicate answer: FALSE drops the solution, and any other value keeps the frame
// held in state[0].
if(arg!=Globals.FALSE)
{
returnval=(Flowable)state[0];
}
else
{
return KStream.theEmptyStream;
}
break;
}
 case 3:{
returnval=MatchSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
}
 case 2:{
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
returnval=BuildResult(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}
 case 1:{
returnval=BindVariable((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
 case 0:{
if(arg!=Globals.FALSE)
{
returnval=(Flowable)state[0];
}
else
{
return KStream.theEmptyStream;
}
break;
}
}return returnval;
}
/// <summary>
/// Selects the matcher that apply runs; a value outside 0 to 3 leaves matchresult null, and apply
/// returns null.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is not stored; only the environment reaches the base class.
/// </summary>
public PatternMatchClosure(int cid,Environment env,Globals globals):base(env){
closureid = cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals){
Flowable result=null;
Flowable matchresult=null;
switch(closureid){
 case 3:{
matchresult=MatchSingle(args,env,globals);
if(matchresult!=KStream.theEmptyStream)
{
result=MatchEmpty(env.adjoin((Frame)matchresult.getHead()),globals);
}
break;
}
 case 2:{
matchresult=MatchList(args,env,globals);
if(matchresult!=KStream.theEmptyStream)
{
// Without CallXOperator, only the head frame of the match is used, so longer-segment alternatives
// are ignored; with CallXOperator, label 6 resolves every solution.
if(exp!=SymbolNames.CallXOperator)
{
result=ResolveBindings(env.adjoin((Frame)matchresult.getHead()),globals);
}
else
{
result=matchresult.flatmap(new GenericInternalFunction(this,6,globals));
}
}
break;
}
 case 1:{
matchresult=MatchPair(args,env,globals);
if(matchresult!=KStream.theEmptyStream)
{
result=MatchNil(env.adjoin((Frame)matchresult.getHead()),globals);
}
break;
}
 case 0:{
matchresult=MatchSequence(args,env,globals);
if(matchresult!=KStream.theEmptyStream)
{
if(exp!=SymbolNames.CallXOperator)
{
result=BuildResult(env.adjoin((Frame)matchresult.getHead()),globals);
}
else
{
result=matchresult.flatmap(new GenericInternalFunction(this,2,globals));
}
}
break;
}
}
// On failure, CallXOperator gets the empty stream, a symbol exp is returned unchanged, and any
// other exp throws OutOfTheLanguageException.
if(matchresult==KStream.theEmptyStream)
{
if(exp==SymbolNames.CallXOperator)
{
return KStream.theEmptyStream;
}
else
{
if(exp is SymbolAtom)
{
return exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}
/// <summary>
/// A copy keeps closureid but binds the given environment; the null globals argument is not used by
/// the constructor.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new PatternMatchClosure(closureid,env,null);
}
}
}
