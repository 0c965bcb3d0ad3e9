/*
 * Rewrites expressions for a rule-based closure and runs one of four rule bodies, chosen by
 * closureid. For each body, apply first matches the argument list with a Match or Bind method,
 * which returns a new frame or KStream.theEmptyStream. On a match, env is extended with that frame
 * and the body builds its result by applying procedures looked up by name in the extended
 * environment. Id 3 takes a seven-field VbSubDecl and rebuilds it with a corrected body and a
 * sender/event-args parameter segment, and ids 0–2 build smaller calls. Some constant argument
 * lists are built once and kept in static CompoundCache fields.
 */
using System; using System.Collections;  using System.Runtime.InteropServices; using System.Runtime.Serialization; using System.Collections.Generic; using Zenletia.Kablok.Runtime.parser.sexpressions; using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; using Zenletia.Kablok.Runtime.exceptions; using Zenletia.Kablok.Runtime.matcher; using Zenletia.Kablok.Runtime.utils; using Zenletia.Kablok.Runtime.evaluator.environments; using Zenletia.Kablok.Runtime.evaluator.streams; namespace Zenletia.VBUpgrade.Closures16 {
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
[Serializable()]
public class AppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{ 
/// <summary>
/// Matches an argument list of exactly two elements. The first is bound to ParameterCorrector, and
/// the second must be a VbSubDecl form, which goes to MatchFunctor. Success returns the frame from
/// BindSevenArguments; otherwise the result is KStream.theEmptyStream, which apply treats as
/// failure. E.g. (corr decl) reaches MatchFunctor(decl), while (corr) or (corr d1 d2) give the
/// empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Comparisons are cast to object so they test reference identity against the shared nil and
// empty-stream singletons.
if (!(((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
{
// The binding is added before the rest of the list is checked; if a later check fails, the local
// frame is simply dropped.
frame = frame.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ParameterCorrector,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
exp = exp.cdr;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// Passes only when exactly one element remains: exp is non-nil and its cdr is nil.
if (!((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((object)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
{
return MatchFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car,frame,env,globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Uses WfeHelper.wfeFunctorCheckExpression to check that exp has VbSubDecl as its functor. A
/// non-null result is used as the matched compound, and its cdr (the field list) is handed to
/// BindSevenArguments together with the frame built so far.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleSymbols.VbSubDecl)))) != null))
{
return BindSevenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)(exp)).cdr,cframe,env,globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Requires exactly seven fields and binds them in order to Modifiers, TypeKey, MethodName, Args,
/// Imps, Body and HandlesName; RunQuery reads them back under these names. The frame itself is
/// returned as the success value. Any other length, such as six fields, gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if ((exp.Length() == 7))
{
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Modifiers,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeKey,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.MethodName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Args,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Imps,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Body,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.HandlesName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 3, run in env extended with the bindings from MatchFirstArgument. It first defines
/// NewBody: the bound ParameterCorrector is applied to (EventArgsType Args), that result is
/// crossAppended with Body, and Seq is applied to the combined list. forceAllSolutions runs this
/// definition eagerly, so NewBody exists before the next statement looks it up.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.NewBody,env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.ParameterCorrector).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.EventArgsType)).crossCons(env.lookupVariable(RuleSymbols.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossAppend(env.lookupVariable(RuleSymbols.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals)))).forceAllSolutions();
// Builds two VbArg parameters, each from a three-element list (FALSE, ConstructorKey applied to a
// one-element list, a type): the first uses NewEventSenderArg and SenderType, the second
// NewEventArgs and EventArgsType. Segment is applied to that pair, and its result is placed before
// a new VbSubDecl that reuses the seven bound fields with NewBody in place of Body.
// ChangeRubyEventParamsToWfcEvents is applied to this two-element list, and its stream is
// returned.
return env.lookupVariable(RuleSymbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(RuleSymbols.ConstructorKey).apply(env.lookupVariable(RuleSymbols.NewEventSenderArg).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.SenderType)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons(env.lookupVariable(RuleSymbols.VbArg).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(env.lookupVariable(RuleSymbols.ConstructorKey).apply(env.lookupVariable(RuleSymbols.NewEventArgs).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.EventArgsType)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons(env.lookupVariable(RuleSymbols.VbSubDecl).apply(env.lookupVariable(RuleSymbols.Modifiers).crossCons(env.lookupVariable(RuleSymbols.TypeKey).crossCons(env.lookupVariable(RuleSymbols.MethodName).crossCons(env.lookupVariable(RuleSymbols.Args).crossCons(env.lookupVariable(RuleSymbols.Imps).crossCons(env.lookupVariable(RuleSymbols.NewBody).crossCons(env.lookupVariable(RuleSymbols.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
}
/// <summary>
/// Body for id 2, which uses no bindings of its own. It builds an executor from ScConstructor and
/// the value of Helpers, applies it to (FirstCallSymbol) and forces every solution. It then returns
/// ConstructorKey applied to (SecondCallSymbol), so only the second call's stream is the result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable executor;
executor = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.ScConstructor,env.lookupVariable(RuleSymbols.Helpers));
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound firstArgs;
// The one-element argument list is built on first use, stored in CompoundCache and reused on later
// calls; both branches leave firstArgs set.
if (((object)CompoundCache.FirstCallArgs == null)) CompoundCache.FirstCallArgs = ((firstArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.FirstCallSymbol)),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
else firstArgs = CompoundCache.FirstCallArgs;
// The stream is discarded; forcing it makes the executor's work complete before ConstructorKey is
// applied.
executor.apply(firstArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound secondArgs;
if (((object)CompoundCache.SecondCallArgs == null)) CompoundCache.SecondCallArgs = ((secondArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.SecondCallSymbol)),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
else secondArgs = CompoundCache.SecondCallArgs;
return env.lookupVariable(RuleSymbols.ConstructorKey).apply(secondArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
}
/// <summary>
/// Matches an argument list of exactly one element and binds that element to TypeName; an empty or
/// longer list gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!(((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((object)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
{
frame = frame.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TypeName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 1: StringAppend joins TypeNamePrefix with the bound TypeName, and ConstructorKey is
/// applied to a one-element list holding that string result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWrappedCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(RuleSymbols.ConstructorKey).apply(env.lookupVariable(RuleSymbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.TypeNamePrefix)).crossCons(env.lookupVariable(RuleSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
}
/// <summary>
/// Same one-element match as BindSingleArgument, but binds the element to Obj for
/// EvaluatePairedGoal.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!(((((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || ((object)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr) != (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
{
frame = frame.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Obj,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car));
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Body for id 0. It defines Migx as ResFromArrow applied to (Obj) and forces it so the name is
/// set, then applies AddImport to the cached (ImportSymbol) and forces that too.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(RuleSymbols.Migx,env.lookupVariable(RuleSymbols.ResFromArrow).apply(env.lookupVariable(RuleSymbols.Obj).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals)))).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound importArgs;
if (((object)CompoundCache.ImportArgs == null)) CompoundCache.ImportArgs = ((importArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.ImportSymbol)),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
else importArgs = CompoundCache.ImportArgs;
env.lookupVariable(RuleSymbols.AddImport).apply(importArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
if (((object)CompoundCache.IdArgs == null)) CompoundCache.IdArgs = ((idArgs = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(new  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CompoundCache.IdSymbol)),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
else idArgs = CompoundCache.IdArgs;
// Migx has to be defined above before this lookup. FunCallKey is applied to a one-element list
// holding DotKey of Migx and IdKey applied to (IdSymbol).
return env.lookupVariable(RuleSymbols.FunCallKey).apply(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.Migx).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(idArgs,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
}
/// <summary>
/// Callback that GenericInternalFunction invokes during the flatmap in apply's id 3 branch. Label 0
/// takes the head of arg as a frame, extends env with it and runs RunQuery with the Globals passed
/// in state[0]. Any other label returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
int selector = label;
switch(selector) {
case 0 :
 {
// The extended environment is written to a static field on InternalFunction, which other users of
// that field share, and is read back on the next line.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(arg.getHead()));
result = RunQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
break;
}
}
return result;
}
/// <summary>
/// Selects which of the four bodies apply runs; the constructor sets it and getcopy carries it
/// over.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only cid and env (through the base constructor) are kept; the globals argument is not stored.
/// </summary>
public AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):     base(env)
{
closureid = cid;
}
/// <summary>
/// Dispatches on closureid. Each case either matches args into a frame or gets
/// KStream.theEmptyStream, and on a match its body runs in env extended with the head of that
/// match. exp does two jobs: it acts as a mode flag when it is CallXOperator, and it is the
/// fallback value when matching fails.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
switch (closureid)
{
case 3 :

matched = MatchFirstArgument(args,env,globals);
if (((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
// Outside CallXOperator mode only the head of the match is used, so RunQuery runs once.
if (((object)exp != (object)RuleSymbols.CallXOperator))
{
 result = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(matched.getHead())),globals);
}
else
{ 
// In CallXOperator mode, flatmap calls back into call with label 0 for each element of the matched
// stream. globals is carried in the one-slot state array, and the combined stream becomes the
// result.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matched;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapped = null;
Zenletia.Kablok.Runtime.utils.DelayedCallInterface caller = this;
int callLabel = 0;
object[] callState = new object[1];
callState[0] = globals;
mapped = stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(caller,callLabel,callState))));
 result = mapped;

}
}
break;
case 2 :

// Id 2 matches only an empty argument list. It adjoins PairFrame.nil, so ExecuteSubgoal runs in
// env with no new bindings.
if (((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
matched = emptyFrame;
 result = ExecuteSubgoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(matched.getHead())),globals);
}
else
{
// A non-empty list marks failure, so the shared handling below decides the result.
matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
case 1 :

// If the match fails here, result stays null and the shared failure handling below sets it.
matched = BindSingleArgument(args,env,globals);
if (((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
 result = ApplyWrappedCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(matched.getHead())),globals);
}
break;
case 0 :

matched = BindSymbolArgument(args,env,globals);
if (((object)matched != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
 result = EvaluatePairedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(matched.getHead())),globals);
}
break;
}
// Failure handling shared by all ids. In CallXOperator mode a failed match gives the empty stream.
// Otherwise, if exp is a symbol, it is returned unchanged, and anything else raises
// OutOfTheLanguageException. An id outside 0–3 leaves matched and result null, so this block is
// skipped and null is returned.
if (((object)matched == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
if (((object)exp == (object)RuleSymbols.CallXOperator))
{
result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else
{
if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
{
result = exp;
}
else
{
throw new  Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return result;
}
/// <summary>
/// Makes a closure with the same closureid bound to the given env. globals is passed as null
/// because the constructor does not keep it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new AppendClosure(closureid,env,null);
}
}
}
