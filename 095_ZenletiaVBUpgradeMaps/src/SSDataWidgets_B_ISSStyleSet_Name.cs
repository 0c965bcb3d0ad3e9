/*
 * Rewrites one kind of expression by pattern matching it and building a replacement form. apply
 * binds the incoming argument as Expression, and Resolve tries two shapes in turn: a dotted access
 * on an indexed call over a guard and selector chain rooted at a This/Component pair, then an
 * assignment whose target has that same shape. If neither matches, a fallback logs the expression
 * as not upgraded. Each matcher checks one functor, matches the first argument, then flatmaps a
 * GenericInternalFunction whose integer label routes the rest through call, so the frame carries
 * bindings left to right. Only the first solution frame is adjoined before a builder defines
 * derived variables and returns the new form, and argument lists built from CachedForms names are
 * stored back there for reuse.
 */
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using WellKnownSymbols = Zenletia.VBUpgrade.Maps.ControlUpgrade.WellKnownSymbols;
using CachedForms = Zenletia.VBUpgrade.Maps.ControlUpgrade.CachedForms;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Closure atom whose matchers share one contract: they return KStream.theEmptyStream on a mismatch
/// and a frame, or a stream of frames, on success. Continuation labels 0 to 10 are handled in call,
/// and the if-branch labels 149 and 150 in ifmethod.
/// </summary>
[System.Serializable]
public class SSDataWidgets_B_ISSStyleSet_Name : ClosureAtom {


public SSDataWidgets_B_ISSStyleSet_Name(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}


/// <summary>
/// MUtils.mmpat binds the argument list to the Expression symbol in an environment built from the
/// closure's own env, and Resolve works only in that environment; exp is not read.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment newenv = null;
newenv = MUtils.mmpat(WellKnownSymbols.Expression, args, env);
return this.Resolve(newenv, globals);
}

public Flowable Resolve(Environment env, Globals globals) {
// Takes the head of the value bound to Expression, which is the single form that both pattern
// matchers inspect.
Sexp matchedExp = env.lookupVariable(WellKnownSymbols.Expression).getHead();
Flowable solutions = null;
Frame cframe = PairFrame.nil;
// The branches are tried in order, and the first one that gives a non-empty stream wins. The
// access pattern comes first, then the assignment pattern, then ReturnFrame as a catch-all that
// leads to a LogWasNotUpgraded call on NameText and Expression. Only the head frame of a success
// is adjoined, so any further solutions are ignored. An assignment never takes the first branch,
// because that matcher requires an outer AmpDot functor. When nothing applies, the result is
// Compound.nil.
if ((solutions = MatchStyleSet(matchedExp, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame) solutions.getHead());return ApplyStyleDefinitions( env, globals);
}
else if ((solutions = TryAlternative(matchedExp, cframe, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame) solutions.getHead());return DefineStyleBindings( env, globals);
}
else if ((solutions = ReturnFrame(matchedExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame) solutions.getHead());return env.lookupVariable(WellKnownSymbols.LogWasNotUpgraded).apply(((Sexp)CachedForms.NameText).crossCons(env.lookupVariable(WellKnownSymbols.Expression).crossCons(Compound.nil)), null, globals);
}
 else { solutions = PairFrame.nil; return Compound.nil; }
}
/// <summary>
/// Ignores expr and returns the frame it is given; Resolve passes PairFrame.nil, so this branch
/// adds no bindings.
/// </summary>
public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe; 
}
/// <summary>
/// Builder for the assignment form. ComponentRef is AmpDot over This and Component, and
/// FinalComponentName is AstToString of ToRes(Component). ValueAppearanceName joins that text,
/// IndexSeparator and the decimal text of Index plus IndexOffset. For example, if Component renders
/// as grid and Index is 2, the name is grid, then the separator, then the text of 2 plus the
/// offset. forceAllSolutions drives each definition to completion before later steps look the
/// variable up.
/// </summary>
public Flowable DefineStyleBindings(Environment env, Globals globals) {
((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName, env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceName, env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
Environment newenv = env;
// AppearanceInitialize is defined as DefKeyword applied to ValueAppearanceName, a constructor form
// and a New form, which gives a declaration whose initializer builds the object from the assigned
// value Z.
SymbolAtom name = WellKnownSymbols.AppearanceInitialize;
Flowable value = env.lookupVariable(WellKnownSymbols.DefKeyword);
Flowable sc2 = env.lookupVariable(WellKnownSymbols.ValueAppearanceName);
Flowable callData = env.lookupVariable(WellKnownSymbols.ConstructorKeyword);
Compound sexp;
// ConstructorArgs is the one-element list holding ConstructorName. It is built on first use and
// stored in CachedForms, so the identical lookup a little further down, and every later call,
// reuses the same list; it must therefore not be altered after caching.
if(CachedForms.ConstructorArgs != null) sexp = CachedForms.ConstructorArgs; else
{sexp = new Compound((Sexp)CachedForms.ConstructorName,Compound.nil);
 CachedForms.ConstructorArgs = sexp; 
}
// sc4 is the constructor form placed in the declaration's type slot; sc3 below wraps a second
// constructor form inside NewKeyword.
Flowable sc4 = callData.apply(sexp, null, globals);
Flowable sc1 = env.lookupVariable(WellKnownSymbols.NewKeyword);
Flowable callData5 = env.lookupVariable(WellKnownSymbols.ConstructorKeyword);
Compound sexp6;
if(CachedForms.ConstructorArgs != null) sexp6 = CachedForms.ConstructorArgs; else
{sexp6 = new Compound((Sexp)CachedForms.ConstructorName,Compound.nil);
 CachedForms.ConstructorArgs = sexp6; 
}
// sc3 is New applied to the constructor form and to Param(ToRes(Z)), where ToRes converts the
// bound right-hand side Z before it is wrapped as a parameter.
Flowable sc3 = sc1.apply(callData5.apply(sexp6, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamKeyword).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Z).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
((Sexp)newenv.defineVariable(name, value.apply(sc2.crossCons(sc4.crossCons(sc3.crossCons(Compound.nil))), null, globals))).forceAllSolutions();
// Calls AddInitializeComponentObject with ValueAppearanceName, ConstructorName and ToRes(Z); its
// result is not used, and forceAllSolutions makes the call run before the method returns.
env.lookupVariable(WellKnownSymbols.AddInitializeComponentObject).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceName).crossCons(((Sexp)CachedForms.ConstructorName).crossCons(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Z).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals).forceAllSolutions();
Flowable destination = env.lookupVariable(WellKnownSymbols.SeqKeyword);
Flowable value7 = env.lookupVariable(WellKnownSymbols.FuncallKeyword);
Flowable sc5 = env.lookupVariable(WellKnownSymbols.DotKeyword);
Flowable sc9 = env.lookupVariable(WellKnownSymbols.DotKeyword);
// sc12 is ToRes of the ComponentRef defined at the top of this method, so this line depends on
// that definition having been forced first.
Flowable sc12 = env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.ComponentRef).crossCons(Compound.nil), null, globals);
Flowable sc7 = env.lookupVariable(WellKnownSymbols.DotKeyword);
Flowable callData8 = env.lookupVariable(WellKnownSymbols.IdKeyword);
Compound sexp9;
if(CachedForms.FirstIdArgs != null) sexp9 = CachedForms.FirstIdArgs; else
{sexp9 = new Compound((Sexp)CachedForms.FirstIdName,Compound.nil);
 CachedForms.FirstIdArgs = sexp9; 
}
Flowable sc11 = callData8.apply(sexp9, null, globals);
Flowable callData10 = env.lookupVariable(WellKnownSymbols.IdKeyword);
Compound sexp11;
if(CachedForms.SecondIdArgs != null) sexp11 = CachedForms.SecondIdArgs; else
{sexp11 = new Compound((Sexp)CachedForms.SecondIdName,Compound.nil);
 CachedForms.SecondIdArgs = sexp11; 
}
// Builds (ComponentRef.FirstId).SecondId. The member access is chained after the control reference,
// not nested under it.
Flowable sc10 = sc9.apply(sc7.apply(sc12.crossCons(sc11.crossCons(Compound.nil)), null, globals).crossCons(callData10.apply(sexp11, null, globals).crossCons(Compound.nil)), null, globals);
Flowable callData12 = env.lookupVariable(WellKnownSymbols.IdKeyword);
Compound sexp13;
if(CachedForms.ThirdIdArgs != null) sexp13 = CachedForms.ThirdIdArgs; else
{sexp13 = new Compound((Sexp)CachedForms.ThirdIdName,Compound.nil);
 CachedForms.ThirdIdArgs = sexp13; 
}
// Adds the third member access, so arg is Dot(Dot(Dot(ComponentRef, FirstId), SecondId), ThirdId).
Flowable arg = sc5.apply(sc10.crossCons(callData12.apply(sexp13, null, globals).crossCons(Compound.nil)), null, globals);
// Returns a Seq of two forms: a Funcall of arg with Id(ValueAppearanceName) as its one argument,
// and then the same LogWasNotUpgraded call on NameText and Expression that the fallback makes, so
// the expression is logged on this path as well.
return destination.apply(value7.apply(arg.crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.LogWasNotUpgraded).apply(((Sexp)CachedForms.NameText).crossCons(env.lookupVariable(WellKnownSymbols.Expression).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Entry matcher for (AmpAssign target Z), where target has the access shape. Label 10 sends each
/// frame from MatchExpressionCdr to AddFirstBinding; state holds the whole exp rather than a tail
/// because that binding needs the complete expression.
/// </summary>
public Flowable TryAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable _foomvs = null;
_foomvs = MatchExpressionCdr(exp, cframe, env, globals);
Flowable sc16 = _foomvs;
SSDataWidgets_B_ISSStyleSet_Name sc15 = this;
int param16 = 10;
object[] param17 = new object[3];
param17[0] = exp;param17[1] = env;param17[2] = globals;
return sc16.flatmap((InternalFunction)new GenericInternalFunction(sc15,param16,param17));
}
/// <summary>
/// Last step of the assignment pattern: the frame returned by addBinding now also maps Expression
/// to the whole input, and that extended frame is the solution.
/// </summary>
public Flowable AddFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)(Sexp)exp));
return cframe;
}
/// <summary>
/// Accepts only a form headed by AmpAssign and passes its argument list on; any other form gives
/// the empty stream, which rejects the whole assignment branch.
/// </summary>
public Flowable MatchExpressionCdr(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpAssign)) != null )
{
return MatchExpressionList(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Matches the first argument, the target, with MatchFirstOperand, then label 9 hands each
/// resulting frame and the remaining arguments to BindSingleOperand. An empty argument list fails.
/// </summary>
public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc18 = MatchFirstOperand(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc17 = this;
int param18 = 9;
object[] param19 = new object[3];
param19[0] = exp.cdr;param19[1] = env;param19[2] = globals;
return sc18.flatmap((InternalFunction)new GenericInternalFunction(sc17,param18,param19));
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The assignment target must itself be an AmpDot form; its arguments go on to MatchOperandList.
/// </summary>
public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return MatchOperandList(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The target's first argument must be an AmpCall form; label 8 then requires exactly one more
/// argument and binds it as NameSymbol.
/// </summary>
public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc20 = MatchSecondOperand(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc19 = this;
int param20 = 8;
object[] param21 = new object[3];
param21[0] = exp.cdr;param21[1] = env;param21[2] = globals;
return sc20.flatmap((InternalFunction)new GenericInternalFunction(sc19,param20,param21));
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The arguments left after the target must be exactly one item, the assigned value, which is bound
/// as Z. The test rejects an empty list and any list of two or more, so (AmpAssign t v) matches but
/// (AmpAssign t) and (AmpAssign t v w) do not.
/// </summary>
public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Z, (Flowable)(Sexp)exp.car));
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Same one-item rule as BindSingleOperand, but the item is bound as NameSymbol.
/// </summary>
public Flowable BindNameSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable)(Sexp)exp.car));
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Requires an AmpCall form and passes its arguments, callee first, to MatchTermList.
/// </summary>
public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpCall)) != null )
{
return MatchTermList(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The callee is matched by MatchNextTerm, then label 7 requires a single remaining argument, which
/// MatchTermSingle checks.
/// </summary>
public Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc22 = MatchNextTerm(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc21 = this;
int param22 = 7;
object[] param23 = new object[3];
param23[0] = exp.cdr;param23[1] = env;param23[2] = globals;
return sc22.flatmap((InternalFunction)new GenericInternalFunction(sc21,param22,param23));
}
 else return KStream.theEmptyStream;
}
public Flowable MatchTermSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
return MatchTermItem(exp.car, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The call's one argument must be an AmpParamList holding exactly one element, which BindTermItem
/// binds as Index; a call with zero parameters, or with several, fails.
/// </summary>
public Flowable MatchTermItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpParamList)) != null )
{
return BindTermItem(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable BindTermItem(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Index, (Flowable)(Sexp)exp.car));
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The callee must be AmpDot: its object goes to MatchPredicate, and label 6 requires the member to
/// be (AmpId SelectorName).
/// </summary>
public Flowable MatchNextTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return MatchTermRest(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchTermRest(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc24 = MatchPredicate(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc23 = this;
int param24 = 6;
object[] param25 = new object[3];
param25[0] = exp.cdr;param25[1] = env;param25[2] = globals;
return sc24.flatmap((InternalFunction)new GenericInternalFunction(sc23,param24,param25));
}
 else return KStream.theEmptyStream;
}
public Flowable MatchSelectorSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
return MatchSelector(exp.car, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchSelector(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null )
{
return CheckSelectorEnd(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only when the AmpId form holds exactly one item that is equalp to
/// CachedForms.SelectorName. It binds nothing and returns the frame unchanged.
/// </summary>
public Flowable CheckSelectorEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp((Sexp)CachedForms.SelectorName))))
{
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// One level further in: another AmpDot whose object goes to MatchHead, while label 5 requires the
/// member to be (AmpId GuardName).
/// </summary>
public Flowable MatchPredicate(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return MatchPredicateRest(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchPredicateRest(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc26 = MatchHead(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc25 = this;
int param26 = 5;
object[] param27 = new object[3];
param27[0] = exp.cdr;param27[1] = env;param27[2] = globals;
return sc26.flatmap((InternalFunction)new GenericInternalFunction(sc25,param26,param27));
}
 else return KStream.theEmptyStream;
}
public Flowable MatchGuardList(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
return MatchGuard(exp.car, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchGuard(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null )
{
return CheckGuardEnd(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Same rule as CheckSelectorEnd, but it compares against CachedForms.GuardName.
/// </summary>
public Flowable CheckGuardEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp((Sexp)CachedForms.GuardName))))
{
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The innermost AmpDot; its arguments go to BindPairArguments, which needs exactly two of them.
/// </summary>
public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return BindPairArguments(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Binds the first argument as This and the second as Component; a dot with one argument, or with
/// three or more, gives the empty stream.
/// </summary>
public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length()==2)
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.This, (Flowable)(Sexp)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Component, (Flowable)(Sexp)exp.car));
exp = exp.cdr;
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Builder for the plain access form. It defines ComponentRef and FinalComponentName as
/// DefineStyleBindings does, but stores the joined name under ValueAppearanceGet, which ifmethod
/// label 150 reads. It then flatmaps the IsDesignMode value through an ifinternalfunction carrying
/// labels 150 and 149, which selects one of the two ifmethod cases.
/// </summary>
public Flowable ApplyStyleDefinitions(Environment env, Globals globals) {
((Sexp)env.defineVariable(WellKnownSymbols.ComponentRef, env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.This).crossCons(env.lookupVariable(WellKnownSymbols.Component).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.FinalComponentName, env.lookupVariable(WellKnownSymbols.AstToString).apply(env.lookupVariable(WellKnownSymbols.ToRes).apply(env.lookupVariable(WellKnownSymbols.Component).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(WellKnownSymbols.ValueAppearanceGet, env.lookupVariable(WellKnownSymbols.StringAppend).apply(env.lookupVariable(WellKnownSymbols.FinalComponentName).crossCons(((Sexp)CachedForms.IndexSeparator).crossCons(env.lookupVariable(WellKnownSymbols.NumberToString).apply(env.lookupVariable(WellKnownSymbols.Plus).apply(env.lookupVariable(WellKnownSymbols.Index).crossCons(((Sexp)CachedForms.IndexOffset).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
return env.lookupVariable(WellKnownSymbols.IsDesignMode)
.flatmap((InternalFunction)new ifinternalfunction(150, 149,
(Ifable)this, env, globals));
}
/// <summary>
/// Entry matcher for (AmpDot (AmpCall (AmpDot (AmpDot (AmpDot This Component) (AmpId GuardName))
/// (AmpId SelectorName)) (AmpParamList Index)) NameSymbol). Label 4 then binds the whole matched
/// form once the nested match has succeeded.
/// </summary>
public Flowable MatchStyleSet(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable _foomvs = null;
_foomvs = MatchFirstExpression(exp, cframe, env, globals);
Flowable sc28 = _foomvs;
SSDataWidgets_B_ISSStyleSet_Name sc27 = this;
int param28 = 4;
object[] param29 = new object[3];
param29[0] = exp;param29[1] = env;param29[2] = globals;
return sc28.flatmap((InternalFunction)new GenericInternalFunction(sc27,param28,param29));
}
/// <summary>
/// Puts the whole matched form under Expression in the solution frame, next to the bindings
/// gathered by the nested matchers.
/// </summary>
public Flowable BindFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Expression, (Flowable)(Sexp)exp));
return cframe;
}
/// <summary>
/// Top of the access pattern: the form must be headed by AmpDot, and its arguments go to
/// MatchExpressionTail.
/// </summary>
public Flowable MatchFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return MatchExpressionTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The first argument is matched by MatchArgumentItem, then label 3 requires exactly one more
/// argument, which BindExpressionItem binds as NameSymbol.
/// </summary>
public Flowable MatchExpressionTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc30 = MatchArgumentItem(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc29 = this;
int param30 = 3;
object[] param31 = new object[3];
param31[0] = exp.cdr;param31[1] = env;param31[2] = globals;
return sc30.flatmap((InternalFunction)new GenericInternalFunction(sc29,param30,param31));
}
 else return KStream.theEmptyStream;
}
public Flowable BindExpressionItem(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable)(Sexp)exp.car));
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The first argument must be an AmpCall form. MatchArgumentTail matches its callee with
/// MatchElementItem, then label 2 passes the remaining arguments to MatchArgumentSingle.
/// </summary>
public Flowable MatchArgumentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpCall)) != null )
{
return MatchArgumentTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc32 = MatchElementItem(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc31 = this;
int param32 = 2;
object[] param33 = new object[3];
param33[0] = exp.cdr;param33[1] = env;param33[2] = globals;
return sc32.flatmap((InternalFunction)new GenericInternalFunction(sc31,param32,param33));
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The call must have exactly one argument; it is then checked by MatchArgumentElement.
/// </summary>
public Flowable MatchArgumentSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
return MatchArgumentElement(exp.car, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// That argument must be an AmpParamList holding a single element, which BindElementItem binds as
/// Index.
/// </summary>
public Flowable MatchArgumentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpParamList)) != null )
{
return BindElementItem(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable BindElementItem(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Index, (Flowable)(Sexp)exp.car));
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// The callee must be AmpDot: its object goes to MatchBodyItem, and label 1 checks that the member
/// is (AmpId SelectorName) through MatchElementSingle and CheckElementEnd.
/// </summary>
public Flowable MatchElementItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return MatchElementTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc34 = MatchBodyItem(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc33 = this;
int param34 = 1;
object[] param35 = new object[3];
param35[0] = exp.cdr;param35[1] = env;param35[2] = globals;
return sc34.flatmap((InternalFunction)new GenericInternalFunction(sc33,param34,param35));
}
 else return KStream.theEmptyStream;
}
public Flowable MatchElementSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
return MatchElementHead(exp.car, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchElementHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null )
{
return CheckElementEnd(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Same equality test against SelectorName as CheckSelectorEnd in the assignment pattern.
/// </summary>
public Flowable CheckElementEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp((Sexp)CachedForms.SelectorName))))
{
return cframe;
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Requires AmpDot: its object goes to MatchBodyHead, and label 0 requires the member to be (AmpId
/// GuardName).
/// </summary>
public Flowable MatchBodyItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return MatchBodyTail(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp!=Compound.nil)
{
Flowable sc36 = MatchBodyHead(exp.car, cframe, env, globals);
SSDataWidgets_B_ISSStyleSet_Name sc35 = this;
int param36 = 0;
object[] param37 = new object[3];
param37[0] = exp.cdr;param37[1] = env;param37[2] = globals;
return sc36.flatmap((InternalFunction)new GenericInternalFunction(sc35,param36,param37));
}
 else return KStream.theEmptyStream;
}
public Flowable MatchBodyFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil))
{
return MatchBodyItemSingle(exp.car, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable MatchBodyItemSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpId)) != null )
{
return CheckBodyEnd(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
public Flowable CheckBodyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !(exp.car.equalp((Sexp)CachedForms.GuardName))))
{
return cframe;
}
 else return KStream.theEmptyStream;
}
public Flowable MatchBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)WellKnownSymbols.AmpDot)) != null )
{
return BindBodyPair(((Compound)(object)exp).cdr, cframe, env, globals);
}
 else return KStream.theEmptyStream;
}
/// <summary>
/// Same rule as BindPairArguments: the innermost dot must have exactly two arguments, bound as This
/// and then Component.
/// </summary>
public Flowable BindBodyPair(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length()==2)
{
cframe = cframe.addBinding(new Binding(WellKnownSymbols.This, (Flowable)(Sexp)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(WellKnownSymbols.Component, (Flowable)(Sexp)exp.car));
exp = exp.cdr;
return cframe;
}
 else return KStream.theEmptyStream;
}


/// <summary>
/// Continuation dispatcher reached through GenericInternalFunction. label picks the next step,
/// state is the array of remaining input, env and globals captured at the flatmap site, and arg is
/// one frame produced by the preceding match. Labels 4 and 10 receive the whole expression as a
/// Sexp and the others receive a Compound tail; a label not listed returns null.
/// </summary>
public override Flowable call(int label, object []  state, Sexp arg) {
Flowable sc = null;
 switch(label) {
 case 10: sc = AddFirstBinding((Sexp)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 9: sc = BindSingleOperand((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 8: sc = BindNameSymbol((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 7: sc = MatchTermSingle((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 6: sc = MatchSelectorSingle((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 5: sc = MatchGuardList((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 4: sc = BindFirstExpression((Sexp)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 3: sc = BindExpressionItem((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 2: sc = MatchArgumentSingle((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 1: sc = MatchElementSingle((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
 case 0: sc = MatchBodyFirst((Compound)state[0], 
((Frame)arg), (Environment)state[1], (Globals)state[2]); break;
}return sc;
}

/// <summary>
/// Branch bodies for the IsDesignMode test started in ApplyStyleDefinitions. Label 149 logs the
/// expression as not upgraded, and label 150 builds Dot(Id(ValueAppearanceGet), Id(NameText)). Any
/// other label returns null.
/// </summary>
public override Flowable ifmethod(int label, Environment env, Globals globals) {
Flowable sc = null;
 switch(label) {
 case 149: sc = env.lookupVariable(WellKnownSymbols.LogWasNotUpgraded).
apply(((Sexp)CachedForms.NameText).crossCons(env.lookupVariable(WellKnownSymbols.Expression).crossCons(Compound.nil)), 
null, globals); 
 break;
 case 150: Flowable callData = env.lookupVariable(WellKnownSymbols.DotKeyword);
Flowable callData2 = env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.ValueAppearanceGet).crossCons(Compound.nil), 
null, globals);
Flowable callData3 = env.lookupVariable(WellKnownSymbols.IdKeyword);
Compound sexp14;
// NameTextArgs is the one-element list holding NameText; like ConstructorArgs, it is built on
// first use and then reused from CachedForms.
if(CachedForms.NameTextArgs != null) sexp14 = CachedForms.NameTextArgs; else
{sexp14 = new Compound((Sexp)CachedForms.NameText,Compound.nil);
 CachedForms.NameTextArgs = sexp14; 
}
sc = callData.apply(callData2.crossCons(callData3.apply(sexp14, null, globals).crossCons(Compound.nil)), 
null, globals); 
 break;
}return sc;
}
}
}
