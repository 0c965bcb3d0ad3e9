/*
 * Matches an s-expression shape by a chain of methods, each passing a narrower piece of the
 * expression and the growing binding frame to the next. A match succeeds with the frame returned
 * as the result and fails with the empty stream. ProcessFunctorArguments checks for a
 * parameter-list functor with exactly one argument, then a call functor, then walks its operands
 * in EvaluateSequence. Each operand must be a Vb6Ref and is bound to RefKeyword.
 * ResolveMatchResult then keeps the frame only if the lookup test accepts it.
 * ProcessSingleOperand, ProcessOperandList and BindSingleValue form a second chain that binds a
 * lone parameter to Arg.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures12;
public partial class AmbSpecialForm:ClosureAtom{
/// <summary>
/// Runs the same test as InvokeLookupProcedure, reading RefKeyword from env itself. The bound value
/// is wrapped in a one-element list and given to GetCompleteName over SymbolTable, and EqualQuery
/// is applied to that name and UpperCaseFunc.
/// </summary>
public Flowable EvaluateApplication(Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.RefKeyword).crossCons(Compound.nil), null, globals).crossCons((VbFunctionMap.UpperCaseFunc).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// On success the frame is returned with the operand bound to RefKeyword. Any expression that is
/// not a Vb6Ref fails with the empty stream.
/// </summary>
public Flowable BindTypedExpression(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if(AMHelper.isType(SymbolCatalog.Vb6Ref, exp, env, globals)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.RefKeyword, exp));
}
else {
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable ProcessFunctorArguments(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
// The assignment replaces exp with the checked functor expression, or null when the check fails,
// so the cast below is only reached on a match.
if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) is null)) {
return ProcessArgumentList(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessArgumentList(Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Holds only for a list of exactly one element: (a) goes on, while () and (a b) both fail.
if(!(exp == Compound.nil || (!(exp.cdr == Compound.nil)))) {
return ProcessBodyExpressions(exp.car, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessBodyExpressions(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) is null)) {
return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable EvaluateSequence(Compound exp,  Frame cframe,  Environment env,  Globals globals) {

// An empty operand list produces no frames.
if(!(exp == Compound.nil)) {
// The head operand is bound and filtered first. The rest of the list, env and globals are captured
// for continuation 1, which flatmap runs over each frame that survives.
var array = new Object[]{exp.cdr, env, globals}; return ResolveMatchResult(BindTypedOperand(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, array));
}
else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessSingleOperand(Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if(!(exp == Compound.nil || (!(exp.cdr == Compound.nil)))) {
return ProcessOperandList(exp.car, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable ProcessOperandList(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) is null)) {
return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable BindSingleValue(Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if(!(exp == Compound.nil || (!(exp.cdr == Compound.nil)))) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, exp.car));
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
public Flowable ResolveMatchResult(Flowable matchresult,  Environment env,  Globals globals) {
if(matchresult == KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
Flowable result = null;
// The candidate frame is adjoined so that RefKeyword resolves to the operand just bound.
result = InvokeLookupProcedure(env.adjoin((Frame)matchresult), globals);
if(result == KStream.theEmptyStream) {
result = KStream.theEmptyStream;
}
else if(result.isSingletonStream()) {
// A single result counts as a verdict, and anything other than Globals.FALSE accepts the frame
// unchanged.
if(result != Globals.FALSE) {
result = matchresult;
}
else {
result = KStream.theEmptyStream;
}
}
else {
// A result with more than one element is passed to continuation 0 together with the original
// frame.
var array = new Object[]{matchresult}; result = result.flatmap(new GenericInternalFunction(this, 0, array));
}
return result;
}
public Flowable InvokeLookupProcedure(Environment env,  Globals globals) {
return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.RefKeyword).crossCons(Compound.nil), null, globals).crossCons((VbFunctionMap.UpperCaseFunc).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Performs the same check and binding as BindTypedExpression, and is the version EvaluateSequence
/// calls for each operand.
/// </summary>
public Flowable BindTypedOperand(Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if(AMHelper.isType(SymbolCatalog.Vb6Ref, exp, env, globals)) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.RefKeyword, exp));
}
else {
return KStream.theEmptyStream;
}
return cframe;
}
}
