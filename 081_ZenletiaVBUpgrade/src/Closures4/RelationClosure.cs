/*
 * Runs four relation bodies that share one class and are told apart by closureid. apply first
 * binds the argument list into a fresh frame, then either runs the matching body at once or, when
 * exp is ScopeSymbols.m160996, flatmaps the frame stream through a GenericInternalFunction so that
 * call runs the same body for each frame. Each body reads its operands from the environment
 * adjoined with that frame, so the names bound by the segment methods (m160990, plus z1160967 for
 * id 2) are the ones the bodies look up. When binding yields the empty stream, apply falls back to
 * an empty stream, the symbol itself or an exception.
 */
#pragma warning disable 109
using System;

using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.VBUpgrade.Closures4 {
[Serializable]
public class RelationClosure:ClosureAtom    {
/// <summary>
/// Binds the whole argument list as a segment under m160990 in a new empty frame; for args (a b c)
/// the frame holds m160990 bound to a segment over (a b c).
/// </summary>
public Flowable StartSegment(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
return AddSegmentBinding(exp, exp, cframe, env, globals);
}
public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, new SegmentAtom(exp, (Compound) Compound.nil)));
}
public Flowable ConsAppendResult(Environment env, Globals globals)
{
// Applies z1161019 to an argument list built by consing the value of z1160963 onto the elements of
// the m160990 segment, spread in via crossAppend onto nil.
return env.lookupVariable(ScopeSymbols.z1161019).apply(env.lookupVariable(ScopeSymbols.z1160963).crossCons(env.lookupVariable(ScopeSymbols.m160990).crossAppend((Compound) Compound.nil)), (Compound) null, globals);
}
public Flowable BindHeadThenRest(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// A nil argument list returns the empty stream, which sends apply to its fallback on exp.
// Otherwise, for (a b c), z1160967 is bound to a and the rest (b c) becomes the m160990 segment.
if((exp!=Compound.nil)) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1160967, exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
return AddRestSegment(exp, exp, cframe, env, globals);
}
public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, new SegmentAtom(exp, (Compound) Compound.nil)));
}
/// <summary>
/// Defines z1161009 in env as the result of applying m160964 to the single value of z1160967, and
/// forces all its solutions before the test below reads it.
/// </summary>
public Flowable ForceAndBranchOnHead(Environment env, Globals globals)
{
((Sexp)env.defineVariable(ScopeSymbols.z1161009, env.lookupVariable(ScopeSymbols.m160964).apply(env.lookupVariable(ScopeSymbols.z1160967).crossCons((Compound) Compound.nil), (Compound) null, globals))).forceAllSolutions();
// If m160984 applied to z1161009 gives a head other than Globals.FALSE, z1160981 is applied to the
// one-element GetInfoScope compound, built on first use and then reused; otherwise the_sexecuting
// with m160986 over z1161009 is applied to the segment's elements.
return (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.z1161009).crossCons((Compound) Compound.nil), (Compound) null, globals).getHead()!=Globals.FALSE)
?env.lookupVariable(ScopeSymbols.z1160981).apply(ScopeMessages.GetInfoScope ?? (ScopeMessages.GetInfoScope = new Compound(ScopeMessages.GetInfoTypeNotFoundErrorAtom, (Compound) Compound.nil)), (Compound) null, globals)
:MUtils.the_sexecuting(ScopeSymbols.m160986, env.lookupVariable(ScopeSymbols.z1161009)).apply(env.lookupVariable(ScopeSymbols.m160990).crossAppend((Compound) Compound.nil), (Compound) null, globals);
}
public Flowable StartSegmentAll(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
return AddSegmentAll(exp, exp, cframe, env, globals);
}
public Flowable AddSegmentAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, new SegmentAtom(exp, (Compound) Compound.nil)));
}
/// <summary>
/// Same test as ForceAndBranchOnHead, but made directly on z1160963 with no forcing step. The true
/// branch uses the cached TopScope compound it shares with BranchOnHeadAlt, and the false branch
/// runs the_sexecuting with m161002.
/// </summary>
public Flowable BranchOnHeadFirst(Environment env, Globals globals)
{
return (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.z1160963).crossCons((Compound) Compound.nil), (Compound) null, globals).getHead()!=Globals.FALSE)
?env.lookupVariable(ScopeSymbols.z1160981).apply(ScopeMessages.TopScope ?? (ScopeMessages.TopScope = new Compound(ScopeMessages.GetInfoTopScopeErrorAtom, (Compound) Compound.nil)), (Compound) null, globals)
:MUtils.the_sexecuting(ScopeSymbols.m161002, env.lookupVariable(ScopeSymbols.z1160963)).apply(env.lookupVariable(ScopeSymbols.m160990).crossAppend((Compound) Compound.nil), (Compound) null, globals);
}
public Flowable StartSegmentRest(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
return AddSegmentRest(exp, exp, cframe, env, globals);
}
public Flowable AddSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m160990, new SegmentAtom(exp, (Compound) Compound.nil)));
}
/// <summary>
/// Differs from BranchOnHeadFirst only in passing z1160997 to the_sexecuting.
/// </summary>
public Flowable BranchOnHeadAlt(Environment env, Globals globals)
{
return (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.z1160963).crossCons((Compound) Compound.nil), (Compound) null, globals).getHead()!=Globals.FALSE)
?env.lookupVariable(ScopeSymbols.z1160981).apply(ScopeMessages.TopScope ?? (ScopeMessages.TopScope = new Compound(ScopeMessages.GetInfoTopScopeErrorAtom, (Compound) Compound.nil)), (Compound) null, globals)
:MUtils.the_sexecuting(ScopeSymbols.z1160997, env.lookupVariable(ScopeSymbols.z1160963)).apply(env.lookupVariable(ScopeSymbols.m160990).crossAppend((Compound) Compound.nil), (Compound) null, globals);
}
/// <summary>
/// Callback for the GenericInternalFunction that apply hands to flatmap: label equals the closureid
/// that built it, arg's head is one binding frame, and state[0] holds the Globals captured in
/// apply. The adjoined environment is also stored in the static InternalFunction.addjoinresult
/// before the body runs.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable vL164=null;
// Label 3 runs ConsAppendResult, 2 runs ForceAndBranchOnHead, 1 runs BranchOnHeadFirst and 0 runs
// BranchOnHeadAlt, the same mapping apply uses; any other label returns null.
switch(label) {
case 3:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
vL164=this.ConsAppendResult(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
vL164=this.ForceAndBranchOnHead(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
vL164=this.BranchOnHeadFirst(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
vL164=this.BranchOnHeadAlt(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}
return vL164;
}
/// <summary>
/// Chooses which of the four bodies apply and call run; it is set by the constructor and carried
/// over by getcopy.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only env reaches the base class; the globals argument is not stored.
/// </summary>
public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
closureid = cid;
}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable vL161=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable vL162=null;
bool vL163;
// For each id, the binding result vL162 is compared with the empty stream. A non-empty result is
// either evaluated at once against its first frame or, when exp is m160996, flatmapped so that
// every frame is evaluated through call with the same id as its label.
switch(closureid) {
case 3:
vL162=this.StartSegment(args,env,globals);
vL163=!(vL162==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(vL163) {
// The immediate path reads only getHead of the binding result, so only the first frame is used.
vL163=!(exp==ScopeSymbols.m160996);
if(vL163) {
vL161=this.ConsAppendResult(env.adjoin((Frame)(object)vL162.getHead()),globals);
}else {
vL161=vL162.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[] { (object)globals}));
}
}
break;
case 2:
vL162=this.BindHeadThenRest(args,env,globals);
vL163=!(vL162==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(vL163) {
vL163=!(exp==ScopeSymbols.m160996);
if(vL163) {
vL161=this.ForceAndBranchOnHead(env.adjoin((Frame)(object)vL162.getHead()),globals);
}else {
vL161=vL162.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[] { (object)globals}));
}
}
break;
case 1:
vL162=this.StartSegmentAll(args,env,globals);
vL163=!(vL162==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(vL163) {
vL163=!(exp==ScopeSymbols.m160996);
if(vL163) {
vL161=this.BranchOnHeadFirst(env.adjoin((Frame)(object)vL162.getHead()),globals);
}else {
vL161=vL162.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[] { (object)globals}));
}
}
break;
case 0:
vL162=this.StartSegmentRest(args,env,globals);
vL163=!(vL162==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(vL163) {
vL163=!(exp==ScopeSymbols.m160996);
if(vL163) {
vL161=this.BranchOnHeadAlt(env.adjoin((Frame)(object)vL162.getHead()),globals);
}else {
vL161=vL162.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[] { (object)globals}));
}
}
break;
}
// Fallback when binding gives the empty stream, as BindHeadThenRest does for a nil list: an exp of
// m160996 yields the empty stream, a SymbolAtom exp is returned unchanged, and anything else
// raises OutOfTheLanguageException.
vL163=(vL162==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if(vL163) {
vL163=(exp==ScopeSymbols.m160996);
if(vL163) {
vL161=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else {
vL163=(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if(vL163) {
vL161=exp;
}else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return vL161;
}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
// The copy keeps closureid but is bound to the given env; null is passed for globals, which the
// constructor does not keep.
return new RelationClosure(closureid,env,null);
}
}
}
