/*
 * Matches an argument list against one of four fixed nested patterns, chosen by closureid, and
 * rewrites it into a new call or value built from the captured pieces. Each pattern is checked by
 * a chain of methods that walk the list with car and cdr. They accept only compounds headed by
 * IdKeyword or FuncallKeyword with set marker atoms, and they extend a frame with bindings; any
 * mismatch yields KStream.theEmptyStream. Multi-step chains continue through flatmap with a
 * GenericInternalFunction whose label routes back into call, carrying the remaining list,
 * environment and globals in its state array. apply then runs the pattern's Evaluate or Lookup
 * method in the closure environment extended with a matched frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using MetadataAtoms = Zenletia.VBUpgrade.TypeRules.MetadataAtoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
/// <summary>
/// A closure whose behaviour is fixed by closureid; every matcher returns either a frame or
/// theEmptyStream, and apply treats the empty stream as the only failure signal.
/// </summary>
[Serializable]
public class JoinClosure : ClosureAtom {
/// <summary>
/// Join pattern, closureid 3, matching starts from the empty PairFrame.nil. args must start with an
/// IdKeyword form holding only HeadAtom. The frame from that check is threaded through label 8, so
/// ProcessJoinRest receives the remaining arguments carried in the state array.
/// </summary>
public Flowable ProcessJoinHead(Compound exp, Environment env, Globals globals) {
Frame aframe = PairFrame.nil;
if ((exp != Compound.nil)) {
Flowable ret9731 = this.ProcessJoinSequence(exp.car, aframe, env, globals);
return ret9731.flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
}
else{
Flowable ret9736 = KStream.theEmptyStream;
return ret9736;
}
}
public Flowable ProcessJoinRest(Compound exp, Frame cframe, Environment env, Globals globals) {
// Accepts only a one-element list: nil fails, and so does a list with a second cell. That single
// element must be the FuncallKeyword form.
if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
Flowable ret9745 = this.ProcessJoinWrapped(exp.car, cframe, env, globals);
return ret9745;
}
else{
Flowable ret9746 = KStream.theEmptyStream;
return ret9746;
}
}
public Flowable ProcessJoinWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
// wfeFunctorCheckExpression yields null unless exp is headed by FuncallKeyword. On success exp is
// reassigned to the checked compound, and its cdr, the call's arguments, is matched next.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FuncallKeyword))!=null)
{
Flowable ret9757 = this.ProcessJoinItems(((Compound)exp).cdr, cframe, env, globals);
return ret9757;
}
else{
Flowable ret9758 = KStream.theEmptyStream;
return ret9758;
}
}
public Flowable ProcessJoinItems(Compound exp, Frame cframe, Environment env, Globals globals) {
// The first funcall argument must be (IdKeyword TargetAtom); label 7 then passes the remaining
// arguments to BindJoinThreeArgs.
if ((exp != Compound.nil)) {
Flowable ret9769 = this.ProcessJoinSecond(exp.car, cframe, env, globals);
return ret9769.flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
}
else{
Flowable ret9772 = KStream.theEmptyStream;
return ret9772;
}
}
public Flowable BindJoinThreeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
// Requires exactly three remaining arguments, bound in order to R, G and B. For example, the tail
// (a b c) yields R=a, G=b, B=c, while two or four elements give no match. The result of each
// addBinding becomes cframe for the next binding.
if ((exp.Length() == 3)) {
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable)exp.car))));
exp = exp.cdr;
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.G, (Flowable)exp.car))));
exp = exp.cdr;
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.B, (Flowable)exp.car))));
exp = exp.cdr;
Frame ret9787 = cframe;
return ret9787;
}
else{
Flowable ret9788 = KStream.theEmptyStream;
return ret9788;
}
}
public Flowable ProcessJoinSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
{
Flowable ret9799 = this.CheckJoinEmpty(((Compound)exp).cdr, cframe, env, globals);
return ret9799;
}
else{
Flowable ret9800 = KStream.theEmptyStream;
return ret9800;
}
}
public Flowable CheckJoinEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
// True only for a one-element list whose element equals TargetAtom under equalp. The unchanged
// frame is then returned as the match.
if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(MetadataAtoms.TargetAtom))))) {
Flowable ret9811 = cframe;
return ret9811;
}
else{
Flowable ret9812 = KStream.theEmptyStream;
return ret9812;
}
}
public Flowable ProcessJoinSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Outer form of the join pattern; its single argument is checked by CheckJoinSecond.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
{
Flowable ret9823 = this.CheckJoinSecond(((Compound)exp).cdr, cframe, env, globals);
return ret9823;
}
else{
Flowable ret9824 = KStream.theEmptyStream;
return ret9824;
}
}
public Flowable CheckJoinSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
// Same one-element test as CheckJoinEmpty, but against HeadAtom.
if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(MetadataAtoms.HeadAtom))))) {
Flowable ret9835 = cframe;
return ret9835;
}
else{
Flowable ret9836 = KStream.theEmptyStream;
return ret9836;
}
}
public Flowable EvaluateJoin(Environment env, Globals globals) {
// Builds the argument list right to left with crossCons. Its first element is the result of
// applying the IdKeyword binding to the one-element list (TargetAtom), followed by R, G and B. The
// FuncallKeyword binding is then applied to that list. The list (TargetAtom) is created once and
// cached in MetadataAtoms.TargetAtomList.
var ret9843 = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((MetadataAtoms.TargetAtomList != null) ? MetadataAtoms.TargetAtomList : MetadataAtoms.TargetAtomList = (new Compound(MetadataAtoms.TargetAtom, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.R).crossCons(env.lookupVariable(SymbolCatalog.G).crossCons(env.lookupVariable(SymbolCatalog.B).crossCons(Compound.nil)))), null, globals);
return ret9843;
}
/// <summary>
/// Filter pattern, closureid 2: the same shape as the join pattern, but the outer IdKeyword form
/// must hold ItemAtom and the inner one HeadAtom. Exactly one further argument is bound to X.
/// Labels 5 and 4 play the roles of 8 and 7.
/// </summary>
public Flowable ProcessFilterHead(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if ((exp != Compound.nil)) {
Flowable ret8370 = this.ProcessFilterSequence(exp.car, cframe, env, globals);
return ret8370.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
}
else{
Flowable ret8375 = KStream.theEmptyStream;
return ret8375;
}
}
public Flowable ProcessFilterRest(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
Flowable ret8384 = this.ProcessFilterWrapped(exp.car, cframe, env, globals);
return ret8384;
}
else{
Flowable ret8385 = KStream.theEmptyStream;
return ret8385;
}
}
public Flowable ProcessFilterWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FuncallKeyword))!=null)
{
Flowable ret8396 = this.ProcessFilterItems(((Compound)exp).cdr, cframe, env, globals);
return ret8396;
}
else{
Flowable ret8397 = KStream.theEmptyStream;
return ret8397;
}
}
public Flowable ProcessFilterItems(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
Flowable ret8408 = this.ProcessFilterSecond(exp.car, cframe, env, globals);
return ret8408.flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
}
else{
Flowable ret8411 = KStream.theEmptyStream;
return ret8411;
}
}
public Flowable BindFilterSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
// Exactly one argument must remain. For example, (a) binds X=a, while () or (a b) fail.
if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car))));
Frame ret8428 = cframe;
return ret8428;
}
else{
Flowable ret8429 = KStream.theEmptyStream;
return ret8429;
}
}
public Flowable ProcessFilterSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
{
Flowable ret8440 = this.CheckFilterEmpty(((Compound)exp).cdr, cframe, env, globals);
return ret8440;
}
else{
Flowable ret8441 = KStream.theEmptyStream;
return ret8441;
}
}
public Flowable CheckFilterEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
// The inner IdKeyword form of the filter pattern must hold HeadAtom.
if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(MetadataAtoms.HeadAtom))))) {
Flowable ret8452 = cframe;
return ret8452;
}
else{
Flowable ret8453 = KStream.theEmptyStream;
return ret8453;
}
}
public Flowable ProcessFilterSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
{
Flowable ret8464 = this.CheckFilterSecond(((Compound)exp).cdr, cframe, env, globals);
return ret8464;
}
else{
Flowable ret8465 = KStream.theEmptyStream;
return ret8465;
}
}
public Flowable CheckFilterSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
// The outer filter form must hold ItemAtom, where join and select expect HeadAtom.
if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(MetadataAtoms.ItemAtom))))) {
Flowable ret8476 = cframe;
return ret8476;
}
else{
Flowable ret8477 = KStream.theEmptyStream;
return ret8477;
}
}
/// <summary>
/// A filter match yields the value bound to X itself, with no further call.
/// </summary>
public Flowable LookupFilterVar(Environment env, Globals globals) {
var ret8484 = env.lookupVariable(SymbolCatalog.X);
return ret8484;
}
/// <summary>
/// Select pattern, closureid 1: the outer IdKeyword form holds HeadAtom, the inner holds ItemAtom,
/// and one remaining argument is bound to X. Labels 2 and 1 continue the chain. Apart from which
/// atom sits in which position, it matches the same shape as the filter pattern.
/// </summary>
public Flowable ProcessSelectHead(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if ((exp != Compound.nil)) {
Flowable ret7981 = this.ProcessSelectSequence(exp.car, cframe, env, globals);
return ret7981.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
}
else{
Flowable ret7986 = KStream.theEmptyStream;
return ret7986;
}
}
public Flowable ProcessSelectRest(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
Flowable ret7995 = this.ProcessSelectWrapped(exp.car, cframe, env, globals);
return ret7995;
}
else{
Flowable ret7996 = KStream.theEmptyStream;
return ret7996;
}
}
public Flowable ProcessSelectWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FuncallKeyword))!=null)
{
Flowable ret8007 = this.ProcessSelectItems(((Compound)exp).cdr, cframe, env, globals);
return ret8007;
}
else{
Flowable ret8008 = KStream.theEmptyStream;
return ret8008;
}
}
public Flowable ProcessSelectItems(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
Flowable ret8019 = this.ProcessSelectSecond(exp.car, cframe, env, globals);
return ret8019.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
}
else{
Flowable ret8022 = KStream.theEmptyStream;
return ret8022;
}
}
public Flowable BindSelectSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car))));
Frame ret8039 = cframe;
return ret8039;
}
else{
Flowable ret8040 = KStream.theEmptyStream;
return ret8040;
}
}
public Flowable ProcessSelectSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
{
Flowable ret8051 = this.CheckSelectEmpty(((Compound)exp).cdr, cframe, env, globals);
return ret8051;
}
else{
Flowable ret8052 = KStream.theEmptyStream;
return ret8052;
}
}
public Flowable CheckSelectEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
// The inner select form must hold ItemAtom, the reverse of the filter pattern.
if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(MetadataAtoms.ItemAtom))))) {
Flowable ret8063 = cframe;
return ret8063;
}
else{
Flowable ret8064 = KStream.theEmptyStream;
return ret8064;
}
}
public Flowable ProcessSelectSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.IdKeyword))!=null)
{
Flowable ret8075 = this.CheckSelectSecond(((Compound)exp).cdr, cframe, env, globals);
return ret8075;
}
else{
Flowable ret8076 = KStream.theEmptyStream;
return ret8076;
}
}
public Flowable CheckSelectSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!((exp == Compound.nil) || ((!(exp.cdr == Compound.nil)) || (!exp.car.equalp(MetadataAtoms.HeadAtom))))) {
Flowable ret8087 = cframe;
return ret8087;
}
else{
Flowable ret8088 = KStream.theEmptyStream;
return ret8088;
}
}
/// <summary>
/// As with filter, a select match yields the bound X directly.
/// </summary>
public Flowable LookupSelectVar(Environment env, Globals globals) {
var ret8095 = env.lookupVariable(SymbolCatalog.X);
return ret8095;
}
/// <summary>
/// Projection pattern, closureid 0: args must be exactly one FuncallKeyword form with at least one
/// argument. There is no flatmap step, so matching runs straight through to the bindings.
/// </summary>
public Flowable ProcessProjectHead(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
Flowable ret8112 = this.ProcessProjectWrapped(exp.car, cframe, env, globals);
return ret8112;
}
else{
Flowable ret8113 = KStream.theEmptyStream;
return ret8113;
}
}
public Flowable ProcessProjectWrapped(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.FuncallKeyword))!=null)
{
Flowable ret8124 = this.BindProjectSegment(((Compound)exp).cdr, cframe, env, globals);
return ret8124;
}
else{
Flowable ret8125 = KStream.theEmptyStream;
return ret8125;
}
}
/// <summary>
/// Binds RefKeyword to the first argument of the funcall form, and through BindSegmentTail binds P
/// to a SegmentAtom over the rest. For example, arguments (f a b) give Ref=f and P over (a b),
/// while (f) gives P over the empty list. An empty argument list fails.
/// </summary>
public Flowable BindProjectSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
if ((exp != Compound.nil)) {
cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.RefKeyword, (Flowable)exp.car))));
exp = exp.cdr;
}
else{
Flowable ret8140 = KStream.theEmptyStream;
return ret8140;
}
return this.BindSegmentTail(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.P, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
}
public Flowable EvaluateProjection(Environment env, Globals globals) {
// P is added with crossAppend rather than crossCons, so its segment is appended after Ref instead
// of becoming one nested element. The FuncallKeyword binding is then applied to the result.
var ret8152 = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.RefKeyword).crossCons(env.lookupVariable(SymbolCatalog.P).crossAppend(Compound.nil)), null, globals);
return ret8152;
}
/// <summary>
/// Continuation dispatcher for the GenericInternalFunction objects created in this class. Labels 8,
/// 5 and 2 take state as (rest of args, environment, globals), with arg as the frame from the
/// previous step. Labels 7, 4 and 1 bind the final arguments. Labels 9, 6, 3 and 0 run a pattern's
/// result in all-matches mode, with state[0] as globals. Unknown labels return null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable retlc = null;
switch(label)
{
case 9:
// The head frame of arg is adjoined to the closure's own env field, not to an environment from
// state. The result is stored in the static InternalFunction.addjoinresult before use, so that
// field is shared by every caller.
InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
retlc = EvaluateJoin(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 8:
retlc = this.ProcessJoinRest((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
break;
case 7:
retlc = this.BindJoinThreeArgs((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
break;
case 6:
InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
retlc = LookupFilterVar(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 5:
retlc = this.ProcessFilterRest((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
break;
case 4:
retlc = this.BindFilterSingle((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
break;
case 3:
InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
retlc = LookupSelectVar(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 2:
retlc = this.ProcessSelectRest((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
break;
case 1:
retlc = this.BindSelectSingle((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
break;
case 0:
InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
retlc = EvaluateProjection(InternalFunction.addjoinresult, (Globals)state[0]);
break;
  default:break;
}
return retlc;
}
/// <summary>
/// Selects which pattern apply matches: 3 join, 2 filter, 1 select, 0 projection.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored; only env goes to the base class, and cid selects the pattern.
/// </summary>
public JoinClosure(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// exp plays two roles. When it is CallxOperator, every frame of the match is evaluated through
/// flatmap with label 9, 6, 3 or 0; any other value evaluates only the head frame. exp also serves
/// as the fallback when nothing matches. A closureid outside 0 to 3 leaves argslistres null, so
/// neither branch runs and null is returned.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable retval = null;
Flowable argslistres = null;
switch(closureid)
{
// Any match stream other than theEmptyStream holds at least one frame; in first-match mode only
// its head frame extends env.
case 3:argslistres = this.ProcessJoinHead(args, env, globals);if (((argslistres != KStream.theEmptyStream) == true)){if (((exp != SymbolCatalog.CallxOperator) == true)){retval = EvaluateJoin(env.adjoin(((Frame)(argslistres.getHead()))), globals);}else {retval = argslistres.flatmap(new GenericInternalFunction(this, 9, globals));}}break;
case 2:argslistres = this.ProcessFilterHead(args, env, globals);if (((argslistres != KStream.theEmptyStream) == true)){if (((exp != SymbolCatalog.CallxOperator) == true)){retval = LookupFilterVar(env.adjoin(((Frame)(argslistres.getHead()))), globals);}else {retval = argslistres.flatmap(new GenericInternalFunction(this, 6, globals));}}break;
case 1:argslistres = this.ProcessSelectHead(args, env, globals);if (((argslistres != KStream.theEmptyStream) == true)){if (((exp != SymbolCatalog.CallxOperator) == true)){retval = LookupSelectVar(env.adjoin(((Frame)(argslistres.getHead()))), globals);}else {retval = argslistres.flatmap(new GenericInternalFunction(this, 3, globals));}}break;
case 0:argslistres = this.ProcessProjectHead(args, env, globals);if (((argslistres != KStream.theEmptyStream) == true)){if (((exp != SymbolCatalog.CallxOperator) == true)){retval = EvaluateProjection(env.adjoin(((Frame)(argslistres.getHead()))), globals);}else {retval = argslistres.flatmap(new GenericInternalFunction(this, 0, globals));}}break;
}
// No match: in all-matches mode the answer is the empty stream, a symbol exp is returned
// unchanged, and anything else raises OutOfTheLanguageException.
if(((argslistres == KStream.theEmptyStream)==true))
{
if(((exp==SymbolCatalog.CallxOperator)==true))
{
retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if((exp is SymbolAtom)==true)
{
retval = exp;
}
else{
throw new OutOfTheLanguageException(exp);
}
}
return retval;
}
/// <summary>
/// The copy keeps closureid but binds to the given env. globals is passed as null, which the
/// constructor ignores.
/// </summary>
public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) { return new JoinClosure(this.closureid, env, null); }
}
}
