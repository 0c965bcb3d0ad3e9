/*
 * Matches an s-expression against a fixed nested pattern and returns a stream of binding frames,
 * one for each way the pattern fits. smatch starts from an empty frame. Each step either fails
 * with the empty stream or returns an extended frame. Sequence is built with flatmap and
 * alternatives with interleave. Continuations are stored as numbered GenericInternalFunction or
 * GenericPromise objects, and call routes their label and captured state back to the matching
 * method. The segment search tries every list position whose element fits, so one input can give
 * several frames.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.ClosureRules2 {
[Serializable()]
public class StreamFormEvaluator: Property
{
/// <summary>
/// Succeeds only when exp is a compound headed by RubyObjectSymbol, and passes its arguments to
/// EvaluateFirstThenRest; anything else gives no frames.
/// </summary>
public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.RubyObjectSymbol)) != null) {
return EvaluateFirstThenRest(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// The first argument must be a TypeTypeSymbol form; each frame it yields goes through label 6 to
/// BindFirstAndRest with the remaining arguments.
/// </summary>
public Flowable EvaluateFirstThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil) {
return (EvaluateTailFunctor(exp.car, cframe, env, globals))
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals))
;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Binds ShapeControlNameSymbol to the next argument, whatever its value, then searches the rest;
/// with no argument left the match fails.
/// </summary>
public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil) {
cframe=cframe.addBinding(new Binding(SymbolRegistry.ShapeControlNameSymbol, (Flowable) (exp.car)));
exp=exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return InterleaveSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Scans exp for an element that EvaluateEachElement accepts, with ShapeControlProps1Symbol bound
/// to a SegmentAtom from iseg up to that element, widened by setEnd each time an element fails. On
/// a hit, its frames interleave with a label 5 promise that resumes the scan after it, from the
/// frame without the segment binding. Example: for elements a b c where b and c match, the first
/// result binds the segment to a and a later one to a b.
/// </summary>
public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame orig=cframe;
Flowable res=null;
SegmentAtom endatom = new SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps1Symbol, (Flowable) (endatom)));
while(exp != Compound.nil) {
if((res = EvaluateEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
return (res)
.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, exp, iseg, orig, env, globals))
;
}
else {
exp=exp.cdr;
endatom.setEnd(exp);
}
}
// Reached only once exp is nil, so this yields the empty stream.
return EvaluateEachElement(exp, cframe, env, globals);
}
/// <summary>
/// Frames from matching the current element feed label 4, which binds the elements after it.
/// </summary>
public Flowable EvaluateEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil) {
return (EvaluateFunctorBody(exp.car, cframe, env, globals))
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals))
;
}
return KStream.theEmptyStream;
}
public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
return AddSegmentBinding(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds ShapeControlProps2Symbol to all elements after the matched one, as a segment running to
/// the end of the list.
/// </summary>
public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe=cframe.addBinding(new Binding(SymbolRegistry.ShapeControlProps2Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
}
/// <summary>
/// The element must be a VbPropSymbol form.
/// </summary>
public Flowable EvaluateFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbPropSymbol)) != null) {
return EvaluateNonEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// The first argument must equal m256552 and a second must exist; the second goes through the
/// literal test, and each success goes by label 3 to bind what follows it.
/// </summary>
public Flowable EvaluateNonEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(exp != Compound.nil && exp.car.equalp(CachedConstants.m256552)) {
exp=exp.cdr;
}
else {
return KStream.theEmptyStream;
}
 if(exp != Compound.nil) {
return (EvaluateAndInterleave(exp.car, cframe, env, globals))
.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals))
;
}
return KStream.theEmptyStream;
}
public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
return AddDefaultSegmentBinding(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds FlagsSymbol to the element's remaining arguments, which may be nil.
/// </summary>
public Flowable AddDefaultSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return cframe=cframe.addBinding(new Binding(SymbolRegistry.FlagsSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
}
/// <summary>
/// Accepts exp if it equals any of four literals: the fourth is tried first, and the third, second
/// and first follow through promise labels 2, 1 and 0, each starting from the frame held before the
/// test.
/// </summary>
public Flowable EvaluateAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame orig=cframe;
Flowable res=null;
res= RequireFourthLiteral(exp, cframe, env, globals);
return (res)
.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, orig, env, globals))
;
}
/// <summary>
/// Each Require method is a literal test that returns the frame unchanged on equality and no frames
/// otherwise.
/// </summary>
public Flowable RequireFirstLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if( !exp.equalp(CachedConstants.z1256159)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable RequireSecondLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if( !exp.equalp(CachedConstants.z1256149)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable RequireThirdLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if( !exp.equalp(CachedConstants.z1256119)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable RequireFourthLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if( !exp.equalp(CachedConstants.z1256107)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable EvaluateTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeTypeSymbol)) != null) {
return CheckSingleNonMarker(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only for exactly one argument not equal to m256552; zero arguments, or two or more,
/// fail.
/// </summary>
public Flowable CheckSingleNonMarker(Compound exp, Frame cframe, Environment env, Globals globals)
{
if(!(exp == Compound.nil || exp.cdr != Compound.nil ||  !exp.car.equalp(CachedConstants.m256552))) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Labels 6, 4 and 3 are flatmap steps that take the previous step's frame from arg; labels 5, 2, 1
/// and 0 are promises that take their frame from state. Any other label returns null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable res = null;
switch(label) {
case 6: res = BindFirstAndRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 5: res = InterleaveSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
break;
case 4: res = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 3: res = BindWholeSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
break;
case 2: res = (RequireThirdLiteral((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]))
.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
break;
case 1: res = (RequireSecondLiteral((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]))
.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]));
break;
case 0: res = RequireFirstLiteral((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
break;
}
return res;
}
/// <summary>
/// Registers the instance in the given environment under RectangularShapeElementTypeSymbol, which
/// is also its type.
/// </summary>
public StreamFormEvaluator(Environment e, Globals g)
{
env=e;
globals=g;
type=SymbolRegistry.RectangularShapeElementTypeSymbol;
env.defineVariable(SymbolRegistry.RectangularShapeElementTypeSymbol, this);
}
/// <summary>
/// Each match starts with no bindings.
/// </summary>
public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{
Flowable res = null;
Frame emptyFrame = PairFrame.nil;
res= EvaluateForm(exp, emptyFrame, env, globals);
return res;
}
}
}
