/*
 * Implements the dispatch of a special form by pattern matching. Each entry point reads the
 * subject bound to Expression and tries match helpers that return a stream of binding frames or
 * the shared empty stream. On a non-empty stream it adjoins the first frame to the environment and
 * builds the result term. The match helpers check the subject's functor and argument count and
 * bind Str to its single argument, while the sequence and conjunction helpers thread a frame
 * through several goals and flat-map when a goal yields more than one frame. ExecuteRule tries
 * four forms in a fixed order, and ApplyRuleResult defines ArrayTypeName and Result, then
 * increments Result depending on two tests.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures12
{
[Serializable()]
public partial class AmbSpecialForm : ClosureAtom
{
/// <summary>
/// Succeeds only for a one-element argument list and binds Expression to that element in a fresh
/// frame. For example, (x) yields a frame holding Expression = x, while nil or (x y) yield the
/// empty stream.
/// </summary>
public virtual Flowable BindSingleArgument2(Compound exp, Environment env, Globals globals)
{
Frame newEnv = PairFrame.nil;
if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
{
newEnv = newEnv.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
return newEnv;
}
return KStream.theEmptyStream;
}
public virtual Flowable EvaluateQuery(Environment env, Globals globals)
{
return EvaluateQueryCore(env, globals);
}
public virtual Flowable EvaluateQueryCore(Environment env, Globals globals)
{
// getHead takes the first value of the Expression binding, so only one subject is examined even if
// the binding is a stream.
Sexp subj = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable @__Fs;
Frame newEnv = PairFrame.nil;
// Only the first solution frame of the interleaved stream is used, and later alternatives are
// never forced here.
if ( (( __Fs = InterleaveAlternatives2(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
env = env.adjoin((Frame) __Fs.getHead());
// Builds a call through the environment's funcall, dot, force and id operators and evaluates it.
// The Str value bound by the match is forced to the string type and combined with an id of
// ToUpperName. The one-element list holding ToUpperName is created on first use and cached in
// CompoundSlot026, so later calls reuse the same Compound.
return (env.lookupVariable(SymbolCatalog.FuncallKeyword)).apply((env.lookupVariable(SymbolCatalog.DotKeyword)).apply((env.lookupVariable(SymbolCatalog.ForceType)).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.IdKeyword)).apply(VbFunctionMap.CompoundSlot026 != null ? VbFunctionMap.CompoundSlot026 : (VbFunctionMap.CompoundSlot026 = new Compound(VbFunctionMap.ToUpperName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
}
// A subject that fails the match yields Compound.nil, not the empty stream.
return Compound.nil;
}
public virtual Flowable InterleaveAlternatives2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame _cframe = cframe;
Flowable sols = null;
sols = EvaluateFrameGoal(exp, cframe, env, globals);
// The deferred promise captures the same arguments, so further alternatives are produced only when
// the interleaved stream is read past the first solutions.
return sols.interleave(new GenericPromise(this, 51, new object[] { exp,_cframe,env,globals} ));
}
public virtual Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return EvaluateDisjunctionCore(exp, cframe, env, globals);
}
public virtual Flowable EvaluateDisjunctionCore(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression returns null unless exp has the CallType functor. The result is then
// cast to Compound and its cdr is taken as the argument list.
if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) )
{
return EvaluateRestConjuncts(((Compound) exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public virtual Flowable EvaluateRestConjuncts(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The first argument is skipped unconditionally, so at least two arguments are needed. For
// example, (a b c) evaluates b as a bound goal and passes (c) to the flat-map continuation, while
// (a) or nil gives the empty stream.
bool solve__gen251 = exp == Compound.nil;
if ( ! (solve__gen251) )
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
solve__gen251 = exp == Compound.nil;
if ( ! (solve__gen251) )
{
return (EvaluateBoundGoal(exp.car, cframe, env, globals)).flatmap(new GenericInternalFunction(this, 50, new object[] { exp.cdr,env,globals} ));
}
return KStream.theEmptyStream;
}
public virtual Flowable EvaluateSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
{
return EvaluateSequenceFrom(exp, exp, cframe, env, globals);
}
/// <summary>
/// Solves goals left to right in a loop while each goal yields exactly one frame, carrying that
/// frame forward. iseg is not used in the loop and is handed only to the continuation.
/// </summary>
public virtual Flowable EvaluateSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable sols = null;
Frame newframe = cframe;
while (! (exp == Compound.nil))
{
bool solve__gen249 = ( sols = ReturnFrame(exp.car, newframe, env, globals)) == KStream.theEmptyStream;
if ( ! (solve__gen249) )
{
// exp advances before the singleton test, so the continuation receives only the goals after the
// one just solved.
exp = exp.cdr;
solve__gen249 = ! (sols.isSingletonStream());
if ( ! (solve__gen249) )
{
newframe = (Frame) sols.getHead();
}
else
{
// When a goal yields several frames, each frame is fed to the continuation with the remaining
// goals, and the loop ends.
return (sols).flatmap(new GenericInternalFunction(this, 49, new object[] { exp,iseg,env,globals} ));
}
}
else
{
// Here exp is still non-empty, so FinishSequence returns the empty stream and the whole sequence
// fails.
return FinishSequence(exp, cframe, env, globals);
}
}
// The loop exits only when exp is nil, so FinishSequence returns the cframe it receives as the
// single solution.
return FinishSequence(exp, cframe, env, globals);
}
/// <summary>
/// Accepts every goal by returning the incoming frame unchanged.
/// </summary>
public virtual Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return cframe;
}
public virtual Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( (exp == Compound.nil) )
{
return cframe;
}
return KStream.theEmptyStream;
}
public virtual Flowable EvaluateBoundGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Has the same shape as EvaluateFrameGoal: it matches the ParamListType functor and binds Str to
// its single argument.
if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) )
{
return BindValueArgument(((Compound) exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
public virtual Flowable BindValueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, (Flowable) exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public virtual Flowable EvaluateFrameGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) )
{
return BindOutputArgument(((Compound) exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// The returned frame is cframe extended with Str, so bindings already in cframe are kept.
/// </summary>
public virtual Flowable BindOutputArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, (Flowable) exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
public virtual Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
Frame newEnv = PairFrame.nil;
if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
{
newEnv = newEnv.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
return newEnv;
}
return KStream.theEmptyStream;
}
public virtual Flowable ExecuteRule(Environment env, Globals globals)
{
return ExecuteRuleCore(env, globals);
}
/// <summary>
/// Forms are tried in order and the first that matches wins, so a subject that matches several
/// forms is handled by the earliest one. Its first frame is adjoined and the matching action runs
/// in the extended environment, and if nothing matches the result is Compound.nil.
/// </summary>
public virtual Flowable ExecuteRuleCore(Environment env, Globals globals)
{
Sexp subj = env.lookupVariable(SymbolCatalog.Expression).getHead();
Flowable @__Fs;
Frame newEnv = PairFrame.nil;
if ( (( __Fs = ProcessChoiceForm(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
env = env.adjoin((Frame) __Fs.getHead());
return DefineAmbSearch(env, globals);
}
if ( (( __Fs = ExpandBindingList(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
env = env.adjoin((Frame) __Fs.getHead());
return RunQueryProgram(env, globals);
}
if ( (( __Fs = ExpandGroupFunctor(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
env = env.adjoin((Frame) __Fs.getHead());
return ApplyGroupFunctor(env, globals);
}
if ( (( __Fs = MatchDeclarationForm(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
env = env.adjoin((Frame) __Fs.getHead());
return ApplyRuleResult(env, globals);
}
return Compound.nil;
}
/// <summary>
/// Runs three statements and forces each one fully. The first defines ArrayTypeName by executing
/// GetTypeSymbol from the symbol table on ArrayRef. The second defines Result as a call that
/// combines ArrayRef, forced to the inconsistent-dimensions variant type, with an id of
/// GetUpperBoundName, applied to the simplified term Dimension minus one, where Dimension is forced
/// to long. The third replaces Result with simplify(Result + 1) only when TestRuleSatisfied gives
/// FALSE and CheckRuleOutcome gives TRUE; CheckRuleOutcome is skipped when the first test is TRUE.
/// </summary>
public virtual Flowable ApplyRuleResult(Environment env, Globals globals)
{
(env.defineVariable(SymbolCatalog.ArrayTypeName,MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply((env.lookupVariable(SymbolCatalog.ArrayRef)).crossCons(Compound.nil), null, globals)) as Sexp).forceAllSolutions();
(env.defineVariable(SymbolCatalog.Result, (env.lookupVariable(SymbolCatalog.FuncallKeyword)).apply((env.lookupVariable(SymbolCatalog.DotKeyword)).apply((env.lookupVariable(SymbolCatalog.ForceType)).apply((env.lookupVariable(SymbolCatalog.ArrayInconsistentDimensions)).apply(env.lookupVariable(SymbolCatalog.VariantType).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrayRef).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.IdKeyword)).apply(VbFunctionMap.CompoundSlot018 != null ? VbFunctionMap.CompoundSlot018 : (VbFunctionMap.CompoundSlot018 = new Compound(VbFunctionMap.GetUpperBoundName,Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression)).apply((env.lookupVariable(SymbolCatalog.MinusKeyword)).apply((env.lookupVariable(SymbolCatalog.ForceType)).apply((env.lookupVariable(SymbolCatalog.LongType)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Dimension).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) VbFunctionMap.OneValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)) as Sexp).forceAllSolutions();
(((TestRuleSatisfied(env, globals)).getHead() != Globals.FALSE ? Globals.FALSE : CheckRuleOutcome(env, globals).getHead())==Globals.FALSE ?Globals.TRUE:  env.setVariable(SymbolCatalog.Result, (env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression)).apply((env.lookupVariable(SymbolCatalog.Plus)).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(((Sexp) VbFunctionMap.OneValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
// Returns the Result binding, whether or not it was incremented.
return env.lookupVariable(SymbolCatalog.Result);
}
public virtual Flowable TestRuleSatisfied(Environment env, Globals globals)
{
// Gives TRUE exactly when the first value of ArrayTypeName has the ArrayInconsistentDimensions
// functor with one argument.
Sexp subj = env.lookupVariable(SymbolCatalog.ArrayTypeName).getHead();
Flowable __Fs;
Frame newEnv = PairFrame.nil;
if ( (( __Fs = TestGoalSucceeds(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
return Globals.TRUE;
}
return Globals.FALSE;
}
public virtual Flowable TestGoalSucceeds(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ( (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayInconsistentDimensions)) != null) )
{
return ReturnSingleFrame(((Compound) exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}
/// <summary>
/// No binding is added, and the one-argument check alone decides success: f(a) passes, while f()
/// and f(a b) fail.
/// </summary>
public virtual Flowable ReturnSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( ! ((exp == Compound.nil || exp.cdr != Compound.nil)) )
{
return cframe;
}
return KStream.theEmptyStream;
}
public virtual Flowable CheckRuleOutcome(Environment env, Globals globals)
{
Sexp subj = env.lookupVariable(SymbolCatalog.ArrayTypeName).getHead();
Flowable __Fs;
Frame newEnv = PairFrame.nil;
// Only whether the goal stream is empty matters here, and the frames themselves are discarded.
if ( (( __Fs = EvaluateRuleGoal(subj, newEnv, env, globals)) != KStream.theEmptyStream) )
{
return Globals.TRUE;
}
return Globals.FALSE;
}
public virtual Flowable EvaluateRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame _cframe = cframe;
Flowable sols = null;
// Frames from MatchAlternativeFrames are extended by ExtendFramesWithRule and then interleaved
// with a deferred promise over the same arguments. That promise is forced only if a consumer reads
// beyond these solutions.
sols = ExtendFramesWithRule(MatchAlternativeFrames(exp,cframe,env,globals),env,globals);
return sols.interleave(new GenericPromise(this, 48, new object[] { exp,_cframe,env,globals} ));
}
}
}
