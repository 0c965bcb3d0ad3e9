/*
 * Rewrites syntax trees with one of four rules, picked by closureid, applied to an argument list.
 * Each rule first pattern-matches the arguments into a Frame of variable bindings. It then builds
 * a new tree by applying constructor values that it looks up in the environment. Matching is
 * written as chained continuations: a matcher handles one list element, then flatmaps its frames
 * into a GenericInternalFunction, whose numeric label and state array route control through call
 * to the next matcher. A failed match returns KStream.theEmptyStream, tested by reference, and a
 * success returns the Frame itself, whose head the caller adjoins to the environment.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
/// <summary>
/// Holds the closure environment through ClosureAtom and a closureid that selects the rule. getcopy
/// passes closureid on, so a copy runs the same rule in a new environment.
/// </summary>
[Serializable]
public class QueryClosure2 : ClosureAtom {
/// <summary>
/// Succeeds only when args has exactly three elements, binding them in order to EventParamName,
/// Args and Body in a fresh frame. Any other length returns the empty stream, which sends apply to
/// its fallback.
/// </summary>
public Flowable BuildTripleFrame(Compound exp,Environment env,Globals globals) {
Frame regreso = PairFrame.nil;
if ((exp.Length() == 3))
{
regreso = regreso.addBinding(new Binding(Symbols.EventParamName,exp.car));
exp = exp.cdr;
regreso = regreso.addBinding(new Binding(Symbols.Args,exp.car));
exp = exp.cdr;
regreso = regreso.addBinding(new Binding(Symbols.Body,exp.car));
exp = exp.cdr;
return regreso;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 3's entry after BuildTripleFrame's bindings have been adjoined.
/// </summary>
public Flowable EvaluateFirstBranch(Environment env,Globals globals) {
return EvaluateQueryBody(env,globals);
}
/// <summary>
/// Matches the head of the Args value as a segment of exactly four VbArgSymbol forms. On success
/// the captured bindings are adjoined and DefineRules builds the new tree. Otherwise Body is
/// returned untouched, so argument lists of any other shape leave the body as it was.
/// </summary>
public Flowable EvaluateQueryBody(Environment env,Globals globals) {
Sexp nseg = env.lookupVariable(Symbols.Args).getHead();
Flowable name39 = null;
Frame name40 = PairFrame.nil;
// Only the first matched frame is used, through getHead; any further frames in the same stream are
// ignored.
if (!ReferenceEquals(name39 = MatchSegmentAtom(nseg,name40,env,globals),KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object)name39.getHead());
return DefineRules(env,globals);
}
else
{
// Adjoins the head of PairFrame.nil in place of match bindings; Body still resolves to the value
// bound by BuildTripleFrame.
name39 = PairFrame.nil;
env = env.adjoin((Frame)(object)name39.getHead());
return env.lookupVariable(Symbols.Body);
}
}
/// <summary>
/// Builds four definitions, one for each matched variable: CursorIndex, XPos, YPos and BTracking.
/// Each applies the DefSymbol value to the variable, a type node, and a DotSymbol access on the
/// EventParamName identifier with a fixed member name. The four are wrapped by the Segment value
/// and defined as Vars. SeqSymbol is then applied to Vars followed by Body.
/// </summary>
public Flowable DefineRules(Environment env,Globals globals) {
// kenv is the same object as env, so Vars defined through it is visible to the lookup at the end
// of the method.
Environment kenv = env;
SymbolAtom var = Symbols.Vars;
Flowable segment = env.lookupVariable(Symbols.Segment);
Flowable def1 = env.lookupVariable(Symbols.DefSymbol);
Flowable var1 = env.lookupVariable(Symbols.CursorIndex);
// Type constructors are applied to an empty argument list to produce the type node.
Flowable type1 = env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil,null,globals);
Flowable dot1 = env.lookupVariable(Symbols.DotSymbol);
// id1 wraps the matched event parameter name; id2 is applied below to the cached member-name list.
Flowable id1 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id2 = env.lookupVariable(Symbols.IdSymbol);
// The one-element list is built on first use and stored in CachedConstants.CompoundSlot052, so
// later calls reuse the same Compound; DefineRuleBody shares this slot.
Compound lstrs = (CachedConstants.CompoundSlot052 != null)?CachedConstants.CompoundSlot052:(CachedConstants.CompoundSlot052 = new Compound(CachedConstants.IndexName,Compound.nil));
// Nesting reads as def1(var1, type1, dot1(id1, id2(lstrs))). crossCons builds each argument list
// from right to left, ending in Compound.nil.
Flowable name1 = def1.apply(var1.crossCons(type1.crossCons(dot1.apply(id1.crossCons(id2.apply(lstrs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable def2 = env.lookupVariable(Symbols.DefSymbol);
Flowable var2 = env.lookupVariable(Symbols.XPos);
Flowable type2 = env.lookupVariable(Symbols.DoubleTypeSymbol).apply(Compound.nil,null,globals);
Flowable dot2 = env.lookupVariable(Symbols.DotSymbol);
Flowable id3 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id4 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs2 = (CachedConstants.CompoundSlot017 != null)?CachedConstants.CompoundSlot017:(CachedConstants.CompoundSlot017 = new Compound(CachedConstants.XPosName,Compound.nil));
// Same shape as name1, with XPos, a double type and the member list in CompoundSlot017; name3 and
// name4 repeat it for YPos and BTracking.
Flowable name2 = def2.apply(var2.crossCons(type2.crossCons(dot2.apply(id3.crossCons(id4.apply(lstrs2,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable def3 = env.lookupVariable(Symbols.DefSymbol);
Flowable var3 = env.lookupVariable(Symbols.YPos);
Flowable type3 = env.lookupVariable(Symbols.DoubleTypeSymbol).apply(Compound.nil,null,globals);
Flowable dot3 = env.lookupVariable(Symbols.DotSymbol);
Flowable id5 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id6 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs3 = (CachedConstants.CompoundSlot016 != null)?CachedConstants.CompoundSlot016:(CachedConstants.CompoundSlot016 = new Compound(CachedConstants.YPosName,Compound.nil));
Flowable name3 = def3.apply(var3.crossCons(type3.crossCons(dot3.apply(id5.crossCons(id6.apply(lstrs3,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable def4 = env.lookupVariable(Symbols.DefSymbol);
Flowable var4 = env.lookupVariable(Symbols.BTracking);
Flowable type4 = env.lookupVariable(Symbols.BooleanSymbol).apply(Compound.nil,null,globals);
Flowable dot4 = env.lookupVariable(Symbols.DotSymbol);
Flowable id7 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id8 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs4 = (CachedConstants.CompoundSlot020 != null)?CachedConstants.CompoundSlot020:(CachedConstants.CompoundSlot020 = new Compound(CachedConstants.BTrackingName,Compound.nil));
Flowable name4 = def4.apply(var4.crossCons(type4.crossCons(dot4.apply(id7.crossCons(id8.apply(lstrs4,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
((Sexp)kenv.defineVariable(var,segment.apply(name1.crossCons(name2.crossCons(name3.crossCons(name4.crossCons(Compound.nil)))),null,globals))).forceAllSolutions();
// Vars was defined and forced with forceAllSolutions before this lookup reads it back. crossAppend
// places the Vars value's elements ahead of a one-element list holding Body.
return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.Vars).crossAppend(env.lookupVariable(Symbols.Body).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Only a SegmentAtom can match, and its segmentValue list is matched element by element; any other
/// Sexp kind fails at once.
/// </summary>
public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!(exp is SegmentAtom))
{
return KStream.theEmptyStream;
}
return MatchSegmentTail(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
/// <summary>
/// First step of the four-element chain: matches the first element with MatchHeadPattern, and label
/// 12 resumes each resulting frame at MatchRestTail on the rest. state carries the rest list, env
/// and globals, while the frame arrives as call's arg. An empty list fails.
/// </summary>
public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state38 = new object[3];
state38[0] = exp.cdr;
state38[1] = env;
state38[2] = globals;
return MatchHeadPattern(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,12,state38));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Second step: MatchFunctorPattern on the second element, then label 11 continues with
/// MatchSegmentItem.
/// </summary>
public Flowable MatchRestTail(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state39 = new object[3];
state39[0] = exp.cdr;
state39[1] = env;
state39[2] = globals;
return MatchFunctorPattern(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,11,state39));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Third step: MatchPairPattern on the third element, then label 10 continues with MatchSingleItem.
/// </summary>
public Flowable MatchSegmentItem(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state40 = new object[3];
state40[0] = exp.cdr;
state40[1] = env;
state40[2] = globals;
return MatchPairPattern(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,state40));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Last step: the remaining list must hold exactly one element (not nil, with a nil cdr), so the
/// whole segment must have four elements; a fifth element makes this fail.
/// </summary>
public Flowable MatchSingleItem(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(ReferenceEquals(exp,Compound.nil) || !ReferenceEquals(exp.cdr,Compound.nil)))
{
return MatchSingleSexp(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// A null result from wfeFunctorCheckExpression counts as no match. Otherwise the result is cast to
/// Compound and its cdr, the list after the head, is bound.
/// </summary>
public Flowable MatchSingleSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name41 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name41,null))
{
Compound exp2 = ((Compound)name41).cdr;
return BindQueryFrame(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly three arguments. The first is skipped, the second binds Type4 and the third
/// binds BTracking; for example, arguments (a, t, b) give Type4 = t and BTracking = b.
/// </summary>
public Flowable BindQueryFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type4,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.BTracking,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same VbArgSymbol check as MatchSingleSexp, used for the third segment element.
/// </summary>
public Flowable MatchPairPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name42 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name42,null))
{
Compound exp2 = ((Compound)name42).cdr;
return BindPairFrame(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same three-argument shape as BindQueryFrame, binding Type3 and YPos from the second and third
/// arguments.
/// </summary>
public Flowable BindPairFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type3,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.YPos,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same VbArgSymbol check, used for the second segment element.
/// </summary>
public Flowable MatchFunctorPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name43 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name43,null))
{
Compound exp2 = ((Compound)name43).cdr;
return BindFunctorFrame(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Type2 and XPos from the second and third of exactly three arguments.
/// </summary>
public Flowable BindFunctorFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type2,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.XPos,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same VbArgSymbol check, used for the first segment element.
/// </summary>
public Flowable MatchHeadPattern(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name44 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name44,null))
{
Compound exp2 = ((Compound)name44).cdr;
return BindHeadFrame(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Type1 and CursorIndex from the second and third of exactly three arguments.
/// </summary>
public Flowable BindHeadFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type1,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.CursorIndex,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 2's argument check: exactly one argument, bound to Exp in a fresh frame; zero, two or more
/// arguments fail.
/// </summary>
public Flowable ParseCompoundArgs(Compound exp,Environment env,Globals globals) {
Frame regreso = PairFrame.nil;
if (!(ReferenceEquals(exp,Compound.nil) || !ReferenceEquals(exp.cdr,Compound.nil)))
{
regreso = regreso.addBinding(new Binding(Symbols.Exp,exp.car));
return regreso;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Defines EventArgs as NewSymbol applied to a ConstructorSymbol node for the type in
/// CompoundSlot018 and a ParamSymbol node over EvaluateAssertionBody's result. It then applies
/// ChangeCallEventParams to Exp and EventArgs.
/// </summary>
public Flowable EvaluateAssertion(Environment env,Globals globals) {
Environment kenv = env;
SymbolAtom var = Symbols.EventArgs;
Flowable newOp = env.lookupVariable(Symbols.NewSymbol);
Flowable ctor = env.lookupVariable(Symbols.ConstructorSymbol);
// CompoundSlot018 is shared with ExecuteRuleQuery, so both use the same type-name list object.
Compound lstrs = (CachedConstants.CompoundSlot018 != null)?CachedConstants.CompoundSlot018:(CachedConstants.CompoundSlot018 = new Compound(CachedConstants.AnnotationsChangeEventArgsTypeName,Compound.nil));
((Sexp)kenv.defineVariable(var,newOp.apply(ctor.apply(lstrs,null,globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(EvaluateAssertionBody(env,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
// EventArgs is read back from kenv, which is env itself, after the definition was forced.
return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.EventArgs).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Matches Exp as a CallSymbol form whose first argument is an IdSymbol form holding a splittable
/// string, with three further arguments binding AnnotationIndex, AnnotationPart and BTracking. On
/// success those three values are wrapped by ForceType with integer, double and boolean types
/// inside a Segment. Otherwise the NothingSymbol value is applied to an empty list.
/// </summary>
public Flowable EvaluateAssertionBody(Environment env,Globals globals) {
Sexp nseg = env.lookupVariable(Symbols.Exp).getHead();
Flowable name45 = null;
Frame name46 = PairFrame.nil;
if (!ReferenceEquals(name45 = MatchClauseHead(nseg,name46,env,globals),KStream.theEmptyStream))
{
// env is a local parameter here, so the adjoined match bindings stay inside this method and never
// reach EvaluateAssertion.
env = env.adjoin((Frame)(object)name45.getHead());
return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.IntegerType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.AnnotationIndex).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.DoubleType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.AnnotationPart).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.ForceType).apply(env.lookupVariable(Symbols.BooleanType).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(Symbols.BTracking).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
}
else
{
name45 = PairFrame.nil;
env = env.adjoin((Frame)(object)name45.getHead());
return env.lookupVariable(Symbols.NothingSymbol).apply(Compound.nil,null,globals);
}
}
/// <summary>
/// Accepts only forms headed by CallSymbol.
/// </summary>
public Flowable MatchClauseHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name47 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CallSymbol);
if (!ReferenceEquals(name47,null))
{
Compound exp2 = ((Compound)name47).cdr;
return MatchClauseTail(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Matches the first argument with MatchClauseKeyword; label 9 then hands each frame and the
/// remaining arguments to BindClauseFrame.
/// </summary>
public Flowable MatchClauseTail(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state41 = new object[3];
state41[0] = exp.cdr;
state41[1] = env;
state41[2] = globals;
return MatchClauseKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,state41));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Unlike the VbArgSymbol binders, nothing is skipped. Exactly three remaining arguments bind
/// AnnotationIndex, AnnotationPart and BTracking in order, so the CallSymbol form has four
/// arguments in all.
/// </summary>
public Flowable BindClauseFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
cframe = cframe.addBinding(new Binding(Symbols.AnnotationIndex,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.AnnotationPart,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.BTracking,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires an IdSymbol form.
/// </summary>
public Flowable MatchClauseKeyword(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name48 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.IdSymbol);
if (!ReferenceEquals(name48,null))
{
Compound exp2 = ((Compound)name48).cdr;
return MatchClauseKeywordTail(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The IdSymbol form must hold exactly one argument, which is then required to be a StringAtom.
/// </summary>
public Flowable MatchClauseKeywordTail(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(ReferenceEquals(exp,Compound.nil) || !ReferenceEquals(exp.cdr,Compound.nil)))
{
return MatchStringLiteral(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Non-string atoms fail; a string is matched as its list of character atoms.
/// </summary>
public Flowable MatchStringLiteral(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!(exp is StringAtom))
{
return KStream.theEmptyStream;
}
return MatchStringChars(((StringAtom)exp).toCharList(),cframe,env,globals);
}
/// <summary>
/// Starts the split search with the CompName segment empty, beginning and ending at the first
/// character.
/// </summary>
public Flowable MatchStringChars(Compound exp,Frame cframe,Environment env,Globals globals) {
return MatchSegmentSequence(exp,exp,cframe,env,globals);
}
/// <summary>
/// Searches for a split point, with CompName covering the characters from iseg up to exp. At each
/// position SkipKeyword tries to read the CharAtomUnderscore character followed by a tail free of
/// it. For characters [a, U, b], where U equals that constant, the search fails at a, grows
/// CompName to [a], then succeeds at U with EventName = [b].
/// </summary>
public Flowable MatchSegmentSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
Frame cframeRef = cframe;
Flowable snc = null;
// The segment atom is bound into the frame before the loop and then mutated with setEnd, so the
// bound CompName always spans the characters passed so far.
SegmentAtom regreso = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(Symbols.CompName,regreso));
while (!ReferenceEquals(exp,Compound.nil))
{
if (!ReferenceEquals(snc = SkipKeyword(exp,cframe,env,globals),KStream.theEmptyStream))
{
object[] state21 = new object[5];
state21[0] = exp;
state21[1] = iseg;
// The promise keeps cframeRef, the frame without this call's CompName binding, so the retry binds
// a fresh segment instead of stacking bindings.
state21[2] = cframeRef;
state21[3] = env;
state21[4] = globals;
// The first success is returned interleaved with a promise (label 8) that retries one character
// further, so later split points are explored lazily.
return snc.interleave(new GenericPromise(this,8,state21));
}
exp = exp.cdr;
regreso.setEnd(exp);
}
// Reached when the list is exhausted; SkipKeyword on nil fails, giving the empty stream.
return SkipKeyword(exp,cframe,env,globals);
}
/// <summary>
/// Succeeds only when the current character equals CachedConstants.CharAtomUnderscore. It consumes
/// that one character and matches the rest as EventName; nil or any other character fails.
/// </summary>
public Flowable SkipKeyword(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(ReferenceEquals(exp,Compound.nil) || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchSequenceTail(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds EventName as a segment starting at iseg and accepts characters while MatchEmptyOrFrame
/// allows them. Meeting another CharAtomUnderscore character stops the loop, and CheckSequenceEnd
/// then fails because characters remain. EventName must therefore run to the end with no separator,
/// so only the last separator gives a usable split.
/// </summary>
public Flowable MatchSequenceTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
Flowable snc = null;
Frame cframeRef = cframe;
SegmentAtom regreso = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(Symbols.EventName,regreso));
while (!ReferenceEquals(exp,Compound.nil))
{
if (ReferenceEquals(snc = MatchEmptyOrFrame(exp.car,cframeRef,env,globals),KStream.theEmptyStream))
{
return CheckSequenceEnd(exp,cframe,env,globals);
}
exp = exp.cdr;
// A single result keeps the loop going with that frame; several results are each continued through
// label 7, which re-enters this method on the remaining characters.
if (snc.isSingletonStream())
{
cframeRef = (Frame)(object)snc.getHead();
}
else
{
object[] state25 = new object[4];
state25[0] = exp;
state25[1] = iseg;
state25[2] = env;
state25[3] = globals;
return snc.flatmap(new GenericInternalFunction(this,7,state25));
}
regreso.setEnd(exp);
}
// A fully consumed tail leaves exp nil, so the frame holding EventName is returned.
return CheckSequenceEnd(exp,cframe,env,globals);
}
/// <summary>
/// Inverts MatchLiteralEquality: a character equal to CharAtomUnderscore gives the empty stream,
/// and any other gives cframe back unchanged.
/// </summary>
public Flowable MatchEmptyOrFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(MatchLiteralEquality(exp,cframe,env,globals),KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Succeeds only when the whole character list has been consumed.
/// </summary>
public Flowable CheckSequenceEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
if (ReferenceEquals(exp,Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchLiteralEquality(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!exp.equalp(CachedConstants.CharAtomUnderscore))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Rule 1's argument check: exactly one argument, which must be a VbSubDeclSymbol form; matching
/// starts from an empty frame.
/// </summary>
public Flowable ExtractQuerySpec(Compound exp,Environment env,Globals globals) {
Frame regreso = PairFrame.nil;
if (!(ReferenceEquals(exp,Compound.nil) || !ReferenceEquals(exp.cdr,Compound.nil)))
{
return MatchQuerySpec(exp.car,regreso,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchQuerySpec(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name49 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbSubDeclSymbol);
if (!ReferenceEquals(name49,null))
{
Compound exp2 = ((Compound)name49).cdr;
return BindQueryArguments(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Reads the declaration's arguments in order: Modifiers, TypeName, then a name string checked by
/// EvaluateSecondArgument. Label 5 passes the rest to BindFourFrame, which needs exactly four more,
/// so the form carries seven arguments. Running out at any step fails.
/// </summary>
public Flowable BindQueryArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
cframe = cframe.addBinding(new Binding(Symbols.Modifiers,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!ReferenceEquals(exp,Compound.nil))
{
cframe = cframe.addBinding(new Binding(Symbols.TypeName,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state43 = new object[3];
state43[0] = exp.cdr;
state43[1] = env;
state43[2] = globals;
return EvaluateSecondArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,5,state43));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Args, Imps, Body and HandlesName in order; any length other than four fails.
/// </summary>
public Flowable BindFourFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 4))
{
cframe = cframe.addBinding(new Binding(Symbols.Args,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Imps,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Body,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.HandlesName,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Checks the name string with MatchStringSpec, then label 4 binds the whole string atom as
/// MethodName in each resulting frame. The CompName and EventName split bindings thus sit alongside
/// the unsplit name.
/// </summary>
public Flowable EvaluateSecondArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
Flowable perhaps42 = null;
perhaps42 = MatchStringSpec(exp,cframe,env,globals);
object[] state44 = new object[3];
state44[0] = exp;
state44[1] = env;
state44[2] = globals;
return perhaps42.flatmap(new GenericInternalFunction(this,4,state44));
}
public Flowable BindConstantFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
cframe = cframe.addBinding(new Binding(Symbols.MethodName,exp));
return cframe;
}
/// <summary>
/// Same split match as MatchStringLiteral, reached through its own chain of methods and
/// continuation labels 3 and 2.
/// </summary>
public Flowable MatchStringSpec(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!(exp is StringAtom))
{
return KStream.theEmptyStream;
}
return MatchStringSegments(((StringAtom)exp).toCharList(),cframe,env,globals);
}
public Flowable MatchStringSegments(Compound exp,Frame cframe,Environment env,Globals globals) {
return MatchStringSegmentsTail(exp,exp,cframe,env,globals);
}
/// <summary>
/// Mirrors MatchSegmentSequence; its promise uses label 3 to retry one character further.
/// </summary>
public Flowable MatchStringSegmentsTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
Frame cframeRef = cframe;
Flowable snc = null;
SegmentAtom regreso = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(Symbols.CompName,regreso));
while (!ReferenceEquals(exp,Compound.nil))
{
if (!ReferenceEquals(snc = SkipStringKeyword(exp,cframe,env,globals),KStream.theEmptyStream))
{
object[] state26 = new object[5];
state26[0] = exp;
state26[1] = iseg;
state26[2] = cframeRef;
state26[3] = env;
state26[4] = globals;
return snc.interleave(new GenericPromise(this,3,state26));
}
exp = exp.cdr;
regreso.setEnd(exp);
}
return SkipStringKeyword(exp,cframe,env,globals);
}
/// <summary>
/// Mirrors SkipKeyword: consumes one CharAtomUnderscore character, then matches the tail.
/// </summary>
public Flowable SkipStringKeyword(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(ReferenceEquals(exp,Compound.nil) || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchStringSequence(exp,exp,cframe,env,globals);
}
/// <summary>
/// Mirrors MatchSequenceTail, using label 2 when an item yields several frames.
/// </summary>
public Flowable MatchStringSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
Flowable snc = null;
Frame cframeRef = cframe;
SegmentAtom regreso = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(Symbols.EventName,regreso));
while (!ReferenceEquals(exp,Compound.nil))
{
if (ReferenceEquals(snc = MatchStringSequenceItem(exp.car,cframeRef,env,globals),KStream.theEmptyStream))
{
return CheckStringEnd(exp,cframe,env,globals);
}
exp = exp.cdr;
if (snc.isSingletonStream())
{
cframeRef = (Frame)(object)snc.getHead();
}
else
{
object[] state27 = new object[4];
state27[0] = exp;
state27[1] = iseg;
state27[2] = env;
state27[3] = globals;
return snc.flatmap(new GenericInternalFunction(this,2,state27));
}
regreso.setEnd(exp);
}
return CheckStringEnd(exp,cframe,env,globals);
}
/// <summary>
/// A CharAtomUnderscore character fails; any other character passes the frame through.
/// </summary>
public Flowable MatchStringSequenceItem(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(MatchStringLiteralEquality(exp,cframe,env,globals),KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Succeeds only on a fully consumed character list.
/// </summary>
public Flowable CheckStringEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
if (ReferenceEquals(exp,Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchStringLiteralEquality(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!exp.equalp(CachedConstants.CharAtomUnderscore))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Runs on an environment holding rule 1's seven bindings. It first replaces Body with
/// RubyEventCwGraphAnnotationChangeParameterCorrection applied to EventArgsVarName, Args and Body,
/// forced at once. It then applies ChangeRubyEventParamsToWfcEvents to a Segment of two VbArgSymbol
/// parameter nodes and a VbSubDeclSymbol node rebuilt from the seven bound parts.
/// </summary>
public Flowable ExecuteRuleQuery(Environment env,Globals globals) {
env.setVariable(Symbols.Body,env.lookupVariable(Symbols.RubyEventCwGraphAnnotationChangeParameterCorrection).apply(((Sexp)CachedConstants.EventArgsVarName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Body).crossCons(Compound.nil))),null,globals)).forceAllSolutions();
// The setVariable must run first, because the Body lookup at the end of the method must read the
// corrected value.
Flowable anEnv43 = env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents);
Flowable name44 = env.lookupVariable(Symbols.Segment);
Flowable name45 = env.lookupVariable(Symbols.VbArgSymbol);
BooleanAtom name46 = Globals.FALSE;
Flowable name47 = env.lookupVariable(Symbols.ConstructorSymbol);
Compound name48 = (CachedConstants.CompoundSlot062 != null)?CachedConstants.CompoundSlot062:(CachedConstants.CompoundSlot062 = new Compound(CachedConstants.ObjectTypeName,Compound.nil));
// name49 is the first parameter node: VbArgSymbol applied to FALSE, a type node for
// ObjectTypeName, and EventSenderName.
Flowable name49 = name45.apply(((Sexp)name46).crossCons(name47.apply(name48,null,globals).crossCons(((Sexp)CachedConstants.EventSenderName).crossCons(Compound.nil))),null,globals);
Flowable name50 = env.lookupVariable(Symbols.VbArgSymbol);
BooleanAtom name51 = Globals.FALSE;
Flowable name52 = env.lookupVariable(Symbols.ConstructorSymbol);
// Shares CompoundSlot018 with EvaluateAssertion, so both build the same type-name list object.
Compound name53 = (CachedConstants.CompoundSlot018 != null)?CachedConstants.CompoundSlot018:(CachedConstants.CompoundSlot018 = new Compound(CachedConstants.AnnotationsChangeEventArgsTypeName,Compound.nil));
return anEnv43.apply(name44.apply(name49.crossCons(name50.apply(((Sexp)name51).crossCons(name52.apply(name53,null,globals).crossCons(((Sexp)CachedConstants.EventArgsVarName).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Compound.nil))))))),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Rule 0's argument check, the same as BuildTripleFrame: exactly three arguments bound to
/// EventParamName, Args and Body.
/// </summary>
public Flowable BuildAssertionFrame(Compound exp,Environment env,Globals globals) {
Frame regreso = PairFrame.nil;
if ((exp.Length() == 3))
{
regreso = regreso.addBinding(new Binding(Symbols.EventParamName,exp.car));
exp = exp.cdr;
regreso = regreso.addBinding(new Binding(Symbols.Args,exp.car));
exp = exp.cdr;
regreso = regreso.addBinding(new Binding(Symbols.Body,exp.car));
exp = exp.cdr;
return regreso;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EvaluateRuleCall(Environment env,Globals globals) {
return EvaluateRuleCallBody(env,globals);
}
/// <summary>
/// Like EvaluateQueryBody, but the Args segment must hold exactly three VbArgSymbol forms, binding
/// AnnotationIndex, AnnotationPart and BTracking. Otherwise Body is returned as it is.
/// </summary>
public Flowable EvaluateRuleCallBody(Environment env,Globals globals) {
Sexp nseg = env.lookupVariable(Symbols.Args).getHead();
Flowable name56 = null;
Frame name57 = PairFrame.nil;
if (!ReferenceEquals(name56 = MatchRuleSegment(nseg,name57,env,globals),KStream.theEmptyStream))
{
env = env.adjoin((Frame)(object)name56.getHead());
return DefineRuleBody(env,globals);
}
else
{
name56 = PairFrame.nil;
env = env.adjoin((Frame)(object)name56.getHead());
return env.lookupVariable(Symbols.Body);
}
}
/// <summary>
/// Builds four definitions in the same way as DefineRules: AnnotationIndex as integer,
/// AnnotationPart as double and BTracking as boolean, taken from the matched names. The fourth is a
/// boolean named by the constant string BXYRangeAnnotationName, read from the member in
/// CompoundSlot019. A three-element match therefore yields four definitions before Body.
/// </summary>
public Flowable DefineRuleBody(Environment env,Globals globals) {
Environment kenv = env;
SymbolAtom var = Symbols.Vars;
Flowable segment = env.lookupVariable(Symbols.Segment);
Flowable def1 = env.lookupVariable(Symbols.DefSymbol);
Flowable var1 = env.lookupVariable(Symbols.AnnotationIndex);
Flowable type1 = env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil,null,globals);
Flowable dot1 = env.lookupVariable(Symbols.DotSymbol);
Flowable id1 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id2 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs = (CachedConstants.CompoundSlot052 != null)?CachedConstants.CompoundSlot052:(CachedConstants.CompoundSlot052 = new Compound(CachedConstants.IndexName,Compound.nil));
Flowable name1 = def1.apply(var1.crossCons(type1.crossCons(dot1.apply(id1.crossCons(id2.apply(lstrs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable def2 = env.lookupVariable(Symbols.DefSymbol);
Flowable var2 = env.lookupVariable(Symbols.AnnotationPart);
Flowable type2 = env.lookupVariable(Symbols.DoubleTypeSymbol).apply(Compound.nil,null,globals);
Flowable dot2 = env.lookupVariable(Symbols.DotSymbol);
Flowable id3 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id4 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs2 = (CachedConstants.CompoundSlot021 != null)?CachedConstants.CompoundSlot021:(CachedConstants.CompoundSlot021 = new Compound(CachedConstants.AnnotationPartName,Compound.nil));
Flowable name2 = def2.apply(var2.crossCons(type2.crossCons(dot2.apply(id3.crossCons(id4.apply(lstrs2,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable def3 = env.lookupVariable(Symbols.DefSymbol);
Flowable var3 = env.lookupVariable(Symbols.BTracking);
Flowable type3 = env.lookupVariable(Symbols.BooleanSymbol).apply(Compound.nil,null,globals);
Flowable dot3 = env.lookupVariable(Symbols.DotSymbol);
Flowable id5 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id6 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs3 = (CachedConstants.CompoundSlot020 != null)?CachedConstants.CompoundSlot020:(CachedConstants.CompoundSlot020 = new Compound(CachedConstants.BTrackingName,Compound.nil));
Flowable name3 = def3.apply(var3.crossCons(type3.crossCons(dot3.apply(id5.crossCons(id6.apply(lstrs3,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable def4 = env.lookupVariable(Symbols.DefSymbol);
// A StringAtom constant takes the place of a looked-up variable here; it is cast to Sexp below for
// crossCons.
StringAtom var4 = CachedConstants.BXYRangeAnnotationName;
Flowable type4 = env.lookupVariable(Symbols.BooleanSymbol).apply(Compound.nil,null,globals);
Flowable dot4 = env.lookupVariable(Symbols.DotSymbol);
Flowable id7 = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals);
Flowable id8 = env.lookupVariable(Symbols.IdSymbol);
Compound lstrs4 = (CachedConstants.CompoundSlot019 != null)?CachedConstants.CompoundSlot019:(CachedConstants.CompoundSlot019 = new Compound(CachedConstants.XYRangeAnnotationName,Compound.nil));
Flowable name4 = def4.apply(((Sexp)var4).crossCons(type4.crossCons(dot4.apply(id7.crossCons(id8.apply(lstrs4,null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
((Sexp)kenv.defineVariable(var,segment.apply(name1.crossCons(name2.crossCons(name3.crossCons(name4.crossCons(Compound.nil)))),null,globals))).forceAllSolutions();
return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.Vars).crossAppend(env.lookupVariable(Symbols.Body).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Entry of rule 0's three-element chain: MatchRuleFunctor, then label 1 to MatchRuleExpression,
/// then label 0 to MatchRuleHead.
/// </summary>
public Flowable MatchRuleSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
if (!(exp is SegmentAtom))
{
return KStream.theEmptyStream;
}
return MatchRuleSegmentTail(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
public Flowable MatchRuleSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state50 = new object[3];
state50[0] = exp.cdr;
state50[1] = env;
state50[2] = globals;
return MatchRuleFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,state50));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleItem(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!ReferenceEquals(exp,Compound.nil))
{
object[] state51 = new object[3];
state51[0] = exp.cdr;
state51[1] = env;
state51[2] = globals;
return MatchRuleExpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,state51));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly one remaining element, so the segment holds exactly three.
/// </summary>
public Flowable MatchRuleHead(Compound exp,Frame cframe,Environment env,Globals globals) {
if (!(ReferenceEquals(exp,Compound.nil) || !ReferenceEquals(exp.cdr,Compound.nil)))
{
return MatchRuleSexp(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleSexp(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name66 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name66,null))
{
Compound exp2 = ((Compound)name66).cdr;
return BindRuleFrame(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Type3 and BTracking from the second and third of exactly three arguments.
/// </summary>
public Flowable BindRuleFrame(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type3,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.BTracking,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name67 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name67,null))
{
Compound exp2 = ((Compound)name67).cdr;
return BindRuleArgs(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Type2 and AnnotationPart from the second and third of exactly three arguments.
/// </summary>
public Flowable BindRuleArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type2,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.AnnotationPart,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) {
Sexp name68 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,Symbols.VbArgSymbol);
if (!ReferenceEquals(name68,null))
{
Compound exp2 = ((Compound)name68).cdr;
return BindRuleFunctorArgs(exp2,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds Type1 and AnnotationIndex from the second and third of exactly three arguments.
/// </summary>
public Flowable BindRuleFunctorArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
if ((exp.Length() == 3))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.Type1,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.AnnotationIndex,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Dispatches continuations for GenericInternalFunction and GenericPromise. label selects the next
/// matcher, state holds the values saved when the continuation was built, and arg is the frame from
/// the previous step. Each cast must match the state layout set where that label is created.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
switch (label)
{
case 12:
return MatchRestTail((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
case 11:
return MatchSegmentItem((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
case 10:
return MatchSingleItem((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
case 9:
return BindClauseFrame((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
// Promise labels 8 and 3 ignore arg. They restart the split search at state[0].cdr with the frame
// saved in state[2], extending CompName by one character.
case 8:
return MatchSegmentSequence(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
case 7:
return MatchSequenceTail((Compound)state[0],((Compound)state[1]),((Frame)arg),((Environment)state[2]),((Globals)state[3]));
// Label 6 comes from apply under CallXOperator. Each rule-1 frame is adjoined to the closure's own
// env and rewritten by ExecuteRuleQuery, with the adjoined environment passing through the static
// InternalFunction.addjoinresult field.
case 6:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
return ExecuteRuleQuery(InternalFunction.addjoinresult,((Globals)state[0]));
case 5:
return BindFourFrame((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
case 4:
return BindConstantFrame((Sexp)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
case 3:
return MatchStringSegmentsTail(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
case 2:
return MatchStringSequence((Compound)state[0],((Compound)state[1]),((Frame)arg),((Environment)state[2]),((Globals)state[3]));
case 1:
return MatchRuleItem((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
case 0:
return MatchRuleHead((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
default:
return null;
}
}
/// <summary>
/// Selects the rule in apply: 3 and 0 add typed definitions before a body, 2 rewrites a call with
/// new event arguments, and 1 rewrites a sub declaration.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored; only env goes to ClosureAtom and cid to closureid.
/// </summary>
public QueryClosure2(int cid, Environment env,Globals globals) : base(env)  {
closureid = cid;
}
/// <summary>
/// Matches args with the chosen rule's frame builder and, on success, evaluates the rule in env
/// extended with the first frame. exp serves as the fallback on a failed match: CallXOperator
/// yields the empty stream, a SymbolAtom is returned as it is, and anything else throws
/// OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable restValue = null;
Flowable name69 = null;
switch (closureid)
{
case 3:
name69 = BuildTripleFrame(args,env,globals);
if (!ReferenceEquals(name69,KStream.theEmptyStream))
{
restValue =  (EvaluateFirstBranch(env.adjoin((Frame)(object)name69.getHead()),globals));
}
break;
case 2:
name69 = ParseCompoundArgs(args,env,globals);
if (!ReferenceEquals(name69,KStream.theEmptyStream))
{
restValue =  (EvaluateAssertion(env.adjoin((Frame)(object)name69.getHead()),globals));
}
break;
case 1:
name69 = ExtractQuerySpec(args,env,globals);
if (!ReferenceEquals(name69,KStream.theEmptyStream))
{
// Outside CallXOperator only the first frame is rewritten; under CallXOperator every frame is
// rewritten through label 6.
if (!ReferenceEquals(exp,Symbols.CallXOperator))
{
restValue =  (ExecuteRuleQuery(env.adjoin((Frame)(object)name69.getHead()),globals));
}
else
{
object[] state55 = new object[1];
state55[0] = globals;
restValue = name69.flatmap(new GenericInternalFunction(this,6,state55));
}
}
break;
case 0:
name69 = BuildAssertionFrame(args,env,globals);
if (!ReferenceEquals(name69,KStream.theEmptyStream))
{
restValue =  (EvaluateRuleCall(env.adjoin((Frame)(object)name69.getHead()),globals));
}
break;
default:
break;
}
// Reached only after a failed match, detected by reference to the empty stream.
if (ReferenceEquals(name69,KStream.theEmptyStream))
{
if (ReferenceEquals(exp,Symbols.CallXOperator))
{
restValue =  KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
restValue =  exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return restValue;
}
/// <summary>
/// Keeps closureid and takes the new env; the constructor ignores the null globals.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new QueryClosure2(closureid, env,null);
}
}
}
