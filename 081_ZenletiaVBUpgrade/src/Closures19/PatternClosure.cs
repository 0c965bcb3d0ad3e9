/*
 * Rewrites a call whose first argument is a string atom holding a two-character placeholder:
 * Literals.PercentChar followed by the digit char for the arity that closureid selects, from six
 * to nine. Each occurrence of the placeholder yields one binding frame, produced lazily. Slot0
 * holds the characters before it, Slot1 those after it, and Param1..ParamN hold the trailing
 * arguments, which must number exactly N. apply runs MatchArguments, which leads through
 * MatchMessage, MatchChars, MatchSegment, MatchPlaceholder and BindRest, then BindParams, and
 * finally Replace. Deferred steps call back into call with integer labels, which must stay in step
 * with the labels the methods create.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures19{
/// <summary>
/// A ClosureAtom whose behaviour comes from closureid, not from a stored body. Every
/// GenericInternalFunction and GenericPromise built here takes this instance as its target, so all
/// continuations come back through the overridden call.
/// </summary>
[System.Serializable]
public class PatternClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Matches the whole argument list for the nine-parameter form. An empty list fails at once with
/// theEmptyStream. Otherwise the first argument is matched as the message, starting from an empty
/// frame. Each resulting frame is handed, with the remaining arguments, to call label 10, which
/// runs BindParams9. The result is a stream of frames, one per placeholder occurrence that also
/// passes the arity check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments9(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Starting from PairFrame.nil means that every Slot and Param binding seen later comes from this
// call's match alone.
Zenletia.Kablok.Runtime.evaluator.environments.Frame pattern625bis = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxvar2504 = MatchMessage9(exp.car, pattern625bis, env, globals);
// The state array {rest of args, env, globals} is read by position in call case 10. The frame
// being mapped arrives there as arg and becomes BindParams9's cframe.
return auxvar2504.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Binds the trailing arguments to Param1..Param9 in order, but only when there are exactly nine of
/// them, on top of the frame the message match produced. Any other count returns theEmptyStream, so
/// flatmap drops that candidate frame. Example: args (message, v1..v9) leave nine here, and Param9
/// ends up bound to v9.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams9(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The length is checked first, so the nine car reads below never step past the end of the list.
if ((exp.Length() == 9))
{
// addBinding's result is reassigned each time; the frame that is returned is the one carrying all
// nine bindings.
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param1,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param2,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param3,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param4,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param5,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param6,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param7,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param8,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param9,exp.car)));
exp = exp.cdr;
// The extended frame itself is returned as the Flowable result, standing for a single successful
// match.
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Only a StringAtom can serve as the message. Its characters are turned into a list with
/// toCharList and scanned by MatchChars9. Any other kind of argument gives theEmptyStream, and
/// apply then takes its no-match path.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMessage9(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
{
return MatchChars9(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Passes the first character cell as both the fixed segment start and the scan position. Because
/// of this, Slot0 always begins at the start of the message.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChars9(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSegment9(exp, exp, cframe, env, globals);
}
/// <summary>
/// Scans the character list for the placeholder. exp is the scan position and iseg the fixed
/// message start. Slot0 is bound to a SegmentAtom from iseg to exp; its end is moved forward with
/// setEnd as exp advances, so at a hit Slot0 covers exactly the characters before the placeholder.
/// On the first hit, the method returns that match interleaved with a promise (call label 9), which
/// resumes one cell later to find any further occurrences lazily. If the list runs out without a
/// hit, the result is theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment9(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// _cframe is the frame without this call's Slot0 binding. The resume promise starts from it, so
// the resumed scan adds its own Slot0 rather than stacking a second one on top of this one.
Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable patternpi2503 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
// The segment runs from iseg to the current position; it is empty when called from MatchChars9,
// where both are the same cell. The frame binding refers to this same object, so setEnd changes
// what Slot0 holds. Once the method returns, the object is no longer moved, and a resumed scan
// builds a new SegmentAtom.
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cframey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot0,cframey)));
while (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// Failure is signalled by the theEmptyStream object itself, so a reference comparison is enough.
// Example, writing P for Literals.PercentChar and D for Literals.Digit9Char, with characters a, P,
// D, b. At a the test fails; exp moves to P and Slot0 covers a. At P the test succeeds with Slot1
// covering b, and the promise resumes the scan at D, where it finds nothing more.
if (!((System.Object)(patternpi2503 = MatchPlaceholder9(exp, cframe, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return patternpi2503.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,new object[]{exp,iseg,_cframe,env,globals}));
// The scan position advances before the end is moved, so Slot0 always stops right before the cell
// about to be tested.
exp = exp.cdr;
cframey.setEnd(exp);
}
// Only reached with exp at nil, where MatchPlaceholder9 fails, so a scan with no hit returns
// theEmptyStream.
return MatchPlaceholder9(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds only when the scan position holds Literals.PercentChar immediately followed by
/// Literals.Digit9Char. A different character, or the list ending after the first one, gives
/// theEmptyStream. On success both characters are skipped, and BindRest9 binds what follows them.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlaceholder9(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The || short-circuits, so exp.car is read only when exp is not nil.
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.PercentChar)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.Digit9Char)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// exp now points just past the digit character. It is nil when the placeholder ends the message,
// which makes Slot1 an empty segment.
return BindRest9(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds Slot1 to a SegmentAtom running from exp to nil, that is, every character after the
/// placeholder. It returns the extended frame as the single match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest9(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
return cframe;
}
/// <summary>
/// Builds the rewritten call from names resolved in env, which is the closure environment adjoined
/// with one match frame. The characters of Slot0 and of Slot1, each turned into an argument list
/// with crossAppend onto nil, are passed separately to the function bound to StringSymbol. The
/// StringAppend function then joins (Slot0 result, Param9, Slot1 result), so Param9 takes the place
/// of the dropped placeholder characters. Finally, the SetParamOnEwi function is applied to that
/// string followed by Param1..Param8.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Replace9(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Symbols.SetParamOnEwi).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.Param9).crossCons(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param3).crossCons(env.lookupVariable(Symbols.Param4).crossCons(env.lookupVariable(Symbols.Param5).crossCons(env.lookupVariable(Symbols.Param6).crossCons(env.lookupVariable(Symbols.Param7).crossCons(env.lookupVariable(Symbols.Param8).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))),null,globals);
}
/// <summary>
/// Same flow as MatchArguments9, for the eight-parameter form. Surviving frames go to call label 7,
/// which runs BindParams8.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame pattern1472bis = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxvar2505 = MatchMessage8(exp.car, pattern1472bis, env, globals);
// State order {rest of args, env, globals} must match how call case 7 reads state[0..2].
return auxvar2505.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts exactly eight trailing arguments, bound to Param1..Param8. A message followed by nine
/// values fails here but fits the closureid 3 form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Checking the length before walking keeps every car read below on a real cell.
if ((exp.Length() == 8))
{
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param1,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param2,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param3,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param4,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param5,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param6,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param7,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param8,exp.car)));
exp = exp.cdr;
// The frame carrying all eight bindings is the single result.
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Non-string first arguments give theEmptyStream; strings are scanned as a character list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMessage8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
{
return MatchChars8(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Scan position and segment start both begin at the first character.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChars8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSegment8(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same scan as MatchSegment9, using MatchPlaceholder8. Later occurrences come from a promise with
/// label 6, which resumes one cell past the hit, from the message start and from the frame without
/// Slot0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable patternpi1472 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cframey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot0,cframey)));
while (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// A hit returns its frame first, interleaved with the lazily resumed scan.
if (!((System.Object)(patternpi1472 = MatchPlaceholder8(exp, cframe, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return patternpi1472.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,new object[]{exp,iseg,_cframe,env,globals}));
// Move forward, then extend Slot0 up to the new position.
exp = exp.cdr;
cframey.setEnd(exp);
}
// exp is nil here, so this always yields theEmptyStream.
return MatchPlaceholder8(exp, cframe, env, globals);
}
/// <summary>
/// Needs Literals.PercentChar followed by Literals.Digit8Char. A message holding only the nine-form
/// placeholder therefore gives no match in this form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlaceholder8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.PercentChar)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.Digit8Char)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// exp is just past the digit; nil here means Slot1 is empty.
return BindRest8(exp, exp, cframe, env, globals);
}
/// <summary>
/// Slot1 covers everything from exp to the end of the character list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest8(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Replace8(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Same construction as Replace9, but Param8 is spliced between the Slot0 and Slot1 strings, and
// Param1..Param7 follow it as the remaining arguments to SetParamOnEwi.
return env.lookupVariable(Symbols.SetParamOnEwi).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.Param8).crossCons(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param3).crossCons(env.lookupVariable(Symbols.Param4).crossCons(env.lookupVariable(Symbols.Param5).crossCons(env.lookupVariable(Symbols.Param6).crossCons(env.lookupVariable(Symbols.Param7).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))),null,globals);
}
/// <summary>
/// Seven-parameter form of the argument match. Frames from the message go to call label 4, which
/// runs BindParams7.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame pattern1859bis = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxvar2506 = MatchMessage7(exp.car, pattern1859bis, env, globals);
// call case 4 reads this state as {rest of args, env, globals}.
return auxvar2506.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts exactly seven trailing arguments, bound to Param1..Param7; any other count drops the
/// frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp.Length() == 7))
{
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param1,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param2,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param3,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param4,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param5,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param6,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param7,exp.car)));
exp = exp.cdr;
// The frame with the seven Param bindings is returned as the only result.
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Only a StringAtom is scanned; everything else yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMessage7(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
{
return MatchChars7(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Starts the scan with the segment start and the position on the same first cell.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChars7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSegment7(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same placeholder scan as MatchSegment9, calling MatchPlaceholder7. Its resume promise uses label
/// 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable patternpi1859 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cframey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot0,cframey)));
while (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// On a hit, the frame comes first and the rest of the scan is left to the promise.
if (!((System.Object)(patternpi1859 = MatchPlaceholder7(exp, cframe, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return patternpi1859.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,new object[]{exp,iseg,_cframe,env,globals}));
exp = exp.cdr;
cframey.setEnd(exp);
}
// Reached at nil, which cannot hold a placeholder, so the result is theEmptyStream.
return MatchPlaceholder7(exp, cframe, env, globals);
}
/// <summary>
/// Needs Literals.PercentChar then Literals.Digit7Char at the scan position; anything else gives
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlaceholder7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.PercentChar)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.Digit7Char)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// exp is past both placeholder characters and may already be nil.
return BindRest7(exp, exp, cframe, env, globals);
}
/// <summary>
/// Slot1 becomes the characters from exp to the end.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest7(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
return cframe;
}
/// <summary>
/// Splices Param7 between the Slot0 and Slot1 strings, then applies SetParamOnEwi to that string
/// followed by Param1..Param6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Replace7(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Symbols.SetParamOnEwi).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.Param7).crossCons(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param3).crossCons(env.lookupVariable(Symbols.Param4).crossCons(env.lookupVariable(Symbols.Param5).crossCons(env.lookupVariable(Symbols.Param6).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),null,globals);
}
/// <summary>
/// Six-parameter form of the argument match. Frames from the message go to call label 1, which runs
/// BindParams6.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame pattern2252bis = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxvar2507 = MatchMessage6(exp.car, pattern2252bis, env, globals);
// call case 1 reads this state by position: rest of args, env, globals.
return auxvar2507.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Accepts exactly six trailing arguments, bound to Param1..Param6. Seven or more trailing
/// arguments fail in this form.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParams6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp.Length() == 6))
{
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param1,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param2,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param3,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param4,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param5,exp.car)));
exp = exp.cdr;
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Param6,exp.car)));
exp = exp.cdr;
// The frame now holds Slot0, Slot1 and six Param bindings.
return cframe;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Non-string messages fail with theEmptyStream before any scan.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMessage6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))
{
return MatchChars6(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Both the segment start and the scan position begin at the head of the character list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChars6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSegment6(exp, exp, cframe, env, globals);
}
/// <summary>
/// Same scan as MatchSegment9 with MatchPlaceholder6. Its resume promise uses label 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe = cframe;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable patternpi2252 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom cframey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot0,cframey)));
while (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// A successful placeholder test ends this call; later hits come from the promise.
if (!((System.Object)(patternpi2252 = MatchPlaceholder6(exp, cframe, env, globals)) == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
return patternpi2252.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,new object[]{exp,iseg,_cframe,env,globals}));
exp = exp.cdr;
cframey.setEnd(exp);
}
// exp is nil at this point, so this always fails.
return MatchPlaceholder6(exp, cframe, env, globals);
}
/// <summary>
/// Needs Literals.PercentChar followed by Literals.Digit6Char. This is the only place where this
/// form differs from the other three in what it accepts inside the message.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlaceholder6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.PercentChar)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Literals.Digit6Char)))
{
exp = exp.cdr;
}
else
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// exp sits just past the digit, which is where Slot1 will start.
return BindRest6(exp, exp, cframe, env, globals);
}
/// <summary>
/// Slot1 is bound to the segment from exp through to nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest6(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Slot1,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
return cframe;
}
/// <summary>
/// Splices Param6 between the Slot0 and Slot1 strings. SetParamOnEwi receives that string followed
/// by Param1..Param5, so the last argument of the call is consumed by the splice.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Replace6(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(Symbols.SetParamOnEwi).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot0).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.Param6).crossCons(env.lookupVariable(Symbols.StringSymbol).apply(env.lookupVariable(Symbols.Slot1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.Param1).crossCons(env.lookupVariable(Symbols.Param2).crossCons(env.lookupVariable(Symbols.Param3).crossCons(env.lookupVariable(Symbols.Param4).crossCons(env.lookupVariable(Symbols.Param5).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))),null,globals);
}
/// <summary>
/// Runs every deferred step these methods create. label picks the continuation. state is the array
/// stored when the GenericInternalFunction or GenericPromise was built. arg is the element being
/// mapped; the promise labels ignore it. Labels 11, 8, 5 and 2 adjoin a frame and run
/// Replace9..Replace6. Labels 10, 7, 4 and 1 run BindParams9..BindParams6. Labels 9, 6, 3 and 0
/// resume MatchSegment9..MatchSegment6. Any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable response = null;
switch(label) {
case 11:
	// The frame taken from arg.getHead() is adjoined to this closure's env field. The resulting
	// environment passes through the static InternalFunction.addjoinresult on its way to Replace9,
	// and state[0] is the globals stored by apply.
	Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	response = Replace9(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
case 10:
	// state comes from MatchArguments9 as {remaining args, env, globals}; arg is one frame
	// produced by MatchMessage9.
	response = BindParams9(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
	break;
case 9:
	// Resumes the scan one cell past the hit (state[0].cdr). It keeps the original message start
	// in state[1] and uses, in state[2], the frame that had no Slot0 binding.
	response = MatchSegment9(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
	break;
case 8:
	// CallxOperator continuation for the eight-parameter form: one Replace8 per matched frame.
	Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	response = Replace8(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
case 7:
	// Arity check for the eight-parameter form on one frame from MatchMessage8.
	response = BindParams8(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
	break;
case 6:
	// Lazy continuation of MatchSegment8 after a hit.
	response = MatchSegment8(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
	break;
case 5:
	// CallxOperator continuation for the seven-parameter form.
	Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	response = Replace7(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
case 4:
	// Runs BindParams7 on one frame with the stored remaining arguments.
	response = BindParams7(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
	break;
case 3:
	// Lazy continuation of MatchSegment7 one cell past the last hit.
	response = MatchSegment7(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
	break;
case 2:
	// CallxOperator continuation for the six-parameter form.
	Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
	response = Replace6(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
	break;
case 1:
	// Runs BindParams6 on one frame with the stored remaining arguments.
	response = BindParams6(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
	break;
case 0:
	// Lazy continuation of MatchSegment6 one cell past the last hit.
	response = MatchSegment6(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
	break;
}
return response;
}
/// <summary>
/// Selects the form apply runs: 0 means six parameters, 1 seven, 2 eight and 3 nine. getcopy
/// carries it over unchanged.
/// </summary>
public System.Int32 closureid = 0;
/// <summary>
/// globals is accepted but not stored; only env is passed to the base ClosureAtom constructor.
/// </summary>
public PatternClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
: base(env)
{
closureid = cid;
}
/// <summary>
/// Runs the form chosen by closureid on args. When exp is not Symbols.CallxOperator and a match
/// exists, only the first frame (getHead) is used, and Replace runs once on env adjoined with it.
/// When exp is CallxOperator, every frame is mapped through call, giving one Replace result per
/// placeholder occurrence.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable response = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable auxinv2500 = null;
switch(closureid) {
// Nine-parameter form. Example: args (message, v1..v9) with one placeholder in the message gives
// one frame with Param9 bound to v9.
case 3:
auxinv2500 = MatchArguments9(args, env, globals);
if (!((System.Object)auxinv2500 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// exp is compared by reference with the Symbols.CallxOperator object.
if (!((System.Object)exp == (System.Object)Symbols.CallxOperator))
response = Replace9(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)auxinv2500.getHead()), globals);
else
response = auxinv2500.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{globals}));
}
break;
// Eight-parameter form; the CallxOperator continuation is label 8.
case 2:
auxinv2500 = MatchArguments8(args, env, globals);
if (!((System.Object)auxinv2500 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (!((System.Object)exp == (System.Object)Symbols.CallxOperator))
response = Replace8(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)auxinv2500.getHead()), globals);
else
response = auxinv2500.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{globals}));
}
break;
// Seven-parameter form; the CallxOperator continuation is label 5.
case 1:
auxinv2500 = MatchArguments7(args, env, globals);
if (!((System.Object)auxinv2500 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (!((System.Object)exp == (System.Object)Symbols.CallxOperator))
response = Replace7(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)auxinv2500.getHead()), globals);
else
response = auxinv2500.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,new object[]{globals}));
}
break;
// Six-parameter form; the CallxOperator continuation is label 2.
case 0:
auxinv2500 = MatchArguments6(args, env, globals);
if (!((System.Object)auxinv2500 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (!((System.Object)exp == (System.Object)Symbols.CallxOperator))
response = Replace6(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)auxinv2500.getHead()), globals);
else
response = auxinv2500.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{globals}));
}
break;
}
// The no-match path is taken when the chosen match returned theEmptyStream. This covers a
// non-string message, a missing placeholder and a wrong number of trailing arguments alike.
if ((System.Object)auxinv2500 == (System.Object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
// Under CallxOperator a failed match is an empty result stream. Otherwise a SymbolAtom exp is
// returned unchanged, and any other exp raises OutOfTheLanguageException.
if ((System.Object)exp == (System.Object)Symbols.CallxOperator)
response = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
response = exp;
else
	throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
return response;
}
/// <summary>
/// Rebinds the same form to another environment. globals is passed as null, which the constructor
/// does not keep anyway.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
return new PatternClosure(closureid,env,null);
}
}
}
