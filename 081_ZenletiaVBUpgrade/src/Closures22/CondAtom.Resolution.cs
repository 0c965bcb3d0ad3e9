/*
 * Evaluates constant conditions and builds type-check goals for a closure atom in the Kablok
 * runtime, with each method looking up bound symbols in the given Environment and applying them as
 * functions. The DeferredOr methods and the ResolveOrFalse methods reject a condition that is
 * still symbolic and pass any other value through. On FALSE, the DeferredOr methods chain a
 * further evaluation with flatmap. The Solve methods bind TypeSymbol and Param in env and then
 * call CheckParamAgainstType. That method reads those two bindings back and, depending on whether
 * CompOp equals EqualsKeyword, returns either an IsTypeKeyword result or its NotKeyword negation.
 */
#pragma warning disable 108
#pragma warning disable 114
#region Using Directives

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;


using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
#endregion

namespace Zenletia.VBUpgrade.Closures22
{

public partial class CondAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
/// <summary>
/// Takes an already evaluated condition. A symbolic value throws, because only a constant can be
/// tested here. FALSE evaluates IsEqual on CompOp and EqualsKeyword and continues through flatmap
/// into a GenericInternalFunction that captures env and globals. Any other value is returned
/// unchanged.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable DeferredOrPrimary (Sexp arg, Environment env, Globals globals) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
// FALSE is tested by reference against the shared Globals.FALSE, so an equal but distinct object
// would take the pass-through path.
if(arg==Globals.FALSE){
 return CompareOpWithEquals(env, globals).flatmap(new GenericInternalFunction(this, 66, new object[] { env, globals }));
}
return arg;
}
/// <summary>
/// Only rejects symbolic input. Both FALSE and any other constant come back as the same object.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable ResolveOrFalse (Sexp arg, Environment env, Globals globals) {
return ResolveConstantOrFalse(arg);
}
/// <summary>
/// Binds TypeSymbol to the FindTypeForTypename result on Exp2 and Param to the FindParamForTypename
/// result on Exp1. forceAllSolutions is called on each defined value before moving on.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable SolveTwoGoalsThenChoose (Environment env, Globals globals) {
((Sexp)env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.FindTypeForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolCatalog.Param, env.lookupVariable(VbSymbolCatalog.FindParamForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
// Must run after both defineVariable calls, because CheckParamAgainstType looks up Param and
// TypeSymbol from the same env.
return CheckParamAgainstType(env, globals);
}
/// <summary>
/// Same steps as DeferredOrPrimary; only the number given to the GenericInternalFunction
/// continuation differs.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable DeferredOrSecondary (Sexp arg, Environment env, Globals globals) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
 return CompareOpWithEquals(env, globals).flatmap(new GenericInternalFunction(this, 64, new object[] { env, globals }));
}
return arg;
}
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable ResolveOrFalseAlt (Sexp arg, Environment env, Globals globals) {
return ResolveConstantOrFalse(arg);
}
/// <summary>
/// Mirror of SolveTwoGoalsThenChoose with the inputs swapped: the type comes from Exp1 and the
/// param from Exp2.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable SolveTwoGoalsThenChooseAlt (Environment env, Globals globals) {
((Sexp)env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.FindTypeForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolCatalog.Param, env.lookupVariable(VbSymbolCatalog.FindParamForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
return CheckParamAgainstType(env, globals);
}
/// <summary>
/// Same as DeferredOrPrimary apart from the continuation number.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable DeferredOrTertiary (Sexp arg, Environment env, Globals globals) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
 return CompareOpWithEquals(env, globals).flatmap(new GenericInternalFunction(this, 62, new object[] { env, globals }));
}
return arg;
}
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable ResolveOrFalseBeta (Sexp arg, Environment env, Globals globals) {
return ResolveConstantOrFalse(arg);
}
/// <summary>
/// Both the type and the param are derived from Exp1, so the check compares one expression against
/// itself.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable SolveGoalsWithFilter (Environment env, Globals globals) {
((Sexp)env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.FindTypeForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolCatalog.Param, env.lookupVariable(VbSymbolCatalog.FindParamForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
return CheckParamAgainstType(env, globals);
}
/// <summary>
/// Same as DeferredOrPrimary apart from the continuation number.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable DeferredOrQuaternary (Sexp arg, Environment env, Globals globals) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
 return CompareOpWithEquals(env, globals).flatmap(new GenericInternalFunction(this, 60, new object[] { env, globals }));
}
return arg;
}
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable ResolveOrFalseGamma (Sexp arg, Environment env, Globals globals) {
return ResolveConstantOrFalse(arg);
}
/// <summary>
/// Both lookups use Exp2, which makes this the Exp2 counterpart of SolveGoalsWithFilter.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable SolveGoalsWithFilterAlt (Environment env, Globals globals) {
((Sexp)env.defineVariable(VbSymbolCatalog.TypeSymbol, env.lookupVariable(VbSymbolCatalog.FindTypeForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(VbSymbolCatalog.Param, env.lookupVariable(VbSymbolCatalog.FindParamForTypename).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
return CheckParamAgainstType(env, globals);
}
/// <summary>
/// Same as DeferredOrPrimary apart from the continuation number.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable DeferredOrQuinary (Sexp arg, Environment env, Globals globals) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
 return CompareOpWithEquals(env, globals).flatmap(new GenericInternalFunction(this, 58, new object[] { env, globals }));
}
return arg;
}
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable ResolveOrFalseDelta (Sexp arg, Environment env, Globals globals) {
return ResolveConstantOrFalse(arg);
}
/// <summary>
/// Unlike the other DeferredOr methods, on FALSE this one does not consult CompOp. It applies
/// ReferencesErrNumber to Exp2 instead.
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable DeferredOrSenary (Sexp arg, Environment env, Globals globals) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
 // The one-element argument list is built by consing Exp2 onto Compound.nil.
 Flowable errNumberRefs = env.lookupVariable(VbSymbolCatalog.ReferencesErrNumber).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
 return errNumberRefs.flatmap(new GenericInternalFunction(this, 56, new object[] { env, globals }));
}
return arg;
}
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security","CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
public Flowable ResolveOrFalseEpsilon (Sexp arg, Environment env, Globals globals) {
return ResolveConstantOrFalse(arg);
}
/// <summary>
/// Shared body of all the ResolveOrFalse methods. It throws on symbolic input and otherwise returns
/// the argument itself, since the FALSE branch yields the same Globals.FALSE reference.
/// </summary>
private Flowable ResolveConstantOrFalse (Sexp arg) {
if(arg.symbolicP()){
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
 return Globals.FALSE;
}
return arg;
}
/// <summary>
/// Builds the two-element argument list (CompOp EqualsKeyword) through nested crossCons onto nil
/// and applies IsEqual to it.
/// </summary>
private Flowable CompareOpWithEquals (Environment env, Globals globals) {
return env.lookupVariable(VbSymbolCatalog.IsEqual).apply(env.lookupVariable(VbSymbolCatalog.CompOp).crossCons(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}
private Flowable CheckParamAgainstType (Environment env, Globals globals) {
// Only the head of the IsEqual result is inspected. For example, if CompOp is bound to anything
// IsEqual judges different from EqualsKeyword, the head is Globals.FALSE and negate becomes true.
bool negate = CompareOpWithEquals(env, globals).getHead() == Globals.FALSE;
// ArrowRes is applied separately to the current Param and TypeSymbol bindings; a Solve method must
// define both beforehand.
Flowable paramArrow = env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.Param).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
Flowable typeArrow = env.lookupVariable(VbSymbolCatalog.ArrowRes).apply(env.lookupVariable(VbSymbolCatalog.TypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
// IsTypeKeyword receives the argument list (paramArrow typeArrow) in that order.
Flowable isType = env.lookupVariable(VbSymbolCatalog.IsTypeKeyword).apply(paramArrow.crossCons(typeArrow.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
// When the operator is not the equals form, the IsTypeKeyword result is wrapped in NotKeyword;
// otherwise it is returned as is.
if(negate){
 return env.lookupVariable(VbSymbolCatalog.NotKeyword).apply(isType.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}
return isType;
}
}
}
