/*
 * Implements a closure whose behaviour is chosen by closureid. apply binds the call's arguments
 * into a fresh frame, adjoins that frame to the captured environment, and runs one of four bodies
 * built from functions looked up by symbol in that environment. Ids 0 and 1 check whether a
 * collection argument's complete type name equals ConversionConstants.VbaCollectionName; on a
 * match they return the inner type (id 0) or inner key type (id 1) of its reduced type, and
 * otherwise the result of applying VariantAtom. Id 2 picks a subexpression by pattern and returns
 * its reduced type, and id 3 applies Constructor to a cached argument list. Each binder returns
 * either a Frame or KStream.theEmptyStream, and an empty result sends apply to its fallback.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq {
/// <summary>
/// Serializable closure atom whose single int field selects which body apply runs.
/// </summary>
[System.Serializable]
public class RelationClosure : ClosureAtom
{
/// <summary>
/// Selects the switch case in apply; getcopy carries it into the copy.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only the id and the environment are kept.
/// </summary>
public RelationClosure(int cid, Environment env, Globals globals) : base (env)
{
closureid = cid;
}

/// <summary>Invocation of the Closure</summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
{
Flowable result = null;
Flowable env_ext = null;

// Every case follows the same order: bind arguments, stop on an empty stream, then run the body in
// the captured environment extended with the bound frame.
switch (closureid)
{
// Needs exactly two arguments, bound as Other1 and Other2.
case 3:
env_ext = BindTwoArgs((Compound)args, this.env, globals);
if (env_ext != KStream.theEmptyStream)
{
result = ApplyCachedArgs(this.env.adjoin((Frame)env_ext.getHead()), globals);
}
break;
// Needs exactly one argument, bound as Expr.
case 2:
env_ext = BindSingleArg((Compound)args, this.env, globals);
if (env_ext != KStream.theEmptyStream)
{
result = EvaluateAndApply(this.env.adjoin((Frame)env_ext.getHead()), globals);
}
break;
// Needs exactly one argument, bound as Collection; the body yields the inner key type.
case 1:
env_ext = BindHeadOnly((Compound)args, this.env, globals);
if (env_ext != KStream.theEmptyStream)
{
result = InvokeWithFallback(this.env.adjoin((Frame)env_ext.getHead()), globals);
}
break;
// Same binding as case 1, but the body yields the inner type instead of the key type.
case 0:
env_ext = BindFirstArg((Compound)args, this.env, globals);
if (env_ext != KStream.theEmptyStream)
{
result = InvokeOrFallback(this.env.adjoin((Frame)env_ext.getHead()), globals);
}
break;
}
// Reached when the arguments did not fit the case's shape, for example two arguments passed to id
// 2.
if (env_ext == KStream.theEmptyStream)
{
// Callxoperator gives an empty stream and a symbol is returned as it stands; any other expression
// raises OutOfTheLanguageException.
if (exp == LispSymbols.Callxoperator) result = KStream.theEmptyStream; else if (exp is SymbolAtom) result = exp; 
else throw new OutOfTheLanguageException(exp);
}
return result;
}
/// <summary>Used to clone the Closure for a new environment</summary>
public override ClosureAtom getcopy(Environment env)
{
// The copy keeps closureid but binds the new environment; null is safe for globals because the
// constructor does not read it.
return new RelationClosure(closureid,env,null);
}
/// <summary>
/// The length check must come first because the two car/cdr steps below assume two elements.
/// </summary>
public Flowable BindTwoArgs(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(LispSymbols.Other1, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.Other2, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Applies the Constructor found in the environment to a one-element list holding
/// ConversionConstants.HashtableName.
/// </summary>
public Flowable ApplyCachedArgs(Environment env, Globals globals)
{
Flowable constructor = env.lookupVariable(LispSymbols.Constructor);
Compound args;
// The list is built on the first call, stored in a shared static, and reused by every later call.
if (ConversionConstants.CachedCompound14 != null) args = ConversionConstants.CachedCompound14;
else
{
args = new Compound((Sexp)ConversionConstants.HashtableName, Compound.nil);
ConversionConstants.CachedCompound14 = args;
}
return constructor.apply(args
,null,globals);
}
public Flowable BindSingleArg(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if (exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(LispSymbols.Expr, (Flowable) exp.car));
return cframe;
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Stores the subexpression chosen by ResolveClause as Col, then passes (Col) to GetTypeSymbol from
/// SymbolTableData and that result to ReduceTypeDots.
/// </summary>
public Flowable EvaluateAndApply(Environment env, Globals globals)
{
((Sexp)env.defineVariable(LispSymbols.Col, ResolveClause(env, globals))).forceAllSolutions();
return env.lookupVariable(LispSymbols.ReduceTypeDots).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Col).crossCons(Compound.nil)
,null,globals).crossCons(Compound.nil)
,null,globals);
}
/// <summary>
/// Patterns are tried in order, and the first that matches decides the result. For example, (call
/// (dot a b) x) gives a, (call f x) gives f, (dot a b) gives a, and anything else is returned
/// unchanged.
/// </summary>
public Flowable ResolveClause(Environment env, Globals globals)
{
Sexp exp = env.lookupVariable(LispSymbols.Expr).getHead();
Flowable env_ext = null;
Frame cframe = PairFrame.nil;
// This test must run before MatchAltFunctor, because both accept a CallAtom functor and the
// alternative would also match this shape.
if ((env_ext = MatchHeadFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)env_ext.getHead());
return env.lookupVariable(LispSymbols.L);
}
else if ((env_ext = MatchAltFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)env_ext.getHead());
return env.lookupVariable(LispSymbols.Ref);
}
else if ((env_ext = MatchTailFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)env_ext.getHead());
return env.lookupVariable(LispSymbols.L);
}
else if ((env_ext = AddTailFrame(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)env_ext.getHead());
return env.lookupVariable(LispSymbols.Other);
}
else throw new OutOfTheLanguageException((Flowable)ConversionConstants.MatchCaseText);
}
/// <summary>
/// Always succeeds and binds the whole expression as Other, so it is the catch-all case.
/// </summary>
public Flowable AddTailFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(LispSymbols.Other, (Flowable) expr));
return cframe;
}
/// <summary>
/// A non-null result from wfeFunctorCheckExpression counts as a DotAtom match, and its arguments
/// are passed on.
/// </summary>
public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)LispSymbols.DotAtom))!= null)
{
return BindPairTail((Compound)((Compound)exp).cdr, cframe, env, globals);
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Binds L and R only when exactly two arguments follow the functor.
/// </summary>
public Flowable BindPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(LispSymbols.L, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.R, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Matches a CallAtom with at least one argument.
/// </summary>
public Flowable MatchAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)LispSymbols.CallAtom))!= null)
{
return BindHeadAndRest((Compound)((Compound)exp).cdr, cframe, env, globals);
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// The first argument becomes Ref, and the rest are bound as a segment whatever their length,
/// including none.
/// </summary>
public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
cframe = cframe.addBinding(new Binding(LispSymbols.Ref, (Flowable) exp.car));
exp = exp.cdr;
}
else
{
return (Flowable) KStream.theEmptyStream;
}
return BindSegment(exp,exp,cframe, env, globals);
}
/// <summary>
/// Wraps the remaining list in a SegmentAtom bound as Rest; the iseg argument is not read.
/// </summary>
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil ) ));
			return cframe;
	}
/// <summary>
/// Matches a CallAtom whose first argument is itself a two-argument DotAtom.
/// </summary>
public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)LispSymbols.CallAtom))!= null)
{
return FlatMapClauses((Compound)((Compound)exp).cdr, cframe, env, globals);
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// An empty argument list fails at once. Otherwise the first argument is matched with MatchFunctor,
/// and each resulting frame is extended through call label 0, which binds the remaining arguments
/// as Rest.
/// </summary>
public Flowable FlatMapClauses(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
Flowable fun;fun = MatchFunctor(exp.car, cframe, env, globals);{
RelationClosure closure = this;
// The state array order (rest, env, globals) must match the casts in call.
return fun.flatmap(new GenericInternalFunction(closure, 0, new object[] { exp.cdr, env, globals }));
}
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Callback target for label 0, which adds the Rest segment to the frame produced by MatchFunctor.
/// </summary>
public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
return ExpandSegmentFrom(exp,exp,cframe, env, globals);
}
public Flowable ExpandSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{

			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil ) ));
			return cframe;
	}
/// <summary>
/// Like MatchTailFunctor, but used on the first argument of a CallAtom inside FlatMapClauses.
/// </summary>
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)LispSymbols.DotAtom))!= null)
{
return BindPairOnly((Compound)((Compound)exp).cdr, cframe, env, globals);
}
else return (Flowable) KStream.theEmptyStream;
}
public Flowable BindPairOnly(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(LispSymbols.L, (Flowable) exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(LispSymbols.R, (Flowable) exp.car));
exp = exp.cdr;
return cframe;
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only for a one-element list; the single element is bound as Collection.
/// </summary>
public Flowable BindHeadOnly(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if (exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(LispSymbols.Collection, (Flowable) exp.car));
return cframe;
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// Calls GetTypeSymbol on (Collection), then GetCompleteName on that result, and compares it
/// through EqualP with VbaCollectionName. Any head other than the Globals.FALSE object counts as
/// true.
/// </summary>
public Flowable InvokeWithFallback(Environment env, Globals globals)
{
return ((object) (env.lookupVariable(LispSymbols.EqualP).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableData)).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Collection).crossCons(Compound.nil)
,null,globals).crossCons(Compound.nil)
,null,globals).crossCons(((Sexp)ConversionConstants.VbaCollectionName).crossCons(Compound.nil))
,null,globals)).getHead())!= (object)(Globals.FALSE)
? DefineAndSolve(env, globals) : env.lookupVariable(LispSymbols.VariantAtom).apply(Compound.nil, null, globals);
}
/// <summary>
/// Reduces Collection's type symbol with ReduceTypeDots, stores it as ColType, and forces all of
/// its solutions before ColType is read.
/// </summary>
public Flowable DefineAndSolve(Environment env, Globals globals)
{
((Sexp)env.defineVariable(LispSymbols.ColType, env.lookupVariable(LispSymbols.ReduceTypeDots).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Collection).crossCons(Compound.nil)
,null,globals).crossCons(Compound.nil)
,null,globals))).forceAllSolutions();
// Returns InnerCollectionKeyType run on ColType.
return MUtils.the_sexecuting(LispSymbols.InnerCollectionKeyType, env.lookupVariable(LispSymbols.ColType));
}
/// <summary>
/// Same shape rule as BindHeadOnly: exactly one argument, bound as Collection.
/// </summary>
public Flowable BindFirstArg(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;

if (exp != Compound.nil && exp.cdr == Compound.nil)
{
cframe = cframe.addBinding(new Binding(LispSymbols.Collection, (Flowable) exp.car));
return cframe;
}
else return (Flowable) KStream.theEmptyStream;
}
/// <summary>
/// The same test as InvokeWithFallback, except that a match goes to DefineAndSolveAlt.
/// </summary>
public Flowable InvokeOrFallback(Environment env, Globals globals)
{
return ((object) (env.lookupVariable(LispSymbols.EqualP).apply(MUtils.the_sexecuting(LispSymbols.GetCompleteName, env.lookupVariable(LispSymbols.SymbolTableData)).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Collection).crossCons(Compound.nil)
,null,globals).crossCons(Compound.nil)
,null,globals).crossCons(((Sexp)ConversionConstants.VbaCollectionName).crossCons(Compound.nil))
,null,globals)).getHead())!= (object)(Globals.FALSE)
? DefineAndSolveAlt(env, globals) : env.lookupVariable(LispSymbols.VariantAtom).apply(Compound.nil, null, globals);
}
/// <summary>
/// Builds ColType exactly as DefineAndSolve does.
/// </summary>
public Flowable DefineAndSolveAlt(Environment env, Globals globals)
{
((Sexp)env.defineVariable(LispSymbols.ColType, env.lookupVariable(LispSymbols.ReduceTypeDots).apply(MUtils.the_sexecuting(LispSymbols.GetTypeSymbol, env.lookupVariable(LispSymbols.SymbolTableData)).apply(env.lookupVariable(LispSymbols.Collection).crossCons(Compound.nil)
,null,globals).crossCons(Compound.nil)
,null,globals))).forceAllSolutions();
// Returns InnerCollectionType instead of InnerCollectionKeyType.
return MUtils.the_sexecuting(LispSymbols.InnerCollectionType, env.lookupVariable(LispSymbols.ColType));
}

/// <summary>Invocation of the Closure</summary>
public override Flowable call(int label,
 object[] state,
 Sexp arg)
{
// Any label other than 0 returns null.
Flowable temp_res = null;
switch(label){
case 0:
// Here arg is the frame matched by MatchFunctor, and state holds the remaining arguments,
// environment and globals set up in FlatMapClauses.
temp_res = ExpandSegment((Compound)state[0], (Frame)arg, ( Environment)state[1], ( Globals)state[2]);
break;}
return temp_res;
}
}
}
