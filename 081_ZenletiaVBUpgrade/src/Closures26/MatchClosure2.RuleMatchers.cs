/*
 * Matchers for one rewrite rule over s-expression trees, plus the body that uses them. Each
 * matcher takes an expression and a binding frame and returns either the empty stream, meaning no
 * match, or a frame (or a stream of frames) carrying the new bindings. Form matchers check the
 * head symbol through WfeHelper and hand the argument list to a list matcher, and each list
 * matcher passes its extended frame on to the next. Segment variables are SegmentAtom objects
 * whose end is moved in place while elements are consumed, so a frame that already holds one sees
 * it grow. EvaluateRuleBody matches the expression bound to ObjectName and builds one of two call
 * expressions depending on the outcome.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26 {

public partial class MatchClosure2: ClosureAtom {

/// <summary>
/// Succeeds only for an IdPercent form; the helper's non-null result is a Compound whose cdr is the
/// argument list passed on.
/// </summary>
public Flowable MatchSingleSymbolForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.IdPercentSymbol))!=null){
return MatchSingleSymbol(((Compound)(object)exp).cdr, cframe, env, globals);
}else {
return KStream.theEmptyStream;
}
}

public Flowable MatchSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Passes when the list has exactly one element and it equals ControlsName; the frame is returned
// unchanged because nothing is bound.
if (!((object)exp==(object)Compound.nil?true:(object)exp.cdr!=(object)Compound.nil||!exp.car.equalp((Sexp)VbUpgradeNameAtoms.ControlsName))){
return cframe;
}else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Accepts only a WfcObject form and matches its arguments as a segment sequence.
/// </summary>
public Flowable MatchDoubleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.WfcObjectSymbol))!=null){
return MatchSegmentList(((Compound)(object)exp).cdr, cframe, env, globals);
}else {
return KStream.theEmptyStream;
}
}

public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
{
return MatchSegmentSequence(exp, exp, cframe, env, globals);
}

/// <summary>
/// Greedily collects leading elements that match an AttributeList form into the Attributes segment,
/// then hands the first non-matching element and the rest to MatchTailAfterFirst.
/// </summary>
public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable res=null;
Frame pframe=cframe;
// The segment starts empty (start and end both at exp); the binding in cframe refers to this
// object, so later setEnd calls widen what Attributes covers.
SegmentAtom vars=new SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, (Flowable)vars));
while (!((object)exp==(object)Compound.nil)){
// Elements are matched against pframe, which holds the results of earlier elements, while cframe
// holds only the Attributes binding.
if ((object)(res=MatchElement(exp.car, pframe, env, globals))==(object)KStream.theEmptyStream){
return MatchTailAfterFirst(exp, cframe, env, globals);
}
exp=exp.cdr;
// With more than one candidate frame, the remaining list is resumed once per frame through delayed
// call 136 instead of the loop.
if (!res.isSingletonStream()){
return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 136, new object[] { exp, iseg, env, globals }));
}else {
pframe=(Frame)(object)res.getHead();
}
// Moves the segment end past the element just matched; for (a b c) where a and b match, Attributes
// ends up covering (a b).
vars.setEnd(exp);
}
return MatchTailAfterFirst(exp, cframe, env, globals);
}

public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchAtomForm(exp, cframe, env, globals);
}

/// <summary>
/// Binds ActiveXFlag to the first unmatched element, requires a Constructor form right after it,
/// and continues with the elements after that through delayed call 135.
/// </summary>
public Flowable MatchTailAfterFirst(Compound exp, Frame cframe, Environment env, Globals globals)
{
// An empty remainder fails, so a list in which every element matched the attribute form never
// matches as a whole.
if ((object)exp==(object)Compound.nil){
return KStream.theEmptyStream;
}
cframe=cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, (Flowable)exp.car));
exp=exp.cdr;
if ((object)exp==(object)Compound.nil){
return KStream.theEmptyStream;
}
Flowable res=MatchSegmentForm(exp.car, cframe, env, globals);
return res.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 135, new object[] { exp.cdr, env, globals }));
}

/// <summary>
/// Binds Name to the first element and Rest to every element after it; an empty list fails.
/// </summary>
public Flowable MatchRestAfterFirst(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp==(object)Compound.nil){
return KStream.theEmptyStream;
}
cframe=cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable)exp.car));
exp=exp.cdr;
return BindRemainder4(exp, exp, cframe, env, globals);
}

public Flowable BindRemainder4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// The assignment's value is the extended frame, which is returned as a singleton result.
return cframe=cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}

/// <summary>
/// Accepts only a Constructor form and checks its arguments with MatchLeadingSkip.
/// </summary>
public Flowable MatchSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.ConstructorSymbol))!=null){
return MatchLeadingSkip(((Compound)(object)exp).cdr, cframe, env, globals);
}else {
return KStream.theEmptyStream;
}
}

public Flowable MatchLeadingSkip(Compound exp, Frame cframe, Environment env, Globals globals)
{
// True only when the list is non-empty and its first element equals UltraWinListBarGroupTypeName;
// that element is dropped and the rest goes to S0.
if (!((object)exp==(object)Compound.nil?true:!exp.car.equalp((Sexp)VbUpgradeNameAtoms.UltraWinListBarGroupTypeName))){
exp=exp.cdr;
}else {
return KStream.theEmptyStream;
}
return BindRestSegment22(exp, exp, cframe, env, globals);
}

public Flowable BindRestSegment22(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// S0 covers the remaining list up to its end, which may be empty.
return cframe=cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}

public Flowable MatchAtomForm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Accepts only an AttributeList form; its arguments go to the segment-variable check.
if ((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AttributeListSymbol))!=null){
return MatchWithBindingCheck(((Compound)(object)exp).cdr, cframe, env, globals);
}else {
return KStream.theEmptyStream;
}
}

public Flowable MatchWithBindingCheck(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The first AttributeList binds X to its arguments, and each later one in the same frame must
// repeat those arguments exactly.
if ((object)cframe.getValue(WellKnownSymbols.XSymbol)!=null){
return MatchBoundSegment3(exp, cframe, env, globals);
}else {
return MatchSegmentInterleave4(exp, exp, cframe, env, globals);
}
}

/// <summary>
/// The check in the loop succeeds only on an empty tail, so each pass extends X by one element and
/// the final call returns cframe with X covering the whole argument list.
/// </summary>
public Flowable MatchSegmentInterleave4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame pframe=cframe;
Flowable res=null;
SegmentAtom vars=new SegmentAtom(iseg, exp);
cframe=cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable)vars));
while (!((object)exp==(object)Compound.nil)){
if ((object)(res=CheckEmptyTail(exp, cframe, env, globals))!=(object)KStream.theEmptyStream){
return res.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 134, new object[] { exp, iseg, pframe, env, globals }));
}
exp=exp.cdr;
vars.setEnd(exp);
}
return CheckEmptyTail(exp, cframe, env, globals);
}

/// <summary>
/// Compares the arguments element by element with the segment already bound to X, using equalp.
/// </summary>
public Flowable MatchBoundSegment3(Compound exp, Frame cframe, Environment env, Globals globals)
{
Compound start=null;
Compound end=null;
Sexp vvgc=cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
if (vvgc is SegmentAtom){
SegmentAtom seg=(SegmentAtom)vvgc;
// Despite their names, end walks forward from the segment's start and stops at its end reference;
// with X bound to (a b), arguments (a b) match while (a) or (a b c) fail.
start=seg.getEnd();
end=seg.getStart();
}else {
// A non-segment value under X cannot be compared, so matching aborts with an exception rather than
// failing quietly.
throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
while (!((object)end==(object)start)){
if (!((object)exp==(object)Compound.nil)){
if (!exp.car.equalp(end.car)){
return KStream.theEmptyStream;
}
}else {
return KStream.theEmptyStream;
}
end=end.cdr;
exp=exp.cdr;
}
// After the bound elements are consumed, no extra arguments may remain.
return MatchEmptyEnd(exp, cframe, env, globals);
}

public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp==(object)Compound.nil){
return cframe;
}else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Succeeds only when no elements remain, returning the frame unchanged.
/// </summary>
public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp==(object)Compound.nil){
return cframe;
}else {
return KStream.theEmptyStream;
}
}

public Flowable EvaluateRuleBody(Environment env, Globals globals)
{
// Only the first value bound to ObjectName is matched, starting from an empty frame.
Sexp exp=env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).getHead();
Flowable res=null;
Frame nullframe=PairFrame.nil;
if ((object)(res=MatchRuleHead(exp, nullframe, env, globals))!=(object)KStream.theEmptyStream){
// Only the first successful frame is used; any further alternatives in the stream are ignored.
env=env.adjoin((Frame)(object)res.getHead());
Flowable call=env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
Flowable dot=env.lookupVariable(WellKnownSymbols.DotSymbol);
Flowable control=env.lookupVariable(WellKnownSymbols.ControlSymbol);
Flowable innerDot=env.lookupVariable(WellKnownSymbols.DotSymbol);
Flowable valueItemsId=env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
Compound valueItemsKey;
// The single-element key lists live in static fields of VbUpgradeNameAtoms, built on first use and
// shared by later calls.
if ((object)VbUpgradeNameAtoms.CachedCompound54!=null){
valueItemsKey=VbUpgradeNameAtoms.CachedCompound54;
}else {
valueItemsKey=new Compound((Sexp)VbUpgradeNameAtoms.ValueItemsName, (Compound)Compound.nil);
VbUpgradeNameAtoms.CachedCompound54=valueItemsKey;
}
Flowable valueItems=valueItemsId.apply(valueItemsKey, (Flowable)null, globals);
Flowable valuesDot=env.lookupVariable(WellKnownSymbols.DotSymbol);
Flowable valuesId=env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
Compound valuesKey;
if ((object)VbUpgradeNameAtoms.CachedCompound53!=null){
valuesKey=VbUpgradeNameAtoms.CachedCompound53;
}else {
valuesKey=new Compound((Sexp)VbUpgradeNameAtoms.ValuesName, (Compound)Compound.nil);
VbUpgradeNameAtoms.CachedCompound53=valuesKey;
}
Flowable values=valuesId.apply(valuesKey, (Flowable)null, globals);
Flowable addId=env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
Compound addKey;
if ((object)VbUpgradeNameAtoms.CachedCompound51!=null){
addKey=VbUpgradeNameAtoms.CachedCompound51;
}else {
addKey=new Compound((Sexp)VbUpgradeNameAtoms.AddName, (Compound)Compound.nil);
VbUpgradeNameAtoms.CachedCompound51=addKey;
}
// Builds call(dot(Control, dot(id(ValueItems), dot(id(Values), id(Add)))), param(dot(this(),
// id(Name)))), where Control comes from the matched frame.
return call.apply(dot.apply(control.crossCons(innerDot.apply(valueItems.crossCons(valuesDot.apply(values.crossCons(addId.apply(addKey, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Compound)Compound.nil, (Flowable)null, globals)
.crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}else {
// Without a match, the environment is extended with an empty frame so the lookups below see only
// outer bindings.
res=PairFrame.nil;
env=env.adjoin((Frame)(object)res.getHead());
Flowable call=env.lookupVariable(WellKnownSymbols.CallPercentSymbol);
Flowable dot=env.lookupVariable(WellKnownSymbols.DotSymbol);
Flowable objectName=env.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
Flowable addId=env.lookupVariable(WellKnownSymbols.IdPercentSymbol);
Compound addKey;
if ((object)VbUpgradeNameAtoms.CachedCompound51!=null){
addKey=VbUpgradeNameAtoms.CachedCompound51;
}else {
addKey=new Compound((Sexp)VbUpgradeNameAtoms.AddName, (Compound)Compound.nil);
VbUpgradeNameAtoms.CachedCompound51=addKey;
}
// Builds call(dot(ObjectName, id(Add)), param(dot(this(), id(Name)))), applying Add directly to
// the unmatched expression.
return call.apply(dot.apply(objectName.crossCons(addId.apply(addKey, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
.crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.DotSymbol).apply(env.lookupVariable(WellKnownSymbols.ThisSymbol).apply((Compound)Compound.nil, (Flowable)null, globals)
.crossCons(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.NameSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
}

public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Accepts only a Dot form and checks its argument list.
if ((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.DotSymbol))!=null){
return MatchRuleArguments(((Compound)(object)exp).cdr, cframe, env, globals);
}else {
return KStream.theEmptyStream;
}
}

public Flowable MatchRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ((object)exp==(object)Compound.nil){
return KStream.theEmptyStream;
}
// Control is bound to the first argument before the length check, but that frame is dropped if the
// check fails.
cframe=cframe.addBinding(new Binding(WellKnownSymbols.ControlSymbol, (Flowable)exp.car));
exp=exp.cdr;
// Requires exactly two arguments in total; the second is matched by MatchOptionalHead2 with the
// Control binding in place.
if ((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil){
return KStream.theEmptyStream;
}
return MatchOptionalHead2(exp.car, cframe, env, globals);
}
}}
