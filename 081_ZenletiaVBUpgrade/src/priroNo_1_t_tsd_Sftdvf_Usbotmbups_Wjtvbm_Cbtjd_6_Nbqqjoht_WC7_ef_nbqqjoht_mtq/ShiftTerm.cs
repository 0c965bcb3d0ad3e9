/*
 * Rewrites a tree expression, passed as the single argument, by pattern matching in one of four
 * modes chosen by closureid, and builds the new trees from operators looked up in the environment.
 * apply binds the argument under Expression, adjoins that frame to the closure's environment and
 * runs the evaluator for the mode. Each evaluator first tries a plain (DotRef X Y) shape, then an
 * (AssignRef (DotRef X Y) Z) shape, and returns Compound.nil when neither fits. In the assignment
 * shape the DotRef part is bound directly, while the single trailing Z is bound through flatmap
 * with a GenericInternalFunction whose label routes back into call. Modes 2, 1 and 0 replace the
 * member Y with a fixed identifier; mode 3 builds a command-type member and, for assignments, maps
 * Z to an AdCmd key while design mode is switched off.
 */
#pragma warning disable 108
#pragma warning disable 162
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{

 /// <summary>
 /// Closure whose behaviour depends on closureid: 3 builds command-type expressions, 2 rewrites
 /// members to NameKey, 1 to InvokeKey and 0 to GetIDsOfNamesKey.
 /// </summary>
 [Serializable()]

public class ShiftTerm: ClosureAtom {
/// <summary>
/// Selects the mode that apply runs; getcopy passes it on, so a copy keeps the same mode.
/// </summary>
public int closureid = 0;

/// <summary>
/// args must be a one-element list holding the tree to rewrite; exp is only consulted when that
/// binding fails.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Flowable ret = null;
Flowable cf = null;
// An id outside 0 to 3 matches no case, leaves cf and ret null, and makes apply return null.
switch(closureid) {
case (3): {
// env here is the inherited environment handed to the base constructor, not a parameter of apply.
cf = BindSingleArgument(args, env, globals);
// Binding failure is detected by reference comparison with the shared empty stream; a successful
// binder returns a frame, and the code takes its getHead() as the frame to adjoin.
if(!(cf == KStream.theEmptyStream)) {
ret = EvaluateFirstClause(env.adjoin((Frame)cf.getHead()), globals);
}
break;
}

case (2): {
cf = BindSingleArgumentFrame(args, env, globals);
if(!(cf == KStream.theEmptyStream)) {
ret = EvaluateAlternative(env.adjoin((Frame)cf.getHead()), globals);
}
break;
}

case (1): {
cf = BindOperandFrame(args, env, globals);
if(!(cf == KStream.theEmptyStream)) {
ret = EvaluateOperands(env.adjoin((Frame)cf.getHead()), globals);
}
break;
}

case (0): {
cf = BindCaseFrame(args, env, globals);
if(!(cf == KStream.theEmptyStream)) {
ret = EvaluateSequence(env.adjoin((Frame)cf.getHead()), globals);
}
break;
}
}
// Reached only when args did not have exactly one element; a failed pattern match inside an
// evaluator returns Compound.nil instead and never gets here.
if((cf == KStream.theEmptyStream)) {
// With CallXOperator as exp the failure is reported as the empty stream, and any other symbol is
// returned unchanged.
if((exp == LispSymbols.CallXOperator)) {
ret = KStream.theEmptyStream;
}
else if((exp is SymbolAtom)) {
ret = exp;
}
else {
// Any exp that is neither CallXOperator nor a symbol is rejected with this exception.
throw new OutOfTheLanguageException(exp);
}
}
return ret;
}

 /// <summary>
 /// Starts from PairFrame.nil, so the frame holds only this binding. For args (e) it binds
 /// Expression to e; for () or (a b) it returns the empty stream.
 /// </summary>
 public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
Frame ret = PairFrame.nil;
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
ret=ret.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return ret;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable EvaluateFirstClause(Environment env, Globals globals) {
return this.EvaluateClauses(env, globals);
}

 /// <summary>
 /// Mode 3: matches the bound tree against the two shapes in order and returns the first rewrite
 /// that applies.
 /// </summary>
 public Flowable EvaluateClauses(Environment env, Globals globals) {
// The value bound under Expression is read through getHead() to get the tree itself.
Sexp match = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable resp = null;
Frame frame = PairFrame.nil;
// Both attempts start from the empty frame, and each successful match is adjoined to env so its
// variables can be looked up below.
if(!((resp = this.MatchTestClause(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// For (DotRef X Y) the result ignores X and Y: it is Dot(Id(StringAppend(MemberPrefixKey,
// DeCurrentCommandName)), Id(CommandTypeKey)). ReservedCompound57 is created on first use and
// cached in DataEnvironmentAtoms, so later calls reuse the same one-element list.
return env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.IdMarker)
.apply(env.lookupVariable(LispSymbols.StringAppend)
.apply(((Sexp)DataEnvironmentAtoms.MemberPrefixKey)
.crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound57 == null ? (DataEnvironmentAtoms.ReservedCompound57 = new Compound((Sexp)DataEnvironmentAtoms.CommandTypeKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound57), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else if(!((resp = this.MatchElseClause(match, frame, env, globals)) == KStream.theEmptyStream)){
// The assignment shape binds X, Y and Z, and EvaluateCondition reads only Z, along with other
// environment variables.
env = env.adjoin((Frame)resp.getHead());
return EvaluateCondition(env, globals);
}
else {
resp = PairFrame.nil;
// When neither shape fits, the result is the empty list, so apply treats it as an ordinary result
// and not as a binding failure.
return Compound.nil;
}
}
 /// <summary>
 /// The steps run in a fixed order: save IsDesignMode into TmpDesignMode, set it false, build the
 /// member and the value, define Result as their assignment, restore IsDesignMode, and return
 /// Result. Each define or set result is forced with forceAllSolutions before the next step.
 /// </summary>
 public Flowable EvaluateCondition(Environment env, Globals globals) {
((Sexp)env.defineVariable(LispSymbols.TmpDesignMode, env.lookupVariable(LispSymbols.IsDesignMode))).forceAllSolutions();
// IsDesignMode stays false while every expression below is built and is restored from
// TmpDesignMode only after Result is defined.
env.setVariable(LispSymbols.IsDesignMode, Globals.FALSE).forceAllSolutions();
Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
// Builds the same member expression that the plain DotRef shape of EvaluateClauses returns.
Flowable commandTypeMember = env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.IdMarker)
.apply(env.lookupVariable(LispSymbols.StringAppend)
.apply(((Sexp)DataEnvironmentAtoms.MemberPrefixKey)
.crossCons(env.lookupVariable(LispSymbols.DeCurrentCommandName)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound57 == null ? (DataEnvironmentAtoms.ReservedCompound57 = new Compound((Sexp)DataEnvironmentAtoms.CommandTypeKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound57), null, globals)
.crossCons(Compound.nil)), null, globals);
Flowable commandTypeValue;
// Z is compared through the IsEqual operator, and any head other than Globals.FALSE counts as a
// match. The tests run in order against IntegerOneAtom, IntegerTwoAtom and IntegerFourAtom, and
// the first hit decides the value.
if(env.lookupVariable(LispSymbols.IsEqual)
.apply(env.lookupVariable(LispSymbols.ZSymbol)
.crossCons(((Sexp)DataEnvironmentAtoms.IntegerOneAtom)
.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
// A match on IntegerOneAtom yields ArrowRes(Dot(Dot(Id Adodb, Id CommandTypeEnum), Id AdCmdText)).
// The three cached compounds are built once on first use.
commandTypeValue = env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound56 == null ? (DataEnvironmentAtoms.ReservedCompound56 = new Compound((Sexp)DataEnvironmentAtoms.AdodbKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound56), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound55 == null ? (DataEnvironmentAtoms.ReservedCompound55 = new Compound((Sexp)DataEnvironmentAtoms.CommandTypeEnumKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound55), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound54 == null ? (DataEnvironmentAtoms.ReservedCompound54 = new Compound((Sexp)DataEnvironmentAtoms.AdCmdTextKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound54), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals);
}
else if(env.lookupVariable(LispSymbols.IsEqual)
.apply(env.lookupVariable(LispSymbols.ZSymbol)
.crossCons(((Sexp)DataEnvironmentAtoms.IntegerTwoAtom)
.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
// For example, a Z equal to IntegerTwoAtom fails the first test, passes this one, and gets the
// same chain ending in Id(AdCmdTableKey).
commandTypeValue = env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound56 == null ? (DataEnvironmentAtoms.ReservedCompound56 = new Compound((Sexp)DataEnvironmentAtoms.AdodbKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound56), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound55 == null ? (DataEnvironmentAtoms.ReservedCompound55 = new Compound((Sexp)DataEnvironmentAtoms.CommandTypeEnumKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound55), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound52 == null ? (DataEnvironmentAtoms.ReservedCompound52 = new Compound((Sexp)DataEnvironmentAtoms.AdCmdTableKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound52), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals);
}
else if(env.lookupVariable(LispSymbols.IsEqual)
.apply(env.lookupVariable(LispSymbols.ZSymbol)
.crossCons(((Sexp)DataEnvironmentAtoms.IntegerFourAtom)
.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
// A Z equal to IntegerFourAtom picks AdCmdStoredProcKey as the last link of the chain.
commandTypeValue = env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound56 == null ? (DataEnvironmentAtoms.ReservedCompound56 = new Compound((Sexp)DataEnvironmentAtoms.AdodbKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound56), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound55 == null ? (DataEnvironmentAtoms.ReservedCompound55 = new Compound((Sexp)DataEnvironmentAtoms.CommandTypeEnumKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound55), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound53 == null ? (DataEnvironmentAtoms.ReservedCompound53 = new Compound((Sexp)DataEnvironmentAtoms.AdCmdStoredProcKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound53), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals);
}
else if(((Sexp)Globals.TRUE).getHead() != Globals.FALSE) {
// A Z that matches none of the three atoms reaches this branch and gets the same AdCmdTextKey
// chain as the IntegerOneAtom case.
commandTypeValue = env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.DotRef)
.apply(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound56 == null ? (DataEnvironmentAtoms.ReservedCompound56 = new Compound((Sexp)DataEnvironmentAtoms.AdodbKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound56), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound55 == null ? (DataEnvironmentAtoms.ReservedCompound55 = new Compound((Sexp)DataEnvironmentAtoms.CommandTypeEnumKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound55), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdRef)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound54 == null ? (DataEnvironmentAtoms.ReservedCompound54 = new Compound((Sexp)DataEnvironmentAtoms.AdCmdTextKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound54), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(Compound.nil), null, globals);
}
else {
commandTypeValue = Globals.FALSE;
}
((Sexp)env.defineVariable(LispSymbols.Result, assign
.apply(commandTypeMember
.crossCons(commandTypeValue
.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
// Result already holds AssignMarker applied to (commandTypeMember commandTypeValue). IsDesignMode
// gets back the value saved at entry, and Result is then read from the adjoined env.
env.setVariable(LispSymbols.IsDesignMode, env.lookupVariable(LispSymbols.TmpDesignMode)).forceAllSolutions();
return env.lookupVariable(LispSymbols.Result);
}

 /// <summary>
 /// Accepts only a tree whose functor is AssignRef, and passes its argument list on. The non-null
 /// value from the helper is used as the compound whose cdr holds those arguments.
 /// </summary>
 public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
return ProcessRemainingClauses(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 /// <summary>
 /// The first argument must match (DotRef X Y). flatmap sends each resulting frame to call with
 /// label 3, carrying the rest of the list, env and globals as state. For example, (AssignRef
 /// (DotRef a b) c) gives X=a and Y=b here, and Z=c in BindElseClause. An empty argument list fails
 /// at once.
 /// </summary>
 public Flowable ProcessRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
return MatchCaseClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,new object[] {exp.cdr, env, globals}));
}
else {
return KStream.theEmptyStream;
}
}
 /// <summary>
 /// Reached through call label 3, with cframe already holding X and Y. Exactly one element must
 /// remain: (c) binds Z, while () or (c d) makes the whole assignment shape fail.
 /// </summary>
 public Flowable BindElseClause(Compound exp, Frame cframe, Environment env, Globals globals) {
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchCaseClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Only DotRef trees go on to the binder; anything else yields the empty stream.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindTestAndBody(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindTestAndBody(Compound exp, Frame cframe, Environment env, Globals globals) {
// Needs exactly two arguments: (a b) binds X=a and Y=b, while (a) or (a b c) fails.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchTestClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
// Plain member shape for mode 3; its X and Y bindings feed no part of the rewrite that follows.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindTestPair(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindTestPair(Compound exp, Frame cframe, Environment env, Globals globals) {
// The same two-argument rule applies as for the case clause: the first argument binds X and the
// second binds Y.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 /// <summary>
 /// Mode 2 entry binder, with the same one-element rule as BindSingleArgument.
 /// </summary>
 public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals) {
Frame ret = PairFrame.nil;
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
ret=ret.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return ret;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable EvaluateAlternative(Environment env, Globals globals) {
return this.EvaluateAlternativeClauses(env, globals);
}

 /// <summary>
 /// Mode 2: like EvaluateClauses, but the rewrite keeps X and replaces the member with NameKey.
 /// </summary>
 public Flowable EvaluateAlternativeClauses(Environment env, Globals globals) {
Sexp match = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable resp = null;
Frame frame = PairFrame.nil;
if(!((resp = this.MatchAlternativeClause(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// (DotRef X Y) becomes Dot(ArrowRes(X), Id(NameKey)); Y is bound but does not appear in the
// result.
return env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.XSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound58 == null ? (DataEnvironmentAtoms.ReservedCompound58 = new Compound((Sexp)DataEnvironmentAtoms.NameKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound58), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else if(!((resp = this.MatchAlternativeBody(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// (AssignRef (DotRef X Y) Z) becomes Assign(Dot(ArrowRes(X), Id(NameKey)), ArrowRes(Z)), so both
// sides pass through ArrowRes.
return env.lookupVariable(LispSymbols.AssignMarker)
.apply(env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.XSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound58 == null ? (DataEnvironmentAtoms.ReservedCompound58 = new Compound((Sexp)DataEnvironmentAtoms.NameKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound58), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.ZSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else {
resp = PairFrame.nil;
return Compound.nil;
}
}
 public Flowable MatchAlternativeBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
return ProcessAlternativeClauses(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 /// <summary>
 /// flatmap with label 2 routes each frame from the DotRef match to BindAlternativeTest, which
 /// binds the trailing Z.
 /// </summary>
 public Flowable ProcessAlternativeClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
return MatchAlternativeTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[] {exp.cdr, env, globals}));
}
else {
return KStream.theEmptyStream;
}
}
 /// <summary>
 /// Reached through call label 2; exactly one element must follow the DotRef argument.
 /// </summary>
 public Flowable BindAlternativeTest(Compound exp, Frame cframe, Environment env, Globals globals) {
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchAlternativeTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindAlternativePair(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindAlternativePair(Compound exp, Frame cframe, Environment env, Globals globals) {
// Two arguments are required for the DotRef part of the assignment shape in mode 2.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchAlternativeClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindAlternativeValues(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindAlternativeValues(Compound exp, Frame cframe, Environment env, Globals globals) {
// Two arguments are required for the plain DotRef shape in mode 2.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 /// <summary>
 /// Mode 1 entry binder; args must have exactly one element.
 /// </summary>
 public Flowable BindOperandFrame(Compound exp, Environment env, Globals globals) {
Frame ret = PairFrame.nil;
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
ret=ret.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return ret;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable EvaluateOperands(Environment env, Globals globals) {
return this.EvaluateOperandsCore(env, globals);
}

 /// <summary>
 /// Mode 1: the same two shapes, with the member replaced by InvokeKey, cached in
 /// ReservedCompound62.
 /// </summary>
 public Flowable EvaluateOperandsCore(Environment env, Globals globals) {
Sexp match = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable resp = null;
Frame frame = PairFrame.nil;
if(!((resp = this.MatchOperandBody(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// (DotRef X Y) becomes Dot(ArrowRes(X), Id(InvokeKey)).
return env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.XSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound62 == null ? (DataEnvironmentAtoms.ReservedCompound62 = new Compound((Sexp)DataEnvironmentAtoms.InvokeKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound62), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else if(!((resp = this.MatchOperandClause(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// The assignment shape becomes Assign(Dot(ArrowRes(X), Id(InvokeKey)), ArrowRes(Z)).
return env.lookupVariable(LispSymbols.AssignMarker)
.apply(env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.XSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound62 == null ? (DataEnvironmentAtoms.ReservedCompound62 = new Compound((Sexp)DataEnvironmentAtoms.InvokeKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound62), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.ZSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else {
resp = PairFrame.nil;
return Compound.nil;
}
}
 public Flowable MatchOperandClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
return ProcessOperandClauses(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable ProcessOperandClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
// Label 1 sends each frame from the DotRef match to BindOperandTail.
return MatchOperandTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[] {exp.cdr, env, globals}));
}
else {
return KStream.theEmptyStream;
}
}
 /// <summary>
 /// Reached through call label 1; binds Z only when exactly one element remains.
 /// </summary>
 public  Flowable BindOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchOperandTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindOperandPair(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
// Two arguments are required for the DotRef part of the mode 1 assignment shape.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchOperandBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindOperandBodyPair(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindOperandBodyPair(Compound exp, Frame cframe, Environment env, Globals globals) {
// Two arguments are required for the plain DotRef shape in mode 1.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 /// <summary>
 /// Mode 0 entry binder; args must have exactly one element.
 /// </summary>
 public Flowable BindCaseFrame(Compound exp, Environment env, Globals globals) {
Frame ret = PairFrame.nil;
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
ret=ret.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
return ret;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable EvaluateSequence(Environment env, Globals globals) {
return this.EvaluateSequenceCore(env, globals);
}

 /// <summary>
 /// Mode 0: the same two shapes, with the member replaced by GetIDsOfNamesKey, cached in
 /// ReservedCompound63.
 /// </summary>
 public Flowable EvaluateSequenceCore(Environment env, Globals globals) {
Sexp match = env.lookupVariable(LispSymbols.Expression).getHead();
Flowable resp = null;
Frame frame = PairFrame.nil;
if(!((resp = this.MatchSequenceClause(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// (DotRef X Y) becomes Dot(ArrowRes(X), Id(GetIDsOfNamesKey)).
return env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.XSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound63 == null ? (DataEnvironmentAtoms.ReservedCompound63 = new Compound((Sexp)DataEnvironmentAtoms.GetIDsOfNamesKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound63), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else if(!((resp = this.ProcessSequenceClauses(match, frame, env, globals)) == KStream.theEmptyStream)){
env = env.adjoin((Frame)resp.getHead());
// Here ProcessSequenceClauses is the AssignRef matcher. The result is Assign(Dot(ArrowRes(X),
// Id(GetIDsOfNamesKey)), ArrowRes(Z)).
return env.lookupVariable(LispSymbols.AssignMarker)
.apply(env.lookupVariable(LispSymbols.DotMarker)
.apply(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.XSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(env.lookupVariable(LispSymbols.IdMarker)
.apply((Compound)(DataEnvironmentAtoms.ReservedCompound63 == null ? (DataEnvironmentAtoms.ReservedCompound63 = new Compound((Sexp)DataEnvironmentAtoms.GetIDsOfNamesKey, Compound.nil)) : DataEnvironmentAtoms.ReservedCompound63), null, globals)
.crossCons(Compound.nil)), null, globals)
.crossCons(env.lookupVariable(LispSymbols.ArrowRes)
.apply(env.lookupVariable(LispSymbols.ZSymbol)
.crossCons(Compound.nil), null, globals)
.crossCons(Compound.nil)), null, globals);
}
else {
resp = PairFrame.nil;
return Compound.nil;
}
}
 public Flowable ProcessSequenceClauses(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null) {
return ProcessSequenceHead(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable ProcessSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil) {
// Label 0 sends each frame from the DotRef match to BindSequenceFrame.
return MatchSequenceTest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[] {exp.cdr, env, globals}));
}
else {
return KStream.theEmptyStream;
}
}
 /// <summary>
 /// Reached through call label 0; binds Z only when exactly one element remains.
 /// </summary>
 public  Flowable BindSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
if((exp != Compound.nil && exp.cdr == Compound.nil)) {
cframe=cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable)exp.car));
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchSequenceTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindSequencePair(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindSequencePair(Compound exp, Frame cframe, Environment env, Globals globals) {
// Two arguments are required for the DotRef part of the mode 0 assignment shape.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable MatchSequenceClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null) {
return BindSequenceValues(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}

 public Flowable BindSequenceValues(Compound exp, Frame cframe, Environment env, Globals globals) {
// Two arguments are required for the plain DotRef shape in mode 0.
if(exp.Length() == 2){
cframe=cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe=cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Continuation entry used by flatmap. label is the number given to GenericInternalFunction, state
/// is {remaining list, env, globals}, and arg is the frame from the DotRef match. Labels 3 to 0
/// bind Z for modes 3 to 0, and any other label returns null.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg) {
Flowable ret = null;
switch(label) {
case (3): {
ret = BindElseClause((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}

case (2): {
ret = BindAlternativeTest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}

case (1): {
ret = BindOperandTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}

case (0): {
ret = BindSequenceFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
}
return ret;
}
/// <summary>
/// env goes to the base class and becomes the environment that apply adjoins frames to; the globals
/// argument is not stored.
/// </summary>
public ShiftTerm(int cid, Environment env, Globals globals): base(env) {
closureid = cid;
}
/// <summary>
/// Makes a closure with the same mode bound to another environment; passing null globals works
/// because the constructor ignores that argument.
/// </summary>
public override ClosureAtom getcopy (Environment env) {
return new ShiftTerm(closureid, env, null);
}
}

}
#pragma warning restore 162
#pragma warning restore 108
