/*
 * Implements a closure whose behaviour is chosen by closureid: 0 evaluates one argument, 1 splits
 * a single call expression into functor and rest and evaluates it, 2 hands one argument to
 * EvalDepthFirst, and 3 takes no arguments and initializes a set of global variables. Each apply
 * case first matches args into a frame, then evaluates in the closure's environment extended with
 * that frame. For case 1, EvalCall maps a fresh id-2 closure over the rest, so nested arguments go
 * through EvalDepthFirst before the functor is applied. call is the continuation used by stream
 * flatmaps. When matching fails, apply falls back to its exp argument.
 */
using System;
using System.Numerics;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
[Serializable]
public class DepthFirstEvaluatorClosure : ClosureAtom
{
/// <summary>
/// Reached from apply case 3. The order is required: OSymbol is built from a proxy obtained through
/// Glb, and PSymbol from a proxy obtained through OSymbol. Each result is forced with
/// forceAllSolutions so its binding exists before the next step reads it.
/// </summary>
public Flowable InitializeRsObjects (Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
((Sexp)env.defineVariable(LispSymbolCatalog.Glb,env.lookupVariable(LispSymbolCatalog.NewRsObjectsGlobals).apply((Compound)Compound.nil,(Flowable)null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.OSymbol,env.lookupVariable(LispSymbolCatalog.NewRsObjectsQualaraObject).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,MUtils.the_sexecuting(LispSymbolCatalog.GetProject,env.lookupVariable(LispSymbolCatalog.Glb)).apply((Compound)Compound.nil,(Flowable)null,globals)).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.PSymbol,env.lookupVariable(LispSymbolCatalog.NewVbsldCVbProject).apply(MUtils.the_sexecuting(LispSymbolCatalog.GetProxy,MUtils.the_sexecuting(LispSymbolCatalog.GetSimpObject,env.lookupVariable(LispSymbolCatalog.OSymbol)).apply((Compound)Compound.nil,(Flowable)null,globals)).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
// These four use setVariable rather than defineVariable, so the names are expected to be bound
// already somewhere in the environment chain.
env.setVariable(LispSymbolCatalog.TypeLibManager,env.lookupVariable(LispSymbolCatalog.GetTypeLibManager).apply((Compound)Compound.nil,(Flowable)null,globals)).forceAllSolutions();
env.setVariable(LispSymbolCatalog.MethodInfoClass,env.lookupVariable(LispSymbolCatalog.GetMethodInfoClass).apply((Compound)Compound.nil,(Flowable)null,globals)).forceAllSolutions();
env.setVariable(LispSymbolCatalog.VarInfoClass,env.lookupVariable(LispSymbolCatalog.GetVarInfoClass).apply((Compound)Compound.nil,(Flowable)null,globals)).forceAllSolutions();
// Only this last assignment is left unforced; its stream is handed back to apply as the result.
return env.setVariable(LispSymbolCatalog.TypeInfoClass,env.lookupVariable(LispSymbolCatalog.GetTypeInfoClass).apply((Compound)Compound.nil,(Flowable)null,globals));
}
/// <summary>
/// Accepts only a one-element argument list holding the expression to split. An empty list or a
/// list with more elements yields the empty stream, which apply treats as no match.
/// </summary>
public Flowable MatchCall (Compound exp, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame frame = PairFrame.nil;
if ((exp!=Compound.nil && exp.cdr==Compound.nil)){ return MatchCallPattern(exp.car,frame,env,globals);
}
else{ return KStream.theEmptyStream;
}
}
public Flowable MatchCallPattern (Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Flowable matches = MatchCheckedExpression(exp,cframe,env,globals);
// For every frame the match produces, call label 0 adds an OriginalStructure binding to the whole
// expression; state holds exp, env and globals in that order.
return matches.flatmap(new GenericInternalFunction(this,0,new object[]{exp,env,globals}));
}
public Flowable BindOriginalStructure (Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
cframe = cframe.addBinding(new Binding(LispSymbolCatalog.OriginalStructure,(Flowable)exp));
return cframe;
}
public Flowable MatchCheckedExpression (Sexp exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
// wfeCheckExpression returns null to reject the expression; a non-null result is cast to Compound.
if (((exp = WfeHelper.wfeCheckExpression(exp)) != null)){ return MatchFunctor((Compound)exp,cframe,env,globals);
}
else{ return KStream.theEmptyStream;
}
}
public Flowable MatchFunctor (Compound exp, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
// For (f a b), Functor is bound to f and exp advances to (a b); nil produces no match.
if ((exp!=Compound.nil)){ cframe = cframe.addBinding(new Binding(LispSymbolCatalog.Functor,(Flowable)exp.car));
exp = exp.cdr;
}
else{ return KStream.theEmptyStream;
}
return BindRest(exp,exp,cframe,env,globals);
}
public Flowable BindRest (Compound exp, Compound iseg, Frame cframe, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
// Binds Rest to a segment running from exp to nil, i.e. the whole remaining argument list, and
// returns the frame itself as the one-element match.
return cframe.addBinding(new Binding(LispSymbolCatalog.Rest,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
/// <summary>
/// For (f (g a) b): MapSegment applies a new id-2 closure to each element of Rest, so (g a) and b
/// each pass through EvalDepthFirst, giving NewRest. Functor is then evaluated against the
/// optimized environment and the resulting function is applied to NewRest's elements.
/// </summary>
public Flowable EvalCall (Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
((Sexp)env.defineVariable(LispSymbolCatalog.NewRest,env.lookupVariable(LispSymbolCatalog.MapSegment).apply(new DepthFirstEvaluatorClosure(2,env,globals).crossCons(env.lookupVariable(LispSymbolCatalog.Rest).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(LispSymbolCatalog.ResultSymbol,env.lookupVariable(LispSymbolCatalog.Eval).apply(env.lookupVariable(LispSymbolCatalog.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).apply(env.lookupVariable(LispSymbolCatalog.NewRest).crossAppend((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
// The result is read back from the adjoined environment, where the previous step defined it.
return env.lookupVariable(LispSymbolCatalog.ResultSymbol);
}
public Flowable MatchDepthFirstArgument (Compound exp, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame frame = PairFrame.nil;
// Same one-argument rule as MatchEvalArgument; the argument is bound to XSymbol.
if ((exp!=Compound.nil && exp.cdr==Compound.nil)){ frame = frame.addBinding(new Binding(LispSymbolCatalog.XSymbol,(Flowable)exp.car));
return frame;
}
else{ return KStream.theEmptyStream;
}
}
public Flowable EvalDepthFirstArgument (Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
// EvalDepthFirst is looked up at call time, so whatever the environment binds under that name is
// used.
return env.lookupVariable(LispSymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(LispSymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
}
public Flowable MatchEvalArgument (Compound exp, Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
Frame frame = PairFrame.nil;
if ((exp!=Compound.nil && exp.cdr==Compound.nil)){ frame = frame.addBinding(new Binding(LispSymbolCatalog.XSymbol,(Flowable)exp.car));
return frame;
}
else{ return KStream.theEmptyStream;
}
}
/// <summary>
/// Evaluates the bound XSymbol in the optimized environment, stores it under ResultSymbol, then
/// reads it back.
/// </summary>
public Flowable EvalArgument (Kablok.Runtime.evaluator.environments.Environment env,Globals globals)
{
((Sexp)env.defineVariable(LispSymbolCatalog.ResultSymbol,env.lookupVariable(LispSymbolCatalog.Eval).apply(env.lookupVariable(LispSymbolCatalog.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(LispSymbolCatalog.ResultSymbol);
}
/// <summary>
/// Continuation for flatmap: label 0 adds OriginalStructure to a match frame; label 1 evaluates a
/// call in the environment extended with the frame at the head of arg.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg) 
{
;
Flowable result = null;
switch (label){
case 1:
// addjoinresult is a static field, shared across all instances; it is written here and read on the
// next line.
InternalFunction.addjoinresult = (Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
result = EvalCall((Kablok.Runtime.evaluator.environments.Environment) InternalFunction.addjoinresult,(Globals) state[0]);
break;
case 0:
result = BindOriginalStructure(((Sexp)state[0]),((Kablok.Runtime.evaluator.environments.Frame)arg),(Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
break;
}
return result;
}
/// <summary>
/// Selects which of the apply cases this instance runs; passed in by the constructor and kept by
/// getcopy.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals parameter is not stored; apply receives globals on every call.
/// </summary>
public DepthFirstEvaluatorClosure (int cid , Kablok.Runtime.evaluator.environments.Environment _env,Globals globals) :base(_env){closureid=cid;}
public override Flowable apply (Compound args, Flowable exp, Globals globals)
{
;
Flowable result = null;
Flowable tmp = null;
// Cases 0 to 3 are handled.
switch(closureid){case 2:
tmp = MatchDepthFirstArgument(args,env,globals);
if ((tmp != KStream.theEmptyStream)){ result = EvalDepthFirstArgument((Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())),(Globals) globals);
}
break;
case 3:
// With no arguments, the empty PairFrame gives InitializeRsObjects a fresh frame for its
// definitions; any argument counts as a failed match.
if ((args==Compound.nil)){ tmp = Kablok.Runtime.evaluator.environments.PairFrame.nil;
result = InitializeRsObjects((Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())),(Globals) globals);
}
else{ tmp = KStream.theEmptyStream;
}
break;
case 1:
tmp = MatchCall(args,env,globals);
// With CallXOperator, every match frame is evaluated lazily through call label 1; otherwise only
// the head frame is evaluated, eagerly.
if ((tmp != KStream.theEmptyStream)){ if ((exp!=LispSymbolCatalog.CallXOperator)){ result = EvalCall((Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())),(Globals) globals);
}
else{ result = tmp.flatmap(new GenericInternalFunction(this,1,new object[]{globals}));
}
}
break;
case 0:
tmp = MatchEvalArgument(args,env,globals);
if ((tmp != KStream.theEmptyStream)){ result = EvalArgument((Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)tmp.getHead())),(Globals) globals);
}
break;
}
// On a failed match, CallXOperator yields the empty stream, a symbol exp is returned unevaluated,
// and anything else raises OutOfTheLanguageException.
if ((tmp == KStream.theEmptyStream)){if ((exp==LispSymbolCatalog.CallXOperator)){ result = KStream.theEmptyStream;
}
else{ if ((exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)){ result = exp;
}
else{ throw new OutOfTheLanguageException(exp);
}
}
}
return result;
}
public override ClosureAtom getcopy (Kablok.Runtime.evaluator.environments.Environment env)
{
// Passing null for globals is harmless because the constructor ignores it.
return new DepthFirstEvaluatorClosure(closureid,env,null);
}
}
}
