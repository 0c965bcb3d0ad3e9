/*
 * Implements a closure whose apply behaviour is one of four pattern-matching rules, chosen by
 * closureid. apply matches the argument list against the chosen rule's pattern using the Bind and
 * Evaluate helpers, which build a Frame of bindings or return KStream.theEmptyStream on failure.
 * It then evaluates the rule's body in env adjoined with the matched frame. When exp is
 * Keywords.z1148023, every match is streamed through flatmap and interleave continuations that
 * come back through call by label, with their arguments packed in an Object[] state array.
 * Otherwise only the first match is used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using objRs = Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq {
/// <summary>
/// closureid is the only per-instance state besides the inherited env, and getcopy carries it over
/// when rebinding to a new environment.
/// </summary>
[System.Serializable]
public class 
SegmentClosure : ClosureAtom {

public System.Int32 closureid = 0;

/// <summary>
/// globals is accepted but not stored.
/// </summary>
public SegmentClosure(System.Int32 cid,Environment env,Globals globals) : base(env) {

closureid = cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals) {

Flowable ev=null;
Flowable val=null;

switch (closureid) {
case 3:

// Rule 3 accepts exactly one argument and returns it, so args (x) yields x.
val = BindFirstArgument(args,env,globals);
if(val!=KStream.theEmptyStream){
ev = LookupFirstVariable(env.adjoin((Frame)val.getHead()),globals);
}
break;
case 2:

// Rule 2 takes two arguments, the second a non-empty segment whose first element is a z1148717
// compound; its body is ApplyCrossCons.
val = BindTwoArguments(args,env,globals);
if(val!=KStream.theEmptyStream){
// Outside streaming mode only the first frame of the match stream is used; in streaming mode label
// 3 evaluates the body for each match.
if (exp != Keywords.z1148023) {
ev=ApplyCrossCons(env.adjoin((Frame)val.getHead()),globals);
}
else
{
Object[] state = new Object[]{globals};
  ev=val.flatmap(new GenericInternalFunction(this,3,state));
}
}
break;
case 1:

// Rule 1 takes two arguments, the second a non-empty segment, and passes the first argument plus
// the segment without its first element to z1148687.
val = BindSecondArgument(args,env,globals);
if(val!=KStream.theEmptyStream){
if (exp != Keywords.z1148023) {
ev=ApplyCrossConsPair(env.adjoin((Frame)val.getHead()),globals);
}
else
{
Object[] state = new Object[]{globals};
  ev=val.flatmap(new GenericInternalFunction(this,0,state));
}
}
break;
case 0:
// Rule 0 returns the first argument when the second is an empty segment.
val = BindSingleSegment(args,env,globals);
if(val!=KStream.theEmptyStream){
ev = LookupSecondVariable(env.adjoin((Frame)val.getHead()),globals);
}
break;
}

// On a failed match, streaming mode yields the empty stream, a symbol exp is returned unchanged,
// and any other exp throws.
if (val==KStream.theEmptyStream) {
if (exp == Keywords.z1148023) {
ev= KStream.theEmptyStream;
}
else if (exp is SymbolAtom) {
ev=exp;
}
else {
throw new OutOfTheLanguageException(exp);
}
}
return ev;
}
public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals) {

Frame eframe = PairFrame.nil;
// Holds only for a one-element list; nil or a longer list fails.
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
eframe=eframe.addBinding(new Binding(Keywords.z1148813,(Flowable)exp.car));
return eframe;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable LookupFirstVariable(Environment env,Globals globals) {
return env.lookupVariable(Keywords.z1148813);
}

public Flowable BindTwoArguments(Compound exp,Environment env,Globals globals) {

Frame eframe = PairFrame.nil;
bool cond = exp==Compound.nil;
if (!cond) {
eframe=eframe.addBinding(new Binding(Keywords.z1148689,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// After the first argument, exactly one element, the segment, must remain.
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
return EvaluateSegmentArgument(exp.car,eframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable EvaluateSegmentArgument(objRs.Sexp exp,Frame cframe,Environment env,Globals globals) {
if (exp is SegmentAtom) {
return  MapOverHead( ((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable MapOverHead(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(exp==Compound.nil)) {
Object[] state = new Object[]{exp.cdr, env, globals};
// Each frame produced by matching the segment's head is passed to EvaluateCompound (label 2),
// which binds the segment's remaining elements carried in state[0].
return EvaluateFunctorArguments(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,state));
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable EvaluateCompound(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindSegment(exp,exp,cframe,env,globals);
}

public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(Keywords.m148010,(Flowable)new SegmentAtom(exp,Compound.nil)));
}

public Flowable EvaluateFunctorArguments(objRs.Sexp exp,Frame cframe,Environment env,Globals globals) {

// wfeFunctorCheckExpression yields null unless exp has the z1148717 functor; on success its
// argument list (cdr) is split.
if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Keywords.z1148717))!=null){
return EvaluateTail(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable EvaluateTail(Compound exp,Frame cframe,Environment env,Globals globals) {
return InterleaveSegments(exp,exp,cframe,env,globals);
}

/// <summary>
/// Splits exp into a prefix segment, bound to m148714, and exactly three trailing elements. For
/// tail (a b c d), the suffix (a b c d) fails, the end moves to (b c d) so the prefix is (a), and
/// b, c, d bind to m148056, m148044 and m148704.
/// </summary>
public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {

Frame baseframe = cframe;
Flowable val=null;
SegmentAtom sega= new SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new Binding(Keywords.m148714,(Flowable)sega));//Get reference to be able to set the end of the segment when it is complete

while (exp!=Compound.nil) {
if ((val=BindThreeArguments(exp,cframe,env,globals))!=KStream.theEmptyStream) {
// The promise resumes the search one element further on from baseframe, which lacks the m148714
// binding, so the resumed call binds a fresh segment instead of this mutated one.
Object[] state = new Object[]{exp, iseg, baseframe, env, globals};
return val.interleave(new GenericPromise(this,1,state));
}
exp=exp.cdr;
sega.setEnd(exp);
}
// Covers the empty suffix once every non-empty suffix has failed.
return BindThreeArguments(exp,cframe,env,globals);
}

public Flowable BindThreeArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
// Only a suffix of exactly three elements matches, so the loop above can succeed at just one
// position.
if (exp.Length()== 3) {
cframe=cframe.addBinding(new Binding(Keywords.m148056,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Keywords.m148044,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(Keywords.m148704,(Flowable)exp.car));
exp=exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable ApplyCrossCons(Environment env,Globals globals) {
// Applies z1148471 to (m148044 z1148689), then applies z1148687 to that result followed by the
// segment rest m148010.
return env.lookupVariable(Keywords.z1148687).apply(env.lookupVariable(Keywords.z1148471).apply(env.lookupVariable(Keywords.m148044).crossCons(env.lookupVariable(Keywords.z1148689).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(Keywords.m148010).crossCons(Compound.nil)),null,globals);
}

public Flowable BindSecondArgument(Compound exp,Environment env,Globals globals) {

Frame eframe = PairFrame.nil;
bool cond = exp==Compound.nil;
if (!cond) {
eframe=eframe.addBinding(new Binding(Keywords.z1148689,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
return EvaluateSecondSegment(exp.car,eframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable EvaluateSecondSegment(objRs.Sexp exp,Frame cframe,Environment env,Globals globals) {
if (exp is SegmentAtom) {
return  BindRestSegment( ((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable BindRestSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(exp==Compound.nil)) {
// The segment's first element binds to m148696, and the rest becomes a new segment bound to
// m148010.
cframe=cframe.addBinding(new Binding(Keywords.m148696,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return BindSegmentTail(exp,exp,cframe,env,globals);
}

public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return cframe=cframe.addBinding(new Binding(Keywords.m148010,(Flowable)new SegmentAtom(exp,Compound.nil)));
}

public Flowable ApplyCrossConsPair(Environment env,Globals globals) {
// Calls z1148687 with the list (z1148689 m148010).
return env.lookupVariable(Keywords.z1148687).apply(env.lookupVariable(Keywords.z1148689).crossCons(env.lookupVariable(Keywords.m148010).crossCons(Compound.nil)),null,globals);
}

public Flowable BindSingleSegment(Compound exp,Environment env,Globals globals) {

Frame eframe = PairFrame.nil;
// Requires exactly two arguments; any other count fails before anything is bound.
if (exp.Length() == 2) {
eframe=eframe.addBinding(new Binding(Keywords.z1148689,(Flowable)exp.car));
exp=exp.cdr;
// The second argument must be a segment with no elements.
bool cond = exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty();
if (!cond) {
return KStream.theEmptyStream;
}
exp=exp.cdr;
return eframe;
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable LookupSecondVariable(Environment env,Globals globals) {
return env.lookupVariable(Keywords.z1148689);
}

/// <summary>
/// Dispatches continuations: labels 3 and 0 evaluate the rule 2 and rule 1 bodies for one match,
/// label 2 binds the segment rest, and label 1 resumes the split search.
/// </summary>
public override Flowable call(System.Int32 label,Object[] state,objRs.Sexp arg0) {

Flowable val = null;
switch (label) {
case 3:
// The static addjoinresult is written and then read at once, holding env adjoined with the frame
// at the head of arg0.
InternalFunction.addjoinresult=env.adjoin((Frame)arg0.getHead());
val = ApplyCrossCons(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 2:
val = EvaluateCompound((Compound)state[0],(Frame)arg0,(Environment)state[1],(Globals)state[2]);
break;
case 1:
// Advances one element past the previous split point while keeping the original segment start
// iseg.
val = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
case 0:
InternalFunction.addjoinresult=env.adjoin((Frame)arg0.getHead());
val = ApplyCrossConsPair(InternalFunction.addjoinresult,(Globals)state[0]);
break;
}

return val;
}

public override ClosureAtom getcopy(Environment env) {

// globals is passed as null, which the constructor ignores.
return new SegmentClosure(closureid,env,null);
}
}
}
