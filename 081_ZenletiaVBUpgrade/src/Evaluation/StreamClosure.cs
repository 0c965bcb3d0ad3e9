/*
 * Runs several compiled procedures as one closure type whose results are streams (Flowable), where
 * an empty stream means failure. apply picks the procedure body by closureid. Ids 4, 3 and 2 first
 * match their argument list, binding segments and elements into a Frame. They then run a body in
 * the closure's environment joined with each resulting frame. Ids 1 and 0 accept only an empty
 * argument list. Matching that must resume later goes through call, which saved promises and
 * functions invoke with a label and their stored state; bodies also share state by defining and
 * reassigning variables in the environment.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Evaluation
{
[Serializable]
public class StreamClosure 
  : ClosureAtom
{
  
/// <summary>
/// Splits an argument list into a leading segment and a final element; for (a b c) the first frame
/// binds z13955 to the segment (a b) and m3956 to c.
/// </summary>
public Flowable EvaluateSegments(
  Compound exp,
  Environment env,
  Globals globals)
{
return EvaluateSequenceFrom(
exp,
exp,
PairFrame.nil ,
env,
globals);
}
public Flowable EvaluateSequenceFrom(
  Compound exp,
  Compound iseg,
  Frame cframe,
  Environment env,
  Globals globals)
{
// The frame from before z13955 is bound is kept, so a resumed search rebinds a fresh segment
// instead of stacking onto this one.
Frame cframeAUX = cframe;
Flowable tmp = null;
// part1 is bound before the loop and then moved forward with setEnd, so the binding always covers
// iseg up to the current position.
SegmentAtom part1 = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(Symbols.z13955, part1));
while(!(exp == Compound.nil))
{
// Only a one-element remainder binds, so for (a b c) the loop skips (a b c) and (b c) and succeeds
// at (c).
if(!((tmp = BindSingleton(
exp,
cframe,
env,
globals)) == KStream.theEmptyStream))
{
// State order here must match call label 4, which resumes from the cdr of exp; from (c) that is
// nil, which makes no further frames.
return tmp.interleave(new GenericPromise(
this,
4,
exp,
iseg,
cframeAUX,
env,
globals));
}
exp = exp.cdr;
part1.setEnd(exp);
}
// Reached for an empty list (or after the loop ends) and yields the empty stream.
return BindSingleton(
exp,
cframe,
env,
globals);
}
/// <summary>
/// Succeeds only when exp holds exactly one element; the result is the extended frame itself, used
/// as a one-solution stream.
/// </summary>
public Flowable BindSingleton(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if((!(exp == Compound.nil) && exp.cdr == Compound.nil))
{
cframe = cframe.addBinding(new Binding(Symbols.m3956, exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// The body that runs after matching for closureid 3. It defines m3952 as a closureid-4 closure,
/// replaces z13923 with m3952 applied to it, then calls m3922 with no arguments. Each step's stream
/// is forced before the next runs.
/// </summary>
public Flowable InstallAccumulator(
  Environment env,
  Globals globals)
{
{ 
var
  SetResult = env.defineVariable(
Symbols.m3952, 
new StreamClosure(4,env,globals));

(SetResult)
. 
forceAllSolutions();
};
{ 
var
  SetResult = env.setVariable(
Symbols.z13923, 
env.lookupVariable(
Symbols.m3952)
. 
apply(
env.lookupVariable(
Symbols.z13923)
. 
crossCons(Compound.nil),null, globals));

(SetResult)
. 
forceAllSolutions();
};
return env.lookupVariable(
Symbols.m3922)
. 
apply(Compound.nil, null, globals);
}
/// <summary>
/// Requires exactly one argument; anything else fails with the empty stream.
/// </summary>
public Flowable EvaluateFirst(
  Compound exp,
  Environment env,
  Globals globals)
{
Frame cframe = PairFrame.nil ;
if((!(exp == Compound.nil) && exp.cdr == Compound.nil))
{
return EvaluateSegmentValue(
exp.car,
cframe,
env,
globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Only a SegmentAtom can match; its current contents are then taken apart as a list.
/// </summary>
public Flowable EvaluateSegmentValue(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if(exp is SegmentAtom )
{
return EvaluateListItems(
((SegmentAtom)(exp)).segmentValue(
),
cframe,
env,
globals);
}
return KStream.theEmptyStream;
}
public Flowable EvaluateListItems(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if(!(exp == Compound.nil))
{
// Each frame from matching the first item is fed, through call label 2, into binding the rest of
// the list.
return EvaluateAtom(
exp.car,
cframe,
env,
globals)
. 
flatmap(new GenericInternalFunction(
this,
2,
exp.cdr,
env,
globals));
}
return KStream.theEmptyStream;
}
public Flowable BindExpressions(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
return BindExpressionSegment(
exp,
exp,
cframe,
env,
globals);
}
public Flowable BindExpressionSegment(
  Compound exp,
  Compound iseg,
  Frame cframe,
  Environment env,
  Globals globals)
{
// Binds m3936 to all remaining items as a segment running to the end.
return cframe = cframe.addBinding(new Binding(Symbols.m3936, new SegmentAtom(
exp, 
Compound.nil )));
}
public Flowable EvaluateAtom(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if(exp is SegmentAtom )
{
return EvaluateSegmentList(
((SegmentAtom)(exp)).segmentValue(
),
cframe,
env,
globals);
}
return KStream.theEmptyStream;
}
public Flowable EvaluateSegmentList(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
return BindRemainder(
exp,
exp,
cframe,
env,
globals);
}
public Flowable BindRemainder(
  Compound exp,
  Compound iseg,
  Frame cframe,
  Environment env,
  Globals globals)
{
// Binds z13941 to the entire list held by the first item's segment.
return cframe = cframe.addBinding(new Binding(Symbols.z13941, new SegmentAtom(
exp, 
Compound.nil )));
}
/// <summary>
/// Body for closureid 4: the bound segment and element are passed to m3954, and the result is
/// nested with z13941 and m3936 into two m3922 applications.
/// </summary>
public Flowable CombineResults(
  Environment env,
  Globals globals)
{
return 
env.lookupVariable(
Symbols.m3922)
. 
apply(
env.lookupVariable(
Symbols.m3922)
. 
apply(
env.lookupVariable(
Symbols.m3954)
. 
apply(
env.lookupVariable(
Symbols.z13955)
. 
crossCons(
env.lookupVariable(
Symbols.m3956)
. 
crossCons(Compound.nil)),
null,
globals)
. 
crossCons(
env.lookupVariable(
Symbols.z13941)
. 
crossAppend(Compound.nil)),
null,
globals)
. 
crossCons(
env.lookupVariable(
Symbols.m3936)
. 
crossAppend(Compound.nil)),
null,
globals);
}
/// <summary>
/// Same pattern as InstallAccumulator, but it installs a closureid-2 closure under m3934 before
/// updating z13923.
/// </summary>
public Flowable InstallSecondaryProcedure(
  Environment env,
  Globals globals)
{
{ 
var
  SetResult = env.defineVariable(
Symbols.m3934, 
new StreamClosure(2,env,globals));

(SetResult)
. 
forceAllSolutions();
};
{ 
var
  SetResult = env.setVariable(
Symbols.z13923, 
env.lookupVariable(
Symbols.m3934)
. 
apply(
env.lookupVariable(
Symbols.z13923)
. 
crossCons(Compound.nil),null, globals));

(SetResult)
. 
forceAllSolutions();
};
return env.lookupVariable(
Symbols.m3922)
. 
apply(Compound.nil, null, globals);
}
/// <summary>
/// Matching for closureid 2 mirrors EvaluateFirst, continuing through call label 0 instead of 2.
/// </summary>
public Flowable EvaluateHead(
  Compound exp,
  Environment env,
  Globals globals)
{
Frame cframe = PairFrame.nil ;
if((!(exp == Compound.nil) && exp.cdr == Compound.nil))
{
return EvaluateHeadAtom(
exp.car,
cframe,
env,
globals);
}
return KStream.theEmptyStream;
}
public Flowable EvaluateHeadAtom(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if(exp is SegmentAtom )
{
return EvaluateHeadSegments(
((SegmentAtom)(exp)).segmentValue(
),
cframe,
env,
globals);
}
return KStream.theEmptyStream;
}
public Flowable EvaluateHeadSegments(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if(!(exp == Compound.nil))
{
return EvaluateElement(
exp.car,
cframe,
env,
globals)
. 
flatmap(new GenericInternalFunction(
this,
0,
exp.cdr,
env,
globals));
}
return KStream.theEmptyStream;
}
public Flowable BindArguments(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
return BindArgumentSegment(
exp,
exp,
cframe,
env,
globals);
}
public Flowable BindArgumentSegment(
  Compound exp,
  Compound iseg,
  Frame cframe,
  Environment env,
  Globals globals)
{
return cframe = cframe.addBinding(new Binding(Symbols.m3936, new SegmentAtom(
exp, 
Compound.nil )));
}
public Flowable EvaluateElement(
  Sexp exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
if(exp is SegmentAtom )
{
return EvaluateElementList(
((SegmentAtom)(exp)).segmentValue(
),
cframe,
env,
globals);
}
return KStream.theEmptyStream;
}
public Flowable EvaluateElementList(
  Compound exp,
  Frame cframe,
  Environment env,
  Globals globals)
{
return BindElementSegment(
exp,
exp,
cframe,
env,
globals);
}
public Flowable BindElementSegment(
  Compound exp,
  Compound iseg,
  Frame cframe,
  Environment env,
  Globals globals)
{
return cframe = cframe.addBinding(new Binding(Symbols.z13941, new SegmentAtom(
exp, 
Compound.nil )));
}
/// <summary>
/// Body for closureid 2: applies m3922 to the items bound to m3936.
/// </summary>
public Flowable ApplyAppend(
  Environment env,
  Globals globals)
{
return 
env.lookupVariable(
Symbols.m3922)
. 
apply(
env.lookupVariable(
Symbols.m3936)
. 
crossAppend(Compound.nil),null, globals);
}
/// <summary>
/// Body for closureid 0: z13923 gets m3922 applied to the result of calling m3922 with no
/// arguments, followed by the old z13923 items; the method then calls m3922 again with no
/// arguments.
/// </summary>
public Flowable UpdateAndFinish(
  Environment env,
  Globals globals)
{
{ 
var
  SetResult = env.setVariable(
Symbols.z13923, 
env.lookupVariable(
Symbols.m3922)
. 
apply(
env.lookupVariable(
Symbols.m3922)
. 
apply(Compound.nil, null, globals)
. 
crossCons(
env.lookupVariable(
Symbols.z13923)
. 
crossAppend(Compound.nil)),null, globals));

(SetResult)
. 
forceAllSolutions();
};
return env.lookupVariable(
Symbols.m3922)
. 
apply(Compound.nil, null, globals);
}
/// <summary>
/// Resumes suspended work. Labels 5, 3 and 1 join the first frame of arg to the closure's
/// environment and run a body; labels 4, 2 and 0 continue matching. Any other label returns null.
/// </summary>
public override Flowable call(
  int label,
  object[] state,
  Sexp arg)
{
Flowable returnthis = null ;
switch(label)
{
case 5:
 // The joined environment is stored in a static field shared by all callers before the body runs.
 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());return InstallAccumulator(InternalFunction.addjoinresult, (Globals)state[0]);
case 4:
 return EvaluateSequenceFrom(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3], (Globals)state[4]);
case 3:
 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());return CombineResults(InternalFunction.addjoinresult, (Globals)state[0]);
case 2:
 return BindExpressions((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
case 1:
 InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());return ApplyAppend(InternalFunction.addjoinresult, (Globals)state[0]);
case 0:
 return BindArguments((Compound)state[0],(Frame)arg,(Environment)state[1], (Globals)state[2]);
}
return returnthis ;
}
/// <summary>
/// Selects which procedure body apply runs; getcopy preserves it.
/// </summary>
public int closureid = 0 ;
/// <summary>
/// globals is not stored; every apply and call receives it again.
/// </summary>
public StreamClosure(int cid, Environment env, Globals globals)
  : base(env)
{
closureid = cid ;
}
/// <summary>
/// exp sets the mode: when it is z13921, every matching frame is streamed. Otherwise only the first
/// frame's body runs, and a failed match returns exp itself if it is a symbol.
/// </summary>
public override Flowable apply(
  Compound args,
  Flowable exp,
  Globals globals)
{
Flowable returnthis = null ;
Flowable aux = null ;
switch(closureid)
{
case 4:
 
{ 
var
  SetResult = EvaluateFirst(args, env, globals);

aux = (SetResult);
}
if (!(aux == KStream.theEmptyStream)) {
// Any exp other than z13921 takes the single-solution path using only the head frame.
if (!(exp == Symbols.z13921)) {
{ 
var
  SetResult = CombineResults(env.adjoin((Frame)aux.getHead()), globals);

returnthis = (SetResult);
}
}
else {
// Label 3 runs CombineResults lazily for every frame in aux.
return aux.flatmap(new GenericInternalFunction(
  this,
3,

globals
));
}; }
break;
case 3:
 
{ 
var
  SetResult = EvaluateSegments(args, env, globals);

aux = (SetResult);
}
if (!(aux == KStream.theEmptyStream)) {
if (!(exp == Symbols.z13921)) {
{ 
var
  SetResult = InstallAccumulator(env.adjoin((Frame)aux.getHead()), globals);

returnthis = (SetResult);
}
}
else {
return aux.flatmap(new GenericInternalFunction(
  this,
5,

globals
));
}; }
break;
case 2:
 
{ 
var
  SetResult = EvaluateHead(args, env, globals);

aux = (SetResult);
}
if (!(aux == KStream.theEmptyStream)) {
if (!(exp == Symbols.z13921)) {
{ 
var
  SetResult = ApplyAppend(env.adjoin((Frame)aux.getHead()), globals);

returnthis = (SetResult);
}
}
else {
return aux.flatmap(new GenericInternalFunction(
  this,
1,

globals
));
}; }
break;
case 1:
 // Only an empty argument list matches; the body then runs in the environment joined with an empty
 // frame.
 if (args == Compound.nil) {
aux = PairFrame.nil ;
{ 
var
  SetResult = InstallSecondaryProcedure(env.adjoin((Frame)aux.getHead()), globals);

returnthis = (SetResult);
}
}
else {
aux = KStream.theEmptyStream; }
break;
case 0:
 if (args == Compound.nil) {
aux = PairFrame.nil ;
{ 
var
  SetResult = UpdateAndFinish(env.adjoin((Frame)aux.getHead()), globals);

returnthis = (SetResult);
}
}
else {
aux = KStream.theEmptyStream; }
break;
}
// Shared failure handling for every id: z13921 yields the empty stream, a symbol is returned
// as-is, and any other value raises OutOfTheLanguageException.
if (aux == KStream.theEmptyStream) {
if (exp == Symbols.z13921) {
returnthis = KStream.theEmptyStream;
}
else {
if (exp is SymbolAtom) {
returnthis = exp;
}
else {
throw new OutOfTheLanguageException(exp);
}; }; }
return returnthis;
}
/// <summary>
/// Keeps the procedure id but binds to a new environment; globals is passed as null because the
/// constructor does not keep it.
/// </summary>
public override ClosureAtom getcopy(
  Environment env)
{
return new StreamClosure(closureid,env,null);
}
}
}
