/*
 * Implements four operations as one closure type, with closureid choosing which one runs: 3 for
 * width, 2 for weekday, 1 for day name and 0 for variable type. apply binds the single incoming
 * argument to Expression, then the operation's Eval method pattern-matches that expression against
 * ParamListType forms, or CallType forms that wrap one, and produces frames binding names such as
 * Handle, Date, Day or VarName. The first matching frame is adjoined to the environment, and the
 * result is built by applying functions looked up there, mostly FuncallKeyword over a compound
 * cached in VbFunctionMap plus coerced arguments. Matches that may yield several frames continue
 * through GenericPromise and GenericInternalFunction objects, which re-enter the class through
 * call with a numeric label, so every label passed at a construction site must keep matching its
 * case in call. Argument shapes that no pattern accepts yield Compound.nil.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures12
{
/// <summary>
/// The operation is fixed by closureid when the object is built. The environment given to the base
/// constructor is the env onto which apply adjoins each argument frame.
/// </summary>
[System.Serializable]
public class BankSelector : ClosureAtom {
/// <summary>
/// Accepts exactly one argument and returns a frame binding Expression to it. Zero arguments, or
/// two or more, give KStream.theEmptyStream, which apply turns into its fallback handling.
/// </summary>
public Flowable BindWidthArgs(Compound exp, Environment env, Globals globals) {
Frame res = PairFrame.nil;
// A non-nil list whose cdr is nil has length one. For example, (x) passes, while () and (x y)
// fail.
if(exp != Compound.nil && exp.cdr == Compound.nil) {
// The frame starts from PairFrame.nil, so Expression is its only binding.
res = res.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
return res;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Used by apply after the argument frame has been adjoined. It only forwards, so the work is done
/// in EvalWidthBody.
/// </summary>
public Flowable EvalWidth(Environment env, Globals globals) {
return EvalWidthBody(env, globals);
}
public Flowable EvalWidthBody(Environment env, Globals globals) {
// Expression was bound by BindWidthArgs. getHead takes its value out so it can be used as the form
// to match.
Sexp cursexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
// Only the first frame of the possibly multi-frame interleaved stream is used. When both the
// direct and the CallType shape could match, the order of the stream decides which bindings win.
if((schecked = MatchWidthParams(cursexp, iframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)schecked.getHead());
// For (ParamListType h a b) the bindings are Handle = h and OutputList = a segment starting at (a
// b). Width is applied to h consed onto that segment appended to an empty list. Width's result
// becomes the only element of the list passed to ArrowRes.
return env.lookupVariable(SymbolCatalog.ArrowRes)
.apply(env.lookupVariable(SymbolCatalog.Width)
.apply(env.lookupVariable(SymbolCatalog.Handle).crossCons(env.lookupVariable(SymbolCatalog.OutputList).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
} else 
{
schecked = PairFrame.nil;
// No shape matched, so the width form yields Compound.nil rather than failing.
return Compound.nil;
}
}
/// <summary>
/// Offers both accepted shapes as one stream: frames from a direct ParamListType form, interleaved
/// with frames from a CallType form that wraps one. iframe keeps the incoming frame so the deferred
/// alternative starts from the same bindings.
/// </summary>
public Flowable MatchWidthParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame iframe = cframe;
Flowable fwdas = null;
// The direct param-list match runs at once; only the CallType alternative is deferred.
fwdas = MatchWidthParamList(exp, cframe, env, globals);
// Label 18 makes call run MatchWidthCallAlt with the saved expression, frame, environment and
// globals.
return fwdas.interleave(new GenericPromise(this, 18, new object[] { exp, iframe, env, globals }) );
}
/// <summary>
/// Target of the deferred alternative. It gives call a fixed label through which to reach
/// MatchWidthCall.
/// </summary>
public Flowable MatchWidthCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchWidthCall(exp, cframe, env, globals);
}
/// <summary>
/// Accepts only a form whose functor is CallType. wfeFunctorCheckExpression returns null for
/// anything else, which gives the empty stream.
/// </summary>
public Flowable MatchWidthCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
// The cdr drops the CallType functor before the arguments are examined.
return MatchWidthCallArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs at least two call arguments. The first is skipped without inspection, the second must be a
/// ParamListType form, and anything after that is accepted without binding. For (CallType f
/// (ParamListType h x) y z) the bindings are Handle = h and OutputList over (x), and y and z are
/// consumed.
/// </summary>
public Flowable MatchWidthCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
cond = exp == Compound.nil;
if(! cond) {
// Each frame from the nested param-list match goes through label 17 to MatchWidthCallRest with the
// remaining call arguments. A frame survives only if that tail is accepted.
return MatchWidthCallParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }) );
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Starts the tail loop, also recording the whole tail as iseg.
/// </summary>
public Flowable MatchWidthCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchWidthCallRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the tail one element at a time and threads the current frame through. When a step yields a
/// single frame, the loop continues in place. When a step yields several frames, they are fanned
/// out with flatmap through label 16, which re-enters this method for each frame with the elements
/// still left. If any element yields the empty stream, the whole tail fails.
/// </summary>
public Flowable MatchWidthCallRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchWidthCallAny(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
// exp has already been advanced past the element just matched, so each resumed branch starts at
// the next element.
return fwdas.flatmap(new GenericInternalFunction(this, 16, new object[] { exp, iseg, env, globals }) );
}
}else 
{
// exp is non-empty at this point, so MatchWidthCallEnd returns the empty stream.
return MatchWidthCallEnd(exp, cframe, env, globals);
}
}
// Reached with exp nil after every element was accepted. The frame returned is cframe, the one
// passed in, which equals the threaded frame only while MatchWidthCallAny leaves frames unchanged.
return MatchWidthCallEnd(exp, cframe, env, globals);
}
/// <summary>
/// Accepts any element and returns the incoming frame untouched, so trailing call arguments are
/// never bound.
/// </summary>
public Flowable MatchWidthCallAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
}
/// <summary>
/// Succeeds with the given frame only when the list is exhausted.
/// </summary>
public Flowable MatchWidthCallEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Performs the same ParamListType check as MatchWidthParamList, applied to the param list nested
/// inside a CallType form.
/// </summary>
public Flowable MatchWidthCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchWidthCallParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs at least one element. The first becomes Handle and the remainder, possibly empty, becomes
/// OutputList. An empty param list fails.
/// </summary>
public Flowable MatchWidthCallParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
// Handle is bound to the element itself, as it appears in the form.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Handle, (Flowable)exp.car));
exp = exp.cdr;
}else 
{
return KStream.theEmptyStream;
}
return BindWidthCallOutputList(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds OutputList to a SegmentAtom that runs from exp to Compound.nil. It succeeds even when exp
/// is already nil, giving an empty segment.
/// </summary>
public Flowable BindWidthCallOutputList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(SymbolCatalog.OutputList, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
/// <summary>
/// Direct param-list shape for width. It requires the ParamListType functor and then makes the same
/// Handle and OutputList bindings as the nested case.
/// </summary>
public Flowable MatchWidthParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchWidthParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Handle from the first element and the remainder as OutputList. An empty list fails.
/// </summary>
public Flowable MatchWidthParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Handle, (Flowable)exp.car));
exp = exp.cdr;
}else 
{
return KStream.theEmptyStream;
}
return BindWidthOutputList(exp, exp, cframe, env, globals);
}
/// <summary>
/// Twin of BindWidthCallOutputList for the direct form. It always succeeds.
/// </summary>
public Flowable BindWidthOutputList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(SymbolCatalog.OutputList, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
/// <summary>
/// Applies the same one-argument rule as BindWidthArgs, binding Expression for EvalWeekday.
/// </summary>
public Flowable BindWeekdayArgs(Compound exp, Environment env, Globals globals) {
Frame res = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
res = res.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
return res;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Forwards to EvalWeekdayBody.
/// </summary>
public Flowable EvalWeekday(Environment env, Globals globals) {
return EvalWeekdayBody(env, globals);
}
/// <summary>
/// Tries two shapes in order. The first is a date followed only by no-argument DefaultValue
/// placeholders, given directly or inside a CallType form. The second is a direct param list of
/// exactly a date and a first-day value. The first shape wins whenever the second element is a
/// placeholder: (ParamListType d (DefaultValue)) takes the first branch, while (ParamListType d k),
/// with k not a placeholder, falls to the second.
/// </summary>
public Flowable EvalWeekdayBody(Environment env, Globals globals) {
Sexp cursexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
// cond is true when the defaults shape fails.
bool cond = (schecked = MatchWeekdayDefaultParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
// The first frame's bindings, such as Date, become visible to the lookups that follow.
env = env.adjoin((Frame)schecked.getHead());
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
// VbFunctionMap.CompoundSlot003 caches a one-element compound holding DateWeekdayName. It is built
// on first use and stored back, so later calls reuse the same instance, including calls from the
// two-argument branch.
Compound a3 = (Compound)VbFunctionMap.CompoundSlot003;
if(a3 != null) {
} else {
a3 =  new Compound((Sexp)VbFunctionMap.DateWeekdayName, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot003 = a3;
}
// FuncallKeyword is applied to the IdKeyword result for the cached compound, followed by Date
// coerced through ForceType with DateType. Placeholder arguments contribute nothing.
return op.apply(cpsk.apply(a3, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DateType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Date).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
} else 
{
// Tried only after the defaults shape has failed. This shape has no CallType variant.
cond = (schecked = MatchWeekdayTwoParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
env = env.adjoin((Frame)schecked.getHead());
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a4 = (Compound)VbFunctionMap.CompoundSlot003;
if(a4 != null) {
} else {
a4 =  new Compound((Sexp)VbFunctionMap.DateWeekdayName, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot003 = a4;
}
// opa and opb are the same function reference and coerced Date that the one-argument branch
// builds.
Flowable opa = cpsk.apply(a4, (Flowable)null, globals);
Flowable opb = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.DateType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Date).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.ForceType);
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.TypeType);
// CompoundSlot007 caches the VbDayOfWeekType compound. EvalDayNameBody's three-argument branch
// shares it.
Compound a5 = (Compound)VbFunctionMap.CompoundSlot007;
if(a5 != null) {
} else {
a5 =  new Compound((Sexp)VbFunctionMap.VbDayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot007 = a5;
}
// Builds the same call as the one-argument branch, plus a third element: FirstDay coerced through
// ForceType to the type that TypeType yields for the cached day-of-week compound.
return op.apply(opa.crossCons(opb.crossCons(op1a.apply(cpsk1a.apply(a5, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FirstDay).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
} else 
{
schecked = PairFrame.nil;
// Neither shape matched, so the weekday form yields Compound.nil.
return Compound.nil;
}
}
}
/// <summary>
/// Accepts the direct ParamListType form only.
/// </summary>
public Flowable MatchWeekdayTwoParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchWeekdayTwoParamsArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWeekdayTwoParamsArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
// The length must be exactly two, with the first element bound to Date and the second to FirstDay.
// One or three elements fail.
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.FirstDay, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Interleaves the direct defaults shape with the CallType shape, which is deferred under label 15.
/// Both start from the incoming frame.
/// </summary>
public Flowable MatchWeekdayDefaultParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame iframe = cframe;
Flowable fwdas = null;
fwdas = MatchWeekdayParamList(exp, cframe, env, globals);
// When forced, label 15 runs MatchWeekdayCallAlt with the saved expression, frame, environment and
// globals.
return fwdas.interleave(new GenericPromise(this, 15, new object[] { exp, iframe, env, globals }) );
}
public Flowable MatchWeekdayCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchWeekdayCall(exp, cframe, env, globals);
}
public Flowable MatchWeekdayCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
return MatchWeekdayCallArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Skips the first call argument and requires a second one that matches the weekday param list.
/// Each resulting frame goes through label 14, which accepts whatever follows.
/// </summary>
public Flowable MatchWeekdayCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
cond = exp == Compound.nil;
if(! cond) {
// exp.cdr is the call tail after the param list, saved as state[0] for label 14.
return MatchWeekdayCallParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }) );
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWeekdayCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchWeekdayCallRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Uses the same frame-threading loop as MatchWidthCallRestSegment and resumes through label 13
/// when a step yields several frames.
/// </summary>
public Flowable MatchWeekdayCallRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchWeekdayCallAny(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
// exp already points past the matched element for the resumed branches.
return fwdas.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchWeekdayCallEnd(exp, cframe, env, globals);
}
}
return MatchWeekdayCallEnd(exp, cframe, env, globals);
}
public Flowable MatchWeekdayCallAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
}
public Flowable MatchWeekdayCallEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWeekdayCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchWeekdayCallParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first element binds Date. Every later element must be a DefaultValue placeholder, which
/// MatchWeekdayCallDefaults checks.
/// </summary>
public Flowable MatchWeekdayCallParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
exp = exp.cdr;
}else 
{
return KStream.theEmptyStream;
}
// The same tail is passed both as the list to walk and as iseg.
return MatchWeekdayCallDefaults(exp, exp, cframe, env, globals);
}
/// <summary>
/// Walks the elements after Date and accepts each one only if it is a no-argument DefaultValue
/// form. A single non-placeholder makes the whole list fail. Results with several frames resume
/// through label 12.
/// </summary>
public Flowable MatchWeekdayCallDefaults(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchWeekdayCallDefault(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
// Label 12 re-enters this loop for each frame with the elements still left.
return fwdas.flatmap(new GenericInternalFunction(this, 12, new object[] { exp, iseg, env, globals }) );
}
}else 
{
// exp is still non-empty, so this returns the empty stream.
return MatchWeekdayCallDefaultsEnd(exp, cframe, env, globals);
}
}
return MatchWeekdayCallDefaultsEnd(exp, cframe, env, globals);
}
public Flowable MatchWeekdayCallDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchWeekdayCallDefaultValue(exp, cframe, env, globals);
}
public Flowable MatchWeekdayCallDefaultsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Placeholder test. The functor must be DefaultValue, and the Args step then requires no
/// arguments, so (DefaultValue) passes and (DefaultValue x) fails.
/// </summary>
public Flowable MatchWeekdayCallDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchWeekdayCallDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWeekdayCallDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Direct-form twin of MatchWeekdayCallParamList, used by MatchWeekdayDefaultParams.
/// </summary>
public Flowable MatchWeekdayParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchWeekdayParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Date from the first element and hands the remainder to MatchWeekdayDefaults. An empty list
/// fails.
/// </summary>
public Flowable MatchWeekdayParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
exp = exp.cdr;
}else 
{
return KStream.theEmptyStream;
}
return MatchWeekdayDefaults(exp, exp, cframe, env, globals);
}
/// <summary>
/// Placeholder loop for the direct form. Results with several frames resume through label 11.
/// </summary>
public Flowable MatchWeekdayDefaults(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchWeekdayDefault(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 11, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchWeekdayDefaultsEnd(exp, cframe, env, globals);
}
}
return MatchWeekdayDefaultsEnd(exp, cframe, env, globals);
}
public Flowable MatchWeekdayDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchWeekdayDefaultValue(exp, cframe, env, globals);
}
public Flowable MatchWeekdayDefaultsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Applies the same no-argument DefaultValue test as MatchWeekdayCallDefaultValue.
/// </summary>
public Flowable MatchWeekdayDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchWeekdayDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchWeekdayDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Expression from exactly one argument for EvalDayName.
/// </summary>
public Flowable BindDayNameArgs(Compound exp, Environment env, Globals globals) {
Frame res = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
res = res.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
return res;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvalDayName(Environment env, Globals globals) {
return EvalDayNameBody(env, globals);
}
/// <summary>
/// Tries six shapes in a fixed order and returns on the first that matches, so earlier shapes
/// shadow later ones. The shapes are: three arguments with a non-placeholder third; Day then TRUE;
/// Day then FALSE; Day alone; Day and Abbreviation; and anything else. In the second to fifth
/// shapes, trailing no-argument DefaultValue placeholders are allowed. For (ParamListType d TRUE
/// (DefaultValue)), the first shape rejects the placeholder and the second shape matches.
/// </summary>
public Flowable EvalDayNameBody(Environment env, Globals globals) {
Sexp cursexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
// Shape one takes exactly three arguments, given directly or inside a CallType form, where the
// third is not a placeholder.
bool cond = (schecked = MatchDayNameFullParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
env = env.adjoin((Frame)schecked.getHead());
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
// CompoundSlot008 caches the DateWeekdayNameFunc compound. The Day-and-Abbreviation branch shares
// it.
Compound a1 = (Compound)VbFunctionMap.CompoundSlot008;
if(a1 != null) {
} else {
a1 =  new Compound((Sexp)VbFunctionMap.DateWeekdayNameFunc, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot008 = a1;
}
Flowable opa = cpsk.apply(a1, (Flowable)null, globals);
// Day is coerced through ForceType with IntegerType.
Flowable opa1 = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
// Applies EqualQuery to the DefaultValue result and Abbreviation. When the head of that comparison
// is Globals.FALSE by reference, the argument is a real value and is coerced with BooleanType.
// Otherwise the placeholder is replaced by Globals.FALSE.
Flowable opc1 = (object)env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DefaultValue).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Abbreviation).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE ? env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Abbreviation).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : (Flowable)Globals.FALSE;
Flowable op1 = env.lookupVariable(SymbolCatalog.ForceType);
Flowable cpsk1 = env.lookupVariable(SymbolCatalog.TypeType);
// Reuses CompoundSlot007, the day-of-week type compound that the weekday form also builds.
Compound a2 = (Compound)VbFunctionMap.CompoundSlot007;
if(a2 != null) {
} else {
a2 =  new Compound((Sexp)VbFunctionMap.VbDayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot007 = a2;
}
// Passes four elements to FuncallKeyword: the cached function, the integer Day, the boolean or
// FALSE abbreviation flag, and DayFirst coerced to the day-of-week type.
return op.apply(opa.crossCons(opa1.crossCons(opc1.crossCons(op1.apply(cpsk1.apply(a2, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.DayFirst).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
} else 
{
// Shape two is Day followed by an element equal to Globals.TRUE and optional placeholders.
// Abbreviation is not bound in this shape.
cond = (schecked = MatchDayNameAbbreviatedParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
env = env.adjoin((Frame)schecked.getHead());
Flowable res;
// IsDayNumericAbbreviated checks Day's type. Any head other than Globals.FALSE selects the numeric
// path.
if((object)IsDayNumericAbbreviated(env, globals).getHead() != (object)Globals.FALSE) {
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
// CompoundSlot006 caches the AbbreviatedDayNameGetter compound for both paths of this branch.
Compound a3 = (Compound)VbFunctionMap.CompoundSlot006;
if(a3 != null) {
} else {
a3 =  new Compound((Sexp)VbFunctionMap.AbbreviatedDayNameGetter, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot006 = a3;
}
Flowable opa = cpsk.apply(a3, (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.CastKeyword);
// On the numeric path, Day goes through ArrowRes and then VbFunctionMap.OneValue is subtracted
// with MinusKeyword.
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)VbFunctionMap.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable opa1 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
// CompoundSlot005 caches the DayOfWeekType compound. All six numeric and non-numeric paths of
// shapes two to four share it.
Compound a4 = (Compound)VbFunctionMap.CompoundSlot005;
if(a4 != null) {
} else {
a4 =  new Compound((Sexp)VbFunctionMap.DayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot005 = a4;
}
// CastKeyword is applied to the difference and to the ConstructorKeyword result for DayOfWeekType.
// The cast value is the only argument passed to the cached getter through FuncallKeyword.
res = op.apply(opa.crossCons(op1a.apply(cpsk1a.crossCons(opa1.apply(a4, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
} else 
{
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a5 = (Compound)VbFunctionMap.CompoundSlot006;
if(a5 != null) {
} else {
a5 =  new Compound((Sexp)VbFunctionMap.AbbreviatedDayNameGetter, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot006 = a5;
}
Flowable opa = cpsk.apply(a5, (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.CastKeyword);
// On the non-numeric path, Day is first coerced through ForceType with IntegerType instead of
// going through ArrowRes. The rest is identical to the numeric path.
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)VbFunctionMap.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable opa1 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
Compound a6 = (Compound)VbFunctionMap.CompoundSlot005;
if(a6 != null) {
} else {
a6 =  new Compound((Sexp)VbFunctionMap.DayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot005 = a6;
}
res = op.apply(opa.crossCons(op1a.apply(cpsk1a.crossCons(opa1.apply(a6, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
// The two paths differ only in how Day is turned into a number before the subtraction.
return res;
} else 
{
// Shape three is Day followed by an element equal to Globals.FALSE and optional placeholders. It
// is built like shape two but calls the DayNameGetter cached in CompoundSlot004.
cond = (schecked = MatchDayNameFullNameParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
env = env.adjoin((Frame)schecked.getHead());
Flowable res;
// The type check on Day chooses between ArrowRes and an integer coercion before OneValue is
// subtracted.
if((object)IsDayNumericFullName(env, globals).getHead() != (object)Globals.FALSE) {
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a7 = (Compound)VbFunctionMap.CompoundSlot004;
if(a7 != null) {
} else {
a7 =  new Compound((Sexp)VbFunctionMap.DayNameGetter, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot004 = a7;
}
Flowable opa = cpsk.apply(a7, (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.CastKeyword);
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)VbFunctionMap.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable opa1 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
Compound a8 = (Compound)VbFunctionMap.CompoundSlot005;
if(a8 != null) {
} else {
a8 =  new Compound((Sexp)VbFunctionMap.DayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot005 = a8;
}
res = op.apply(opa.crossCons(op1a.apply(cpsk1a.crossCons(opa1.apply(a8, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
} else 
{
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a9 = (Compound)VbFunctionMap.CompoundSlot004;
if(a9 != null) {
} else {
a9 =  new Compound((Sexp)VbFunctionMap.DayNameGetter, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot004 = a9;
}
Flowable opa = cpsk.apply(a9, (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.CastKeyword);
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)VbFunctionMap.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable opa1 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
Compound a10 = (Compound)VbFunctionMap.CompoundSlot005;
if(a10 != null) {
} else {
a10 =  new Compound((Sexp)VbFunctionMap.DayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot005 = a10;
}
res = op.apply(opa.crossCons(op1a.apply(cpsk1a.crossCons(opa1.apply(a10, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
return res;
} else 
{
// Shape four is Day alone, possibly followed by placeholders. It produces exactly the same call as
// shape three, using the DayNameGetter compound.
cond = (schecked = MatchDayNameDayOnlyParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
env = env.adjoin((Frame)schecked.getHead());
Flowable res;
if((object)IsDayNumericDayOnly(env, globals).getHead() != (object)Globals.FALSE) {
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a11 = (Compound)VbFunctionMap.CompoundSlot004;
if(a11 != null) {
} else {
a11 =  new Compound((Sexp)VbFunctionMap.DayNameGetter, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot004 = a11;
}
Flowable opa = cpsk.apply(a11, (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.CastKeyword);
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)VbFunctionMap.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable opa1 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
Compound a12 = (Compound)VbFunctionMap.CompoundSlot005;
if(a12 != null) {
} else {
a12 =  new Compound((Sexp)VbFunctionMap.DayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot005 = a12;
}
res = op.apply(opa.crossCons(op1a.apply(cpsk1a.crossCons(opa1.apply(a12, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
} else 
{
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a13 = (Compound)VbFunctionMap.CompoundSlot004;
if(a13 != null) {
} else {
a13 =  new Compound((Sexp)VbFunctionMap.DayNameGetter, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot004 = a13;
}
Flowable opa = cpsk.apply(a13, (Flowable)null, globals);
Flowable op1a = env.lookupVariable(SymbolCatalog.CastKeyword);
Flowable cpsk1a = env.lookupVariable(SymbolCatalog.MinusKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)VbFunctionMap.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
Flowable opa1 = env.lookupVariable(SymbolCatalog.ConstructorKeyword);
Compound a14 = (Compound)VbFunctionMap.CompoundSlot005;
if(a14 != null) {
} else {
a14 =  new Compound((Sexp)VbFunctionMap.DayOfWeekType, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot005 = a14;
}
res = op.apply(opa.crossCons(op1a.apply(cpsk1a.crossCons(opa1.apply(a14, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
return res;
} else 
{
// Shape five is Day and Abbreviation as real values, with any further arguments being
// placeholders. For (ParamListType d a (DefaultValue)), shape one rejects the placeholder third
// and this shape matches.
cond = (schecked = MatchDayNameAbbreviationParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
env = env.adjoin((Frame)schecked.getHead());
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
Compound a15 = (Compound)VbFunctionMap.CompoundSlot008;
if(a15 != null) {
} else {
a15 =  new Compound((Sexp)VbFunctionMap.DateWeekdayNameFunc, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot008 = a15;
}
// Calls the cached DateWeekdayNameFunc with Day coerced to integer and Abbreviation coerced to
// boolean. No DayFirst argument is passed.
return op.apply(cpsk.apply(a15, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.BooleanType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Abbreviation).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
} else 
{
// MatchDayNameAnyParams accepts every expression, and both outcomes return Compound.nil, so any
// remaining shape gives Compound.nil.
cond = (schecked = MatchDayNameAnyParams(cursexp, iframe, env, globals)) == KStream.theEmptyStream;
if(! cond) {
return Compound.nil;
} else {
schecked = PairFrame.nil;
return Compound.nil;
}
}
}
}
}
}
}
/// <summary>
/// Catch-all matcher that returns the incoming frame for any expression.
/// </summary>
public Flowable MatchDayNameAnyParams(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
}
public Flowable MatchDayNameAbbreviationParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchDayNameAbbreviationArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires at least two elements and binds Day and Abbreviation in that order. The remainder is
/// then checked for placeholders.
/// </summary>
public Flowable MatchDayNameAbbreviationArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
cond = exp == Compound.nil;
if(! cond) {
// Abbreviation takes the second element whatever it is. When that element is TRUE, FALSE or a
// placeholder, either an earlier shape has already matched or this shape fails on the remainder
// too.
cframe = cframe.addBinding(new Binding(SymbolCatalog.Abbreviation, (Flowable)exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
return MatchDayNameAbbreviationDefaults(exp, exp, cframe, env, globals);
}
/// <summary>
/// Placeholder loop for shape five. Results with several frames resume through label 10.
/// </summary>
public Flowable MatchDayNameAbbreviationDefaults(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchDayNameAbbreviationDefault(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchDayNameAbbreviationDefaultsEnd(exp, cframe, env, globals);
}
}
return MatchDayNameAbbreviationDefaultsEnd(exp, cframe, env, globals);
}
public Flowable MatchDayNameAbbreviationDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchDayNameAbbreviationDefaultValue(exp, cframe, env, globals);
}
public Flowable MatchDayNameAbbreviationDefaultsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameAbbreviationDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchDayNameAbbreviationDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameAbbreviationDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Gets Day's type by applying the function that MUtils.the_sexecuting returns for GetTypeSymbol
/// and the SymbolTable binding. It reports Globals.TRUE when that type is VbNumericType and
/// Globals.FALSE otherwise.
/// </summary>
public Flowable IsDayNumericDayOnly(Environment env, Globals globals) {
Sexp sexpcursexp = MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
// Any result other than the empty stream counts as numeric.
if((schecked = MatchNumericDayOnly(sexpcursexp, iframe, env, globals)) != KStream.theEmptyStream) {
return Globals.TRUE;
} else 
{
schecked = PairFrame.nil;
return Globals.FALSE;
}
}
/// <summary>
/// Succeeds with the incoming frame only when AMHelper.isType accepts the expression as
/// VbNumericType.
/// </summary>
public Flowable MatchNumericDayOnly(Sexp expr, Frame cframe, Environment env, Globals globals) {
if(! AMHelper.isType(SymbolCatalog.VbNumericType, expr, env, globals)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchDayNameDayOnlyParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchDayNameDayOnlyArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Day from the first element and requires every later element to be a placeholder. An empty
/// list fails.
/// </summary>
public Flowable MatchDayNameDayOnlyArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
exp = exp.cdr;
}else 
{
return KStream.theEmptyStream;
}
return MatchDayNameDayOnlyDefaults(exp, exp, cframe, env, globals);
}
/// <summary>
/// Placeholder loop for shape four. Results with several frames resume through label 9.
/// </summary>
public Flowable MatchDayNameDayOnlyDefaults(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchDayNameDayOnlyDefault(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchDayNameDayOnlyDefaultsEnd(exp, cframe, env, globals);
}
}
return MatchDayNameDayOnlyDefaultsEnd(exp, cframe, env, globals);
}
public Flowable MatchDayNameDayOnlyDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchDayNameDayOnlyDefaultValue(exp, cframe, env, globals);
}
public Flowable MatchDayNameDayOnlyDefaultsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameDayOnlyDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchDayNameDayOnlyDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameDayOnlyDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Performs the same type test as IsDayNumericDayOnly, used by shape three.
/// </summary>
public Flowable IsDayNumericFullName(Environment env, Globals globals) {
Sexp sexpcursexp = MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
if((schecked = MatchNumericFullName(sexpcursexp, iframe, env, globals)) != KStream.theEmptyStream) {
return Globals.TRUE;
} else 
{
schecked = PairFrame.nil;
return Globals.FALSE;
}
}
/// <summary>
/// Succeeds only for VbNumericType, exactly like MatchNumericDayOnly.
/// </summary>
public Flowable MatchNumericFullName(Sexp expr, Frame cframe, Environment env, Globals globals) {
if(! AMHelper.isType(SymbolCatalog.VbNumericType, expr, env, globals)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchDayNameFullNameParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchDayNameFullNameArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Day, then requires a second element equal, by equalp, to Globals.FALSE. That element is
/// consumed without a binding, and the remaining elements must be placeholders.
/// </summary>
public Flowable MatchDayNameFullNameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
// cond is true, meaning failure, when the second element is missing or is not FALSE.
cond = exp == Compound.nil || ! exp.car.equalp((Sexp)Globals.FALSE);
if(! cond) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
return MatchDayNameFullNameDefaults(exp, exp, cframe, env, globals);
}
/// <summary>
/// Placeholder loop for shape three. Results with several frames resume through label 8.
/// </summary>
public Flowable MatchDayNameFullNameDefaults(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchDayNameFullNameDefault(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchDayNameFullNameDefaultsEnd(exp, cframe, env, globals);
}
}
return MatchDayNameFullNameDefaultsEnd(exp, cframe, env, globals);
}
public Flowable MatchDayNameFullNameDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchDayNameFullNameDefaultValue(exp, cframe, env, globals);
}
public Flowable MatchDayNameFullNameDefaultsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameFullNameDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchDayNameFullNameDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameFullNameDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Performs the same type test as IsDayNumericDayOnly, used by shape two.
/// </summary>
public Flowable IsDayNumericAbbreviated(Environment env, Globals globals) {
Sexp sexpcursexp = MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
if((schecked = MatchNumericAbbreviated(sexpcursexp, iframe, env, globals)) != KStream.theEmptyStream) {
return Globals.TRUE;
} else 
{
schecked = PairFrame.nil;
return Globals.FALSE;
}
}
public Flowable MatchNumericAbbreviated(Sexp expr, Frame cframe, Environment env, Globals globals) {
if(! AMHelper.isType(SymbolCatalog.VbNumericType, expr, env, globals)) {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchDayNameAbbreviatedParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchDayNameAbbreviatedArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Day and requires the second element to equal Globals.TRUE. That element is consumed
/// without a binding.
/// </summary>
public Flowable MatchDayNameAbbreviatedArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
// Fails when there is no second element or when it is not TRUE.
cond = exp == Compound.nil || ! exp.car.equalp((Sexp)Globals.TRUE);
if(! cond) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
return MatchDayNameAbbreviatedDefaults(exp, exp, cframe, env, globals);
}
/// <summary>
/// Placeholder loop for shape two. Results with several frames resume through label 7.
/// </summary>
public Flowable MatchDayNameAbbreviatedDefaults(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchDayNameAbbreviatedDefault(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchDayNameAbbreviatedDefaultsEnd(exp, cframe, env, globals);
}
}
return MatchDayNameAbbreviatedDefaultsEnd(exp, cframe, env, globals);
}
public Flowable MatchDayNameAbbreviatedDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchDayNameAbbreviatedDefaultValue(exp, cframe, env, globals);
}
public Flowable MatchDayNameAbbreviatedDefaultsEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameAbbreviatedDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchDayNameAbbreviatedDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameAbbreviatedDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matcher for shape one: the direct param list, interleaved with the CallType form that is
/// deferred under label 6.
/// </summary>
public Flowable MatchDayNameFullParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame iframe = cframe;
Flowable fwdas = null;
fwdas = MatchDayNameParamList(exp, cframe, env, globals);
return fwdas.interleave(new GenericPromise(this, 6, new object[] { exp, iframe, env, globals }) );
}
public Flowable MatchDayNameCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchDayNameCall(exp, cframe, env, globals);
}
public Flowable MatchDayNameCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
return MatchDayNameCallArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Skips the first call argument and matches the second as the three-element param list. Each frame
/// goes through label 5, which accepts the remaining call arguments.
/// </summary>
public Flowable MatchDayNameCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
cond = exp == Compound.nil;
if(! cond) {
return MatchDayNameCallParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }) );
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchDayNameCallRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Frame-threading loop over the trailing call arguments. It resumes through label 4.
/// </summary>
public Flowable MatchDayNameCallRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchDayNameCallAny(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchDayNameCallEnd(exp, cframe, env, globals);
}
}
return MatchDayNameCallEnd(exp, cframe, env, globals);
}
public Flowable MatchDayNameCallAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
}
public Flowable MatchDayNameCallEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchDayNameCallParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// cond starts as a length test, so anything other than exactly three elements fails. Day and
/// Abbreviation are bound unconditionally. The third element becomes DayFirst only if it is not a
/// placeholder, so (ParamListType d a (DefaultValue)) fails here and falls through to a later
/// shape.
/// </summary>
public Flowable MatchDayNameCallParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp.Length() != 3;
if(! cond) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.Abbreviation, (Flowable)exp.car));
exp = exp.cdr;
// cond is reused with the opposite sense: true now means the third element is a placeholder, which
// rejects the match.
cond = MatchDayNameCallDefaultValue(exp.car, cframe, env, globals) != KStream.theEmptyStream;
if(cond) {
return KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Binding(SymbolCatalog.DayFirst, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameCallDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchDayNameCallDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameCallDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchDayNameParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Direct-form twin of MatchDayNameCallParamListArgs, with the same three-element rule and the same
/// non-placeholder third.
/// </summary>
public Flowable MatchDayNameParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp.Length() != 3;
if(! cond) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.Abbreviation, (Flowable)exp.car));
exp = exp.cdr;
cond = MatchDayNameDefaultValue(exp.car, cframe, env, globals) != KStream.theEmptyStream;
if(cond) {
return KStream.theEmptyStream;
} else {
cframe = cframe.addBinding(new Binding(SymbolCatalog.DayFirst, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null) {
return MatchDayNameDefaultValueArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchDayNameDefaultValueArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Applies the one-argument rule for EvalVarType.
/// </summary>
public Flowable BindVarTypeArgs(Compound exp, Environment env, Globals globals) {
Frame res = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
res = res.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
return res;
} else {
return KStream.theEmptyStream;
}
}
public Flowable EvalVarType(Environment env, Globals globals) {
return EvalVarTypeBody(env, globals);
}
/// <summary>
/// Matches a one-element param list, given directly or inside a CallType form, and hands the
/// adjoined environment to EvalVarTypeMatched. Other shapes give Compound.nil.
/// </summary>
public Flowable EvalVarTypeBody(Environment env, Globals globals) {
Sexp cursexp = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
if((schecked = MatchVarTypeParams(cursexp, iframe, env, globals)) != KStream.theEmptyStream) {
// The VarName binding from the first frame becomes visible to EvalVarTypeMatched.
env = env.adjoin((Frame)schecked.getHead());
return EvalVarTypeMatched(env, globals);
} else 
{
schecked = PairFrame.nil;
return Compound.nil;
}
}
/// <summary>
/// First defines VarNameType as the result of applying the GetTypeSymbol executor from SymbolTable
/// to VarName. All solutions of that value are forced before IsCurrencyOrObjectType reads
/// VarNameType, so this order must be kept. For currency and object types it then applies
/// LogDifferentBehaviorEwi to the cached VarTypeName compound. The value returned is FuncallKeyword
/// over the cached InfoVarTypeFunc compound and ArrowRes of VarName.
/// </summary>
public Flowable EvalVarTypeMatched(Environment env, Globals globals) {
((Sexp)env.defineVariable(SymbolCatalog.VarNameType, MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
Flowable logged;
// A head other than FALSE means VarNameType is a no-argument CurrencyType or ObjectType form.
if((object)IsCurrencyOrObjectType(env, globals).getHead() != (object)Globals.FALSE) {
Flowable ewi = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);
// CompoundSlot010 caches the VarTypeName compound that is passed to the logging function.
Compound a1 = (Compound)VbFunctionMap.CompoundSlot010;
if(a1 != null) {
} else {
a1 =  new Compound((Sexp)VbFunctionMap.VarTypeName, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot010 = a1;
}
logged = ewi.apply(a1, (Flowable)null, globals);
} else {
// Other types skip logging, and logged is set to Globals.TRUE so the following step has a value to
// force.
logged = Globals.TRUE;
}
// The logging result is forced here and then discarded; the returned value does not depend on it.
logged.forceAllSolutions();
Flowable op = env.lookupVariable(SymbolCatalog.FuncallKeyword);
Flowable cpsk = env.lookupVariable(SymbolCatalog.IdKeyword);
// CompoundSlot009 caches the InfoVarTypeFunc compound.
Compound a2 = (Compound)VbFunctionMap.CompoundSlot009;
if(a2 != null) {
} else {
a2 =  new Compound((Sexp)VbFunctionMap.InfoVarTypeFunc, (Compound)Compound.nil);
VbFunctionMap.CompoundSlot009 = a2;
}
return op.apply(cpsk.apply(a2, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
/// <summary>
/// Reads the value of VarNameType and returns Globals.TRUE if it matches a currency or object type
/// form, or Globals.FALSE otherwise.
/// </summary>
public Flowable IsCurrencyOrObjectType(Environment env, Globals globals) {
Sexp sexpcursexp = env.lookupVariable(SymbolCatalog.VarNameType).getHead();
Flowable schecked = null;
Frame iframe = PairFrame.nil;
if((schecked = MatchCurrencyOrObjectType(sexpcursexp, iframe, env, globals)) != KStream.theEmptyStream) {
return Globals.TRUE;
} else 
{
schecked = PairFrame.nil;
return Globals.FALSE;
}
}
/// <summary>
/// Tries the CurrencyType form and interleaves it with the ObjectType form, which is deferred under
/// label 3.
/// </summary>
public Flowable MatchCurrencyOrObjectType(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame iframe = cframe;
Flowable fwdas = null;
fwdas = MatchCurrencyType(exp, cframe, env, globals);
return fwdas.interleave(new GenericPromise(this, 3, new object[] { exp, iframe, env, globals }) );
}
public Flowable MatchObjectTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchObjectType(exp, cframe, env, globals);
}
/// <summary>
/// Accepts only a bare (ObjectType) form; any argument makes MatchObjectTypeArgs fail.
/// </summary>
public Flowable MatchObjectType(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ObjectType)) != null) {
return MatchObjectTypeArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchObjectTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts only a bare (CurrencyType) form; any argument makes MatchCurrencyTypeArgs fail.
/// </summary>
public Flowable MatchCurrencyType(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CurrencyType)) != null) {
return MatchCurrencyTypeArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchCurrencyTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Interleaves the direct param list with the CallType form, which is deferred under label 2.
/// </summary>
public Flowable MatchVarTypeParams(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame iframe = cframe;
Flowable fwdas = null;
fwdas = MatchVarTypeParamList(exp, cframe, env, globals);
return fwdas.interleave(new GenericPromise(this, 2, new object[] { exp, iframe, env, globals }) );
}
public Flowable MatchVarTypeCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchVarTypeCall(exp, cframe, env, globals);
}
public Flowable MatchVarTypeCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
return MatchVarTypeCallArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Skips the first call argument and matches the second as a one-element param list binding
/// VarName. Label 1 then accepts the rest.
/// </summary>
public Flowable MatchVarTypeCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool cond = exp == Compound.nil;
if(! cond) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
cond = exp == Compound.nil;
if(! cond) {
return MatchVarTypeCallParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }) );
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchVarTypeCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchVarTypeCallRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Frame-threading loop over the trailing call arguments. It resumes through label 0.
/// </summary>
public Flowable MatchVarTypeCallRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable fwdas = null;
Frame iframe = cframe;
while(exp != Compound.nil) {
if((fwdas = MatchVarTypeCallAny(exp.car, iframe, env, globals)) != KStream.theEmptyStream) {
exp = exp.cdr;
if(fwdas.isSingletonStream()) {
iframe = (Frame)fwdas.getHead();
}else 
{
return fwdas.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }) );
}
}else 
{
return MatchVarTypeCallEnd(exp, cframe, env, globals);
}
}
return MatchVarTypeCallEnd(exp, cframe, env, globals);
}
public Flowable MatchVarTypeCallAny(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
}
public Flowable MatchVarTypeCallEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchVarTypeCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchVarTypeCallParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly one element: (ParamListType v) binds VarName = v, while empty or longer lists
/// fail.
/// </summary>
public Flowable MatchVarTypeCallParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchVarTypeParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
return MatchVarTypeParamListArgs(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Direct-form twin with the same one-element rule.
/// </summary>
public Flowable MatchVarTypeParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil && exp.cdr == Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, (Flowable)exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation entry point for deferred and mapped matching. Labels 18, 15, 6, 3 and 2 come from
/// GenericPromise objects and take their frame from state[1]. Labels 17, 14, 5 and 1 follow a
/// call's param list and take the frame from arg, with state holding the tail, environment and
/// globals. The remaining labels resume a segment loop from arg, with state holding the elements
/// left and iseg. Each case must cast state in the order its construction site stored it. An
/// unknown label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable res = null;
switch(label) {
case 18:
res = MatchWidthCallAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 17:
res = MatchWidthCallRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 16:
res = MatchWidthCallRestSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 15:
res = MatchWeekdayCallAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 14:
res = MatchWeekdayCallRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 13:
res = MatchWeekdayCallRestSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 12:
res = MatchWeekdayCallDefaults((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 11:
res = MatchWeekdayDefaults((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 10:
res = MatchDayNameAbbreviationDefaults((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 9:
res = MatchDayNameDayOnlyDefaults((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 8:
res = MatchDayNameFullNameDefaults((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 7:
res = MatchDayNameAbbreviatedDefaults((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 6:
res = MatchDayNameCallAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 5:
res = MatchDayNameCallRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
res = MatchDayNameCallRestSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 3:
res = MatchObjectTypeAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 2:
res = MatchVarTypeCallAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 1:
res = MatchVarTypeCallRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 0:
res = MatchVarTypeCallRestSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
return res;
}
/// <summary>
/// Selects the operation apply runs: 3 for width, 2 for weekday, 1 for day name and 0 for variable
/// type. getcopy carries it over to the copy.
/// </summary>
public int closureid = 0;
/// <summary>
/// Stores the selector and passes env to the ClosureAtom base, where apply later reads it.
/// </summary>
public BankSelector(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Binds the argument list for the selected operation and evaluates it in env extended with that
/// frame. When binding fails because the argument count is not one, the outcome depends on exp. The
/// CallXOperator symbol gives the empty stream, any other SymbolAtom is returned unchanged, and
/// anything else raises OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable res = null;
Flowable frame = null;
// A closureid outside 0 to 3 matches no case, which leaves both frame and res null, so null is
// returned.
switch(closureid) {
case 3:
frame = BindWidthArgs(args, env, globals);
// A binding failure skips evaluation and is handled after the switch.
if(frame != KStream.theEmptyStream) {
res = EvalWidth(env.adjoin((Frame)frame.getHead()), globals);
}
break;
case 2:
frame = BindWeekdayArgs(args, env, globals);
if(frame != KStream.theEmptyStream) {
res = EvalWeekday(env.adjoin((Frame)frame.getHead()), globals);
}
break;
case 1:
frame = BindDayNameArgs(args, env, globals);
if(frame != KStream.theEmptyStream) {
res = EvalDayName(env.adjoin((Frame)frame.getHead()), globals);
}
break;
case 0:
frame = BindVarTypeArgs(args, env, globals);
if(frame != KStream.theEmptyStream) {
res = EvalVarType(env.adjoin((Frame)frame.getHead()), globals);
}
break;
}
if(frame == KStream.theEmptyStream) {
// exp is compared by reference against the catalog symbol.
if((object)exp == (object)SymbolCatalog.CallXOperator) {
res = KStream.theEmptyStream;
} else if(exp is SymbolAtom) {
res = exp;
} else {
// exp is neither the CallXOperator marker nor a symbol, so it is handed to the exception.
throw new OutOfTheLanguageException(exp);
}
}
return res;
}
/// <summary>
/// Produces a closure for the same operation, bound to the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new BankSelector(closureid, env, null);
}
}
}
