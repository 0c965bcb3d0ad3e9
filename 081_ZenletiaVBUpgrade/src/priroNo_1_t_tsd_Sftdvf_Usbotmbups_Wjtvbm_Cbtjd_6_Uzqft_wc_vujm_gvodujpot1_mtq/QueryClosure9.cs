/*
 * Implements four pattern rules, chosen by closureid, that each match the argument list and then
 * evaluate a body in the closure environment extended by a matching frame. Matchers return a Frame
 * for one match, KStream.theEmptyStream for none, or a lazy stream built with flatmap and
 * interleave. The continuations of those streams come back through call with a numeric label and a
 * captured state array. apply uses only the first frame unless exp is SymbolAtoms.Callxoperator,
 * in which case every frame is mapped to a body result. When nothing matches, apply returns exp if
 * it is a symbol, an empty stream for Callxoperator, and otherwise throws.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
/// <summary>
/// The inherited env field is the environment each rule body runs in and the one the call
/// continuations extend.
/// </summary>
[System.Serializable] public class QueryClosure9 : ClosureAtom {
/// <summary>
/// Rule 3 matcher: binds Str to the single argument, then keeps that frame only if StringQuery
/// applied to it is not FALSE.
/// </summary>
public Flowable EvaluateQuery(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// The guard accepts exactly one argument, a non-empty list with a nil tail; an empty list or a
// two-element list gives the empty stream.
if (!((exp==Compound.nil) || (!(exp.cdr==Compound.nil)))) {
return ProcessMatches(BindElement(exp.car, frame, env, globals), env, globals);
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// An empty StringQuery result drops the frame, and a singleton result keeps it unless that result
/// is Globals.FALSE. A multi-valued result goes through label 7, which yields the frame once per
/// non-FALSE value, so one frame can come back several times.
/// </summary>
public Flowable ProcessMatches(Flowable matchresult, Environment env, Globals globals) {
Flowable kstream;
bool b = !(matchresult==KStream.theEmptyStream);
if (!b) {
return KStream.theEmptyStream;
} else {
kstream = null;
// The frame is adjoined to env so that Str resolves through it; here matchresult is the single
// Frame built by BindElement.
kstream = ApplyToEmptyFrame(env.adjoin((Frame)(object)matchresult), globals);
b = !(kstream==KStream.theEmptyStream);
if (!b) {
kstream = KStream.theEmptyStream;
} else {
b = !kstream.isSingletonStream();
if (!b) {
b = kstream==Globals.FALSE;
if (!b) {
kstream = matchresult;
} else {
kstream = KStream.theEmptyStream;
}
} else {
kstream = kstream.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
}
}
return kstream;
}
}
/// <summary>
/// Calls the StringQuery value on the one-element list (Str), passing null as the exp argument of
/// apply.
/// </summary>
public Flowable ApplyToEmptyFrame(Environment env, Globals globals) {
return env.lookupVariable(SymbolAtoms.StringQuery).apply(env.lookupVariable(SymbolAtoms.Str).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
public Flowable BindElement(Sexp exp, Frame cframe,Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolAtoms.Str,(Flowable)exp));
return cframe;
}
public Flowable LookupElement(Environment env, Globals globals) {
return env.lookupVariable(SymbolAtoms.Str);
}
/// <summary>
/// Rule 2 matcher: the single argument matches if it is a VbBoolean or a VbNumber, and each
/// resulting frame gets X bound to it.
/// </summary>
public Flowable ProcessHead(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!((exp==Compound.nil) || (!(exp.cdr==Compound.nil)))) {
return ProcessSingle(exp.car, frame, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessSingle(Sexp exp, Frame cframe,Environment env, Globals globals) {
Flowable kstream = null;
kstream = InterleaveAlternatives(exp, cframe,env, globals);
return kstream.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
}
public Flowable BindRemainder(Sexp exp, Frame cframe,Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolAtoms.X,(Flowable)exp));
return cframe;
}
/// <summary>
/// The VbBoolean test runs first and the VbNumber test is deferred in a promise (label 4) and
/// interleaved. An argument passing both tests yields two frames, so under Callxoperator its value
/// comes back twice.
/// </summary>
public Flowable InterleaveAlternatives(Sexp exp, Frame cframe,Environment env, Globals globals) {
Frame frame = cframe;
Flowable kstream = null;
kstream = RequireSecondType(exp, cframe, env, globals);
return kstream.interleave(new GenericPromise(this, 4, new object[] { exp, frame, env, globals }));
}
public Flowable RequireFirstType(Sexp exp, Frame cframe,Environment env, Globals globals) {
if (!(AMHelper.isType(SymbolAtoms.VbNumber,exp,env,globals))) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable RequireSecondType(Sexp exp, Frame cframe,Environment env, Globals globals) {
if (!(AMHelper.isType(SymbolAtoms.VbBoolean,exp,env,globals))) {
return KStream.theEmptyStream;
} else return cframe;
}
public Flowable LookupRemainder(Environment env, Globals globals) {
return env.lookupVariable(SymbolAtoms.X);
}
/// <summary>
/// Rule 1 matcher: the argument must be an IdKeyword form whose only argument is a StringAtom, and
/// that string's characters are split at a DotChar into Left and Right.
/// </summary>
public Flowable ProcessCompound(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!((exp==Compound.nil) || (!(exp.cdr==Compound.nil)))) {
return ProcessFunctor(exp.car, frame, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessFunctor(Sexp exp, Frame cframe,Environment env, Globals globals) {
// The checked expression is assigned back to exp; a non-null value means the form passed, and its
// cdr is the argument list.
if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.IdKeyword))==null)) {
return ProcessArguments(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessArguments(Compound exp, Frame cframe,Environment env, Globals globals) {
if (!((exp==Compound.nil) || (!(exp.cdr==Compound.nil)))) {
return ProcessStringAtom(exp.car, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessStringAtom(Sexp exp, Frame cframe,Environment env, Globals globals) {
if (!(exp is StringAtom)) {
return KStream.theEmptyStream;
} else {
return ProcessCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
}
}
public Flowable ProcessCharList(Compound exp, Frame cframe,Environment env, Globals globals) {
return ProcessSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Tries each position as the end of Left, a SegmentAtom starting at iseg whose end follows exp
/// through setEnd. At the first position where SkipMarker succeeds, the result is interleaved with
/// a promise (label 2) that resumes the scan one character later from the original frame.
/// </summary>
public Flowable ProcessSegment(Compound exp, Compound iseg,Frame cframe,Environment env, Globals globals) {
Frame frame = cframe;
Flowable kstream = null;
SegmentAtom segmentatom = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolAtoms.Left,(Flowable)segmentatom));
while (!(exp==Compound.nil)) {
if (!((kstream = SkipMarker(exp, cframe, env, globals))==KStream.theEmptyStream)) {
return kstream.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, frame, env, globals }));
}
exp = exp.cdr;
segmentatom.setEnd(exp);
}
// exp is nil here, where SkipMarker always gives the empty stream, so a string with no usable dot
// matches nothing.
return SkipMarker(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only when the current character equals DotChar; that dot is consumed and the remaining
/// characters are matched as Right.
/// </summary>
public Flowable SkipMarker(Compound exp, Frame cframe,Environment env, Globals globals) {
if (!((exp==Compound.nil) || (!exp.car.equalp(KnownNameAtoms.DotChar)))) {
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
return ProcessSegmentRest(exp, exp, cframe, env, globals);
}
/// <summary>
/// Every remaining character must differ from DotChar. For "a.b.c", the first dot leaves "b.c",
/// which hits the second dot and fails in FinishSegment. The second dot gives Left "a.b" and Right
/// "c", so only the last dot can split a string.
/// </summary>
public Flowable ProcessSegmentRest(Compound exp, Compound iseg,Frame cframe,Environment env, Globals globals) {
Flowable kstream = null;
Frame frame = cframe;
SegmentAtom segmentatom = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolAtoms.Right,(Flowable)segmentatom));
while (!(exp==Compound.nil)) {
// CheckItem gets frame, not cframe, so the Right binding lives only in the frame that
// FinishSegment finally returns. A singleton check replaces frame; a multi-valued one continues
// each frame through label 1.
if (!((kstream = CheckItem(exp.car, frame, env, globals))==KStream.theEmptyStream)) {
exp = exp.cdr;
if (kstream.isSingletonStream()) {
frame = (Frame)(object)kstream.getHead();
} else {
return kstream.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
}
} else {
return FinishSegment(exp, cframe, env, globals);
}
segmentatom.setEnd(exp);
}
return FinishSegment(exp, cframe, env, globals);
}
/// <summary>
/// Inverts MatchLiteral: it succeeds with cframe for any character that is not DotChar.
/// </summary>
public Flowable CheckItem(Sexp exp, Frame cframe,Environment env, Globals globals) {
if (!((MatchLiteral(exp, cframe, env, globals))==KStream.theEmptyStream)) {
return KStream.theEmptyStream;
} else return cframe;
}
/// <summary>
/// Accepts only when the whole character list has been consumed.
/// </summary>
public Flowable FinishSegment(Compound exp, Frame cframe,Environment env, Globals globals) {
if (exp==Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable MatchLiteral(Sexp exp, Frame cframe,Environment env, Globals globals) {
if (!(exp.equalp(KnownNameAtoms.DotChar))) {
return KStream.theEmptyStream;
} else return cframe;
}
/// <summary>
/// Left and Right are appended onto nil to form character lists, and each is passed to String. The
/// Left string is wrapped by IdKeyword and then FormatExpr, the Right string by AmpersandId, and
/// AmpersandDot receives both as a two-element list.
/// </summary>
public Flowable BuildResultExpression(Environment env, Globals globals) {
return env.lookupVariable(SymbolAtoms.AmpersandDot).apply(env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.Left).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.Right).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
/// <summary>
/// Rule 0 matcher: the argument must be an IdKeyword form with exactly one argument of any kind,
/// which is bound to IdName.
/// </summary>
public Flowable ProcessFirstPattern(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if (!((exp==Compound.nil) || (!(exp.cdr==Compound.nil)))) {
return ProcessFunctorPattern(exp.car, frame, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessFunctorPattern(Sexp exp, Frame cframe,Environment env, Globals globals) {
if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolAtoms.IdKeyword))==null)) {
return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable BindSingleValue(Compound exp, Frame cframe,Environment env, Globals globals) {
if (!((exp==Compound.nil) || (!(exp.cdr==Compound.nil)))) {
cframe = cframe.addBinding(new Binding(SymbolAtoms.IdName,(Flowable)exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public Flowable LookupSingleValue(Environment env, Globals globals) {
return env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.IdName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
/// <summary>
/// Runs the continuations created above: label picks the step and state holds the values captured
/// at creation, in the same order. Labels 8, 6, 3 and 0 run the bodies of rules 3, 2, 1 and 0 for
/// one frame; labels 7, 5, 4, 2 and 1 continue matching.
/// </summary>
public override Flowable call(int label,object[] state, Sexp arg) {
Flowable result=null;
switch(label) {
case 8:
// arg is a stream whose head is the frame, and the extended environment is passed through the
// static InternalFunction.addjoinresult.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = LookupElement(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 7:
// Keeps the captured frame unless this StringQuery value is FALSE.
if (!(arg==Globals.FALSE)) {
result = (Flowable)state[0];
} else {
return KStream.theEmptyStream;
}
break;
case 6:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = LookupRemainder(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 5:
result = BindRemainder((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
break;
case 4:
result = RequireFirstType((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
case 3:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = BuildResultExpression(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 2:
// Resumes the Left scan one character past the dot that already produced a match.
result = ProcessSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
case 1:
result = ProcessSegmentRest((Compound)state[0],(Compound)state[1],(Frame)(object)arg,(Environment)state[2],(Globals)state[3]);
break;
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = LookupSingleValue(InternalFunction.addjoinresult, (Globals)state[0]);
break;
}
return result;
}
/// <summary>
/// Selects which rule apply runs; for a value other than 0 to 3, matchresult stays null and apply
/// returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored; only the rule number and the environment given to the base are kept.
/// </summary>
public QueryClosure9(int cid,Environment env, Globals globals):base(env){
closureid=cid;}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable kstream = null;
Flowable matchresult = null;
switch(closureid){
case 3:
matchresult = EvaluateQuery(args, env, globals);
if (!(matchresult==KStream.theEmptyStream)) {
// Without Callxoperator, only the head frame is used and any further matches are ignored.
if (!(exp==SymbolAtoms.Callxoperator)) {
kstream = LookupElement(env.adjoin((Frame)(object)matchresult.getHead()), globals);
} else {
kstream = matchresult.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
}
}
break;
case 2:
matchresult = ProcessHead(args, env, globals);
if (!(matchresult==KStream.theEmptyStream)) {
if (!(exp==SymbolAtoms.Callxoperator)) {
kstream = LookupRemainder(env.adjoin((Frame)(object)matchresult.getHead()), globals);
} else {
kstream = matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
}
}
break;
case 1:
matchresult = ProcessCompound(args, env, globals);
if (!(matchresult==KStream.theEmptyStream)) {
if (!(exp==SymbolAtoms.Callxoperator)) {
kstream = BuildResultExpression(env.adjoin((Frame)(object)matchresult.getHead()), globals);
} else {
kstream = matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
}
}
break;
case 0:
matchresult = ProcessFirstPattern(args, env, globals);
if (!(matchresult==KStream.theEmptyStream)) {
if (!(exp==SymbolAtoms.Callxoperator)) {
kstream = LookupSingleValue(env.adjoin((Frame)(object)matchresult.getHead()), globals);
} else {
kstream = matchresult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
}
}
break;
}
// A wrongly shaped argument list also lands here, since every matcher returns theEmptyStream for
// it.
if (matchresult==KStream.theEmptyStream) {
if (exp==SymbolAtoms.Callxoperator) {
kstream = KStream.theEmptyStream;
} else {
if (exp is SymbolAtom) {
kstream = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
}
return kstream;

}
/// <summary>
/// Rebinds the same rule to another environment; globals is passed as null, which the constructor
/// ignores.
/// </summary>
public override ClosureAtom getcopy(Environment env) { 
return new QueryClosure9(closureid, env, null);}
}
}
