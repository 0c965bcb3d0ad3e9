/*
 * Pattern-matching closures and a type constructor that carry out rewrite steps over
 * s-expressions. Every `apply` call first matches its argument list into a frame of symbol
 * bindings, or into a stream of such frames. It then evaluates a body in the closure's environment
 * joined with that frame. `RuleClosure` and `BranchClosure` pick their body by `closureid`, and
 * stream results come back through `call` under an integer label. `RuleConstructor` matches
 * two-element expressions into `Exp1`/`Exp2`, and it registers the two `BranchClosure` bodies as
 * methods that read those bindings. A failed match returns an empty stream, returns the operator
 * symbol unchanged, or throws, depending on the operator passed in.
 */
using System;
using Zenletia.Kablok.Runtime; 
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.exceptions; 
using Zenletia.Kablok.Runtime.utils; 
using Zenletia.Kablok.Runtime.matcher; 
using Zenletia.Kablok.Runtime.evaluator; 
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gvodujpot_mtq{ 
/// <summary>
/// Closure whose behaviour is chosen by `closureid` (0 to 3); each id pairs one matcher method with
/// one body method, and `apply` runs them in that order.
/// </summary>
[Serializable]
public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{ 
/// <summary>
/// Matches a list of at least three items, binding the first three to `X`, `Y` and `Z` in order and
/// the remainder to `Rest`; a list with fewer than three items yields the empty stream, e.g. `(a
/// b)` fails at the third check.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
// Bindings are added one at a time onto an empty frame, so the returned frame holds every name
// bound so far.
Frame cframe=PairFrame.nil;
bool __bwc;
__bwc=exp!=Compound.nil;
if(__bwc)
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.XSymbol,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;}
__bwc=exp!=Compound.nil;
if(__bwc)
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.YParameterSymbol,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;}
__bwc=exp!=Compound.nil;
if(__bwc)
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.ZParameterSymbol,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;}
// For `(a b c d e)`, `exp` now points at `(d e)`, which becomes the `Rest` segment.
return BindRest(exp,exp,cframe,env,globals);}
/// <summary>
/// Binds `Rest` to a segment running from `exp` to the end of the list, so an empty remainder gives
/// an empty segment rather than a failure.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return cframe=cframe.addBinding(new Binding(ExpressionSymbols.RestSymbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));}
/// <summary>
/// Builds `Concat(Concat(X, Y), Z, Rest...)`: the inner call joins `X` and `Y`, and the outer call
/// takes that result, `Z` and each element of `Rest` spliced in by `crossAppend`. For `(a b c d e)`
/// this is `Concat(Concat(a,b), c, d, e)`.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return env.lookupVariable(ExpressionSymbols.ConcatRefSymbol).apply(env.lookupVariable(ExpressionSymbols.ConcatRefSymbol).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(env.lookupVariable(ExpressionSymbols.YParameterSymbol).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(ExpressionSymbols.ZParameterSymbol).crossCons(env.lookupVariable(ExpressionSymbols.RestSymbol).crossAppend((Flowable)Compound.nil))),(Flowable)null,globals);}
/// <summary>
/// Accepts exactly one argument and matches it as a compound; zero or two or more arguments give
/// the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Frame cframe=PairFrame.nil;
if(exp==Compound.nil||exp.cdr!=Compound.nil)
{
return KStream.theEmptyStream;}
else
{
return EvaluateEach((Sexp)exp.car,cframe,env,globals);}}
/// <summary>
/// Matches the expression into candidate frames, then uses `flatmap` with label 0 so that `call`
/// adds `OriginalStructure` to each frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Flowable input=null;
input=EvaluateExpression(exp,cframe,env,globals);
return input.flatmap(new GenericInternalFunction(this,(int)0,new object[]{exp,env,globals}));}
/// <summary>
/// Runs per frame through `call` label 0 and returns the frame extended with the whole matched
/// expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
cframe=cframe.addBinding(new Binding(ExpressionSymbols.OriginalStructureSymbol,(Flowable)exp));
return cframe;}
/// <summary>
/// `wfeCheckExpression` must return a non-null value before the cast to `Compound`; a null result
/// means no match and gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
 {return EvaluateCompound((Compound)exp,cframe,env,globals);}
else
 {
return KStream.theEmptyStream;}
}
/// <summary>
/// Splits a compound into head and tail: for `(f p q)`, `Functor` is bound to `f` and `Rest` to the
/// segment `(p q)`. The empty list has no head, so it fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
if(exp!=Compound.nil)
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.FunctorSymbol,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;}
return BindSegment(exp,exp,cframe,env,globals);}
/// <summary>
/// Same binding as `BindRest`: `Rest` covers everything from `exp` to the end.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return cframe=cframe.addBinding(new Binding(ExpressionSymbols.RestSymbol,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));}
/// <summary>
/// Maps a fresh closure with id 2 over each element of `Rest` to get `NewRest`, which evaluates
/// each element depth first. It then evaluates `Functor` in the optimized environment and applies
/// the result to the `NewRest` elements spliced in as arguments. Both definitions are forced to all
/// solutions before `Result` is read back, so `NewRest` must be fully defined before the second
/// step uses it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
((Sexp)env.defineVariable(ExpressionSymbols.NewRestSymbol,env.lookupVariable(ExpressionSymbols.MapSegmentSymbol).apply(new RuleClosure((int)2,env,globals).crossCons(env.lookupVariable(ExpressionSymbols.RestSymbol).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
((Sexp)env.defineVariable(ExpressionSymbols.ResultSymbol,env.lookupVariable(ExpressionSymbols.EvalSymbol).apply(env.lookupVariable(ExpressionSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).apply(env.lookupVariable(ExpressionSymbols.NewRestSymbol).crossAppend((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(ExpressionSymbols.ResultSymbol);}
/// <summary>
/// Accepts exactly one argument and binds it to `X`; any other count gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Frame cframe=PairFrame.nil;
if(exp==Compound.nil||exp.cdr!=Compound.nil)
{
return KStream.theEmptyStream;}
else
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.XSymbol,(Flowable)exp.car));
return cframe;}
}
/// <summary>
/// Evaluates the single bound `X` depth first; this is the per-element step that `RegisterRule`
/// maps over `Rest`.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return env.lookupVariable(ExpressionSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals);}
/// <summary>
/// Same one-argument match as `BindHeadFrame`, used by closure id 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Frame cframe=PairFrame.nil;
if(exp==Compound.nil||exp.cdr!=Compound.nil)
{
return KStream.theEmptyStream;}
else
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.XSymbol,(Flowable)exp.car));
return cframe;}
}
/// <summary>
/// Evaluates `X` together with the optimized environment, forces all solutions into `Result`, and
/// returns that binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreOptimized(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
((Sexp)env.defineVariable(ExpressionSymbols.ResultSymbol,env.lookupVariable(ExpressionSymbols.EvalSymbol).apply(env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions();
return env.lookupVariable(ExpressionSymbols.ResultSymbol);}
/// <summary>
/// Continuation entry for `GenericInternalFunction`. Labels 1 and 2 receive `state = {globals}` and
/// take the frame from the head of `arg`. Label 0 receives `state = {exp, env, globals}` and treats
/// `arg` itself as the frame.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){ 
Flowable rc=null;
switch(label)
{case 2:{InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
rc=JoinResults(InternalFunction.addjoinresult,(Globals)state[0]);
break;}
case 1:{InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
rc=RegisterRule(InternalFunction.addjoinresult,(Globals)state[0]);
break;}
case 0:{rc=BindExpression((Sexp)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Globals)state[2]);
break;}
}
return rc;}
/// <summary>
/// Chooses the matcher/body pair in `apply` and `call`; it is set once by the constructor.
/// </summary>
public int closureid=0;
/// <summary>
/// `globals` is not stored here; only `env` goes to the base class, so a copy made with a null
/// `globals` behaves the same.
/// </summary>
public RuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){ 
closureid=cid;}
/// <summary>
/// `exp` is the operator symbol of the call. When the match succeeds and `exp` differs from
/// `CallXOperatorSymbol`, only the first frame is used. When `exp` equals `CallXOperatorSymbol`,
/// every matched frame is expanded through `flatmap`.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Flowable rc=null;
Flowable input=null;
bool __bwc;
switch(closureid)
{case 2:{input=BindHeadFrame(args,env,globals);
__bwc=input!=KStream.theEmptyStream;
if(__bwc)
{rc=ApplyRest(env.adjoin((Frame)input.getHead()),globals);
}
break;}
case 3:{input=BindArguments(args,env,globals);
__bwc=input!=KStream.theEmptyStream;
if(__bwc)
{__bwc=exp!=ExpressionSymbols.CallXOperatorSymbol;
if(__bwc)
{rc=JoinResults(env.adjoin((Frame)input.getHead()),globals);
}
else
{rc=input.flatmap(new GenericInternalFunction(this,(int)2,new object[]{globals}));}
}
break;}
case 1:{input=EvaluateSingle(args,env,globals);
__bwc=input!=KStream.theEmptyStream;
if(__bwc)
{__bwc=exp!=ExpressionSymbols.CallXOperatorSymbol;
if(__bwc)
{rc=RegisterRule(env.adjoin((Frame)input.getHead()),globals);
}
else
{rc=input.flatmap(new GenericInternalFunction(this,(int)1,new object[]{globals}));}
}
break;}
case 0:{input=BindHeadOnly(args,env,globals);
__bwc=input!=KStream.theEmptyStream;
if(__bwc)
{rc=StoreOptimized(env.adjoin((Frame)input.getHead()),globals);
}
break;}
}
// Fallback on a failed match: under `CallXOperatorSymbol` the result is the empty stream, another
// symbol operator is returned unchanged, and any non-symbol operator raises
// `OutOfTheLanguageException`.
__bwc=input!=KStream.theEmptyStream;
if(!__bwc)
{__bwc=exp!=ExpressionSymbols.CallXOperatorSymbol;
if(!__bwc)
{rc=KStream.theEmptyStream;}
else
{__bwc=exp is SymbolAtom;
if(__bwc)
{rc=exp;}
else
{throw new OutOfTheLanguageException(exp);}
}
}
return rc;}
/// <summary>
/// Rebinds the same behaviour (same `closureid`) to another environment.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){ 
return new RuleClosure(closureid,env,null);}
}
/// <summary>
/// Closure with two bodies that take no arguments and read `Exp1` and `Exp2` from the environment.
/// It is registered by `RuleConstructor` under `GetStr` (id 0) and `ToRes` (id 1).
/// </summary>
[Serializable]
public class BranchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{ 
/// <summary>
/// Takes the first form when the head of `ApplyCodeImprovements` is `Globals.FALSE`, passing `Exp1`
/// and `Exp2` each through `ForceToScalar`. Otherwise each is passed through `ForceType` with the
/// value of `StringRef` called with no arguments. In both cases the two results are then joined by
/// `ConcatKeyword`.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return (env.lookupVariable(ExpressionSymbols.ApplyCodeImprovementsSymbol)).getHead()==Globals.FALSE?env.lookupVariable(ExpressionSymbols.ConcatKeywordSymbol).apply(env.lookupVariable(ExpressionSymbols.ForceToScalarSymbol).apply(env.lookupVariable(ExpressionSymbols.Exp1Symbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(ExpressionSymbols.ForceToScalarSymbol).apply(env.lookupVariable(ExpressionSymbols.Exp2Symbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals):env.lookupVariable(ExpressionSymbols.ConcatKeywordSymbol).apply(env.lookupVariable(ExpressionSymbols.ForceTypeSymbol).apply(env.lookupVariable(ExpressionSymbols.StringRefSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(ExpressionSymbols.Exp1Symbol).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(ExpressionSymbols.ForceTypeSymbol).apply(env.lookupVariable(ExpressionSymbols.StringRefSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(ExpressionSymbols.Exp2Symbol).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);}
/// <summary>
/// Formats `Exp1` and `Exp2` through the `GetExpr` entry of `FormatExpression`, then appends the
/// formatted `Exp1`, the ampersand separator constant and the formatted `Exp2` as three arguments
/// to `StringAppend`.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return env.lookupVariable(ExpressionSymbols.StringAppendSymbol).apply(MUtils.the_sexecuting(ExpressionSymbols.GetExprSymbol,env.lookupVariable(ExpressionSymbols.FormatExpressionSymbol)).apply(env.lookupVariable(ExpressionSymbols.Exp1Symbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)ImeModeConstants.AmpersandSeparator).crossCons(MUtils.the_sexecuting(ExpressionSymbols.GetExprSymbol,env.lookupVariable(ExpressionSymbols.FormatExpressionSymbol)).apply(env.lookupVariable(ExpressionSymbols.Exp2Symbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);}
public int closureid=0;
public BranchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){ 
closureid=cid;}
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Flowable rc=null;
Flowable input=null;
bool __bwc;
switch(closureid)
{case 1:{__bwc=args==Compound.nil;
if(__bwc)
{input=PairFrame.nil;
rc=SelectBranch(env.adjoin((Frame)input.getHead()),globals);
}
else
{input=KStream.theEmptyStream;}
break;}
case 0:{__bwc=args==Compound.nil;
if(__bwc)
{input=PairFrame.nil;
rc=ExpandSequence(env.adjoin((Frame)input.getHead()),globals);
}
else
{input=KStream.theEmptyStream;}
break;}
}
__bwc=input!=KStream.theEmptyStream;
if(!__bwc)
{__bwc=exp!=ExpressionSymbols.CallXOperatorSymbol;
if(!__bwc)
{rc=KStream.theEmptyStream;}
else
{__bwc=exp is SymbolAtom;
if(__bwc)
{rc=exp;}
else
{throw new OutOfTheLanguageException(exp);}
}
}
return rc;}
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){ 
return new BranchClosure(closureid,env,null);}
}
/// <summary>
/// Type constructor whose matcher accepts two-part expressions, with string-producing methods
/// attached to its instances.
/// </summary>
[Serializable]
public class RuleConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{ 
/// <summary>
/// Binds `functor` in `env` to a new constructor; the constructor also binds `VbFunction` to itself
/// in the same environment.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
return env.defineVariable(functor,new RuleConstructor(env,globals));}
/// <summary>
/// Methods are defined only on the first initialization of `env`, but `Type` is redefined on every
/// run as the result of calling `StringRef` with no arguments.
/// </summary>
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
if(!env.IsInitialized())
{env.defineMethod((ExpressionSymbols.GetStrSymbol),new BranchClosure((int)0,env,globals));
env.defineMethod((ExpressionSymbols.ToResSymbol),new BranchClosure((int)1,env,globals));
}
env.defineVariable((ExpressionSymbols.TypeSymbol),env.lookupVariable(ExpressionSymbols.StringRefSymbol).apply((Compound)Compound.nil,(Flowable)null,globals));}
/// <summary>
/// Matches exactly two items, binding them in order to `Exp1` and `Exp2`. For `(u v)` the frame is
/// `{Exp1=u, Exp2=v}`, while `(u)` or `(u v w)` gives the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){ 
Frame cframe=PairFrame.nil;
if(exp.Length()==(int)2)
{cframe=cframe.addBinding(new Binding(ExpressionSymbols.Exp1Symbol,(Flowable)exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(ExpressionSymbols.Exp2Symbol,(Flowable)exp.car));
exp=exp.cdr;
return cframe;}
else
{
return KStream.theEmptyStream;}
}
/// <summary>
/// The base class receives `ConcatRef`, and `type` is then set to `VbFunction`.
/// </summary>
public RuleConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base((ExpressionSymbols.ConcatRefSymbol)){ 
env=e;
globals=g;type=(ExpressionSymbols.VbFunctionSymbol);
e.defineVariable(ExpressionSymbols.VbFunctionSymbol,this);}
}}
