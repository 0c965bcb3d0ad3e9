/*
 * Reduces constant conditions for and/or forms, and resolves a name by matching the first result
 * of an evaluated expression against fixed shapes. The Reduce and ShortCircuit methods throw on
 * symbolic input and pass non-FALSE constants through unchanged. Each Evaluate method defines
 * RenNameSymbol from a Resolve method, forces its solutions, then builds an assignment that reads
 * it back. Each Resolve method runs a chain of Collect and Add methods over an empty PairFrame.
 * Each step returns either the grown frame or KStream.theEmptyStream, so one failed check fails
 * the whole match and the Resolve method falls back to a default name.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
public partial class RuleQueryAtom:ClosureAtom
{

/// <summary>
/// Only the FALSE constant, compared by reference, triggers work. It builds an equality check
/// between the complete name of the object type and AndOperand, then continues through internal
/// function 17 with the same env and globals. Any other non-symbolic constant is returned as is.
/// </summary>
public Flowable ReduceAnd(Sexp arg,Environment env,Globals globals)
{
if (!(arg.symbolicP()))
{
{
if ((Object)(arg) == (Object)(Globals.FALSE))
{
return((env).lookupVariable((SymbolRegistry.IsEqualSymbol)).apply(MUtils.the_sexecuting((SymbolRegistry.GetCompleteNameSymbol),(env).lookupVariable((SymbolRegistry.SymbolTableSymbol))).apply((env).lookupVariable((SymbolRegistry.ObjectTypeSymbol)).crossCons(Compound.nil),null,globals).crossCons(CachedCompounds.AndOperand.crossCons(Compound.nil)),null,globals).flatmap((new GenericInternalFunction(this,17,env,globals))));
}
else
{
return(arg);
}
}
}
else
{
throw(new UnknownErrorException("Condition not reducible to constant"));
}
}

/// <summary>
/// Same shape as ReduceAnd, but the comparison uses AndTailOperand and the continuation is internal
/// function 16.
/// </summary>
public Flowable ReduceAndTail(Sexp arg,Environment env,Globals globals)
{
if (!(arg.symbolicP()))
{
{
if ((Object)(arg) == (Object)(Globals.FALSE))
{
return((env).lookupVariable((SymbolRegistry.IsEqualSymbol)).apply(MUtils.the_sexecuting((SymbolRegistry.GetCompleteNameSymbol),(env).lookupVariable((SymbolRegistry.SymbolTableSymbol))).apply((env).lookupVariable((SymbolRegistry.ObjectTypeSymbol)).crossCons(Compound.nil),null,globals).crossCons(CachedCompounds.AndTailOperand.crossCons(Compound.nil)),null,globals).flatmap((new GenericInternalFunction(this,16,env,globals))));
}
else
{
return(arg);
}
}
}
else
{
throw(new UnknownErrorException("Condition not reducible to constant"));
}
}

/// <summary>
/// FALSE yields FALSE and any other constant yields itself, so a non-symbolic argument comes back
/// unchanged. Only symbolic input changes the outcome, by throwing.
/// </summary>
public Flowable AndShortCircuit(Sexp arg,Environment env,Globals globals)
{
if (!(arg.symbolicP()))
{
{
if ((Object)(arg) == (Object)(Globals.FALSE))
{
return(Globals.FALSE);
}
else
{
return(arg);
}
}
}
else
{
throw(new UnknownErrorException("Condition not reducible to constant"));
}
}

/// <summary>
/// Its body matches AndShortCircuit case for case.
/// </summary>
public Flowable OrShortCircuit(Sexp arg,Environment env,Globals globals)
{
if (!(arg.symbolicP()))
{
{
if ((Object)(arg) == (Object)(Globals.FALSE))
{
return(Globals.FALSE);
}
else
{
return(arg);
}
}
}
else
{
throw(new UnknownErrorException("Condition not reducible to constant"));
}
}

/// <summary>
/// RenNameSymbol must be defined and forced before the assignment below, because that assignment
/// reads it back through UserTypeSymbol.
/// </summary>
public Flowable EvaluateBindings(Environment env,Globals globals)
{
((Sexp)(env).defineVariable((SymbolRegistry.RenNameSymbol),ResolveFirstBindings(env,globals))).forceAllSolutions();
// IdArguments is built on first use as a one-element compound holding IdArgument, then reused on
// later calls.
return((env).lookupVariable((SymbolRegistry.AssignSymbol)).apply((env).lookupVariable((SymbolRegistry.DotKeywordSymbol)).apply((env).lookupVariable((SymbolRegistry.ThisKeywordSymbol)).apply(Compound.nil,null,globals).crossCons((env).lookupVariable((SymbolRegistry.IdKeywordSymbol)).apply(((CachedCompounds.IdArguments)!=null) ? CachedCompounds.IdArguments : (CachedCompounds.IdArguments = new Compound(CachedCompounds.IdArgument, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(MUtils.the_sexecuting((SymbolRegistry.UserTypeSymbol),(env).lookupVariable((SymbolRegistry.RenNameSymbol))).crossCons(Compound.nil)),null,globals));
}

public Flowable ResolveFirstBindings(Environment env,Globals globals)
{
Sexp exp = (env).lookupVariable((SymbolRegistry.ResArrowSymbol)).apply((env).lookupVariable((SymbolRegistry.TypeAmpSymbol)).apply((env).lookupVariable((SymbolRegistry.NameSymbol)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead();
Flowable output = null;
Frame cframe = PairFrame.nil;
// A non-empty result carries the matched frame as its head, and adjoining it exposes that frame's
// bindings to the lookup below. A failed match is detected by reference comparison with the shared
// empty stream.
if ((output = CollectFirstBindings(exp,cframe,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin(((Frame)output.getHead()));
return((env).lookupVariable((SymbolRegistry.ConstructorSymbol)));
}
else
output = PairFrame.nil;
{
// This block is reached only when the match fails, since the branch above returns. An empty
// PairFrame is adjoined, and ConstructorKeywordSymbol is applied to the plain name instead.
env = env.adjoin(((Frame)output.getHead()));
return((env).lookupVariable((SymbolRegistry.ConstructorKeywordSymbol)).apply((env).lookupVariable((SymbolRegistry.NameSymbol)).crossCons(Compound.nil),null,globals));
}
}

public Flowable CollectFirstBindings(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Flowable output = null;
output = CollectFormBindings(exp, cframe, env, globals);
// Each frame produced by the form check is passed, together with exp, to internal function 15.
return(output.flatmap((new GenericInternalFunction(this,15,exp,env,globals))));
}

public Flowable AddResultBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// Binds ConstructorSymbol to the whole expression and returns the frame itself as the result.
cframe = cframe.addBinding(new Binding((SymbolRegistry.ConstructorSymbol),exp));
return(cframe);
}

public Flowable CollectFormBindings(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// wfeFunctorCheckExpression gives null unless exp has the ConstructorKeyword functor. Only the
// argument list, not the functor, goes on to AddFirstBinding.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolRegistry.ConstructorKeywordSymbol))) != null)
return(AddFirstBinding(((Compound)exp).cdr,cframe,env,globals));
else
return(KStream.theEmptyStream);
}

public Flowable AddFirstBinding(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Accepts exactly one argument. For (ConstructorKeyword x) the arguments are (x), which is not nil
// and has a nil cdr, so IdNameCompactSymbol is bound to x. Zero or two arguments give the empty
// stream.
if (!(((Object)(exp) == (Object)(Compound.nil)) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
{
cframe = cframe.addBinding(new Binding((SymbolRegistry.IdNameCompactSymbol),exp.car));
return(cframe);
}
else
{
return(KStream.theEmptyStream);
}
}

public Flowable EvaluateClauses(Environment env,Globals globals)
{
((Sexp)(env).defineVariable((SymbolRegistry.RenNameSymbol),ResolveClauses(env,globals))).forceAllSolutions();
// Assigns to the ResArrow-wrapped dotted target the value of RenNameSymbol, defined just above
// from ResolveClauses, with SubstringArgument removed.
return((env).lookupVariable((SymbolRegistry.AssignSymbol)).apply((env).lookupVariable((SymbolRegistry.ResArrowSymbol)).apply((env).lookupVariable((SymbolRegistry.DotSymbol)).apply((env).lookupVariable((SymbolRegistry.DotSymbol)).apply((env).lookupVariable((SymbolRegistry.MeSymbol)).apply(Compound.nil,null,globals).crossCons((env).lookupVariable((SymbolRegistry.IdAmpSymbol)).apply((env).lookupVariable((SymbolRegistry.NameSymbol)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons((env).lookupVariable((SymbolRegistry.IdAmpSymbol)).apply(((CachedCompounds.IdArguments)!=null) ? CachedCompounds.IdArguments : (CachedCompounds.IdArguments = new Compound(CachedCompounds.IdArgument, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons((env).lookupVariable((SymbolRegistry.RemoveSubstrSymbol)).apply((env).lookupVariable((SymbolRegistry.RenNameSymbol)).crossCons(CachedCompounds.SubstringArgument.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
}

public Flowable ResolveClauses(Environment env,Globals globals)
{
Sexp exp = (env).lookupVariable((SymbolRegistry.ResArrowSymbol)).apply((env).lookupVariable((SymbolRegistry.DotSymbol)).apply((env).lookupVariable((SymbolRegistry.MeSymbol)).apply(Compound.nil,null,globals).crossCons((env).lookupVariable((SymbolRegistry.IdAmpSymbol)).apply((env).lookupVariable((SymbolRegistry.NameSymbol)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).getHead();
Flowable output = null;
Frame cframe = PairFrame.nil;
// On a match, the value bound to RNameSymbol is returned. Otherwise the plain NameSymbol value is
// returned after an empty frame is adjoined.
if ((output = CollectClauseBindings(exp,cframe,env,globals)) != KStream.theEmptyStream)
{
env = env.adjoin(((Frame)output.getHead()));
return((env).lookupVariable((SymbolRegistry.RNameSymbol)));
}
else
output = PairFrame.nil;
{
env = env.adjoin(((Frame)output.getHead()));
return((env).lookupVariable((SymbolRegistry.NameSymbol)));
}
}

public Flowable CollectClauseBindings(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolRegistry.DotKeywordSymbol))) != null)
return(AddClauseBindings(((Compound)exp).cdr,cframe,env,globals));
else
return(KStream.theEmptyStream);
}

public Flowable AddClauseBindings(Compound exp,Frame cframe,Environment env,Globals globals)
{
// The first argument becomes LeftSideSymbol. With no arguments the match fails.
if (!((Object)(exp) == (Object)(Compound.nil)))
{
cframe = cframe.addBinding(new Binding((SymbolRegistry.LeftSideSymbol),exp.car));
exp = exp.cdr;
}
else
{
return(KStream.theEmptyStream);
}
// After the first argument exactly one must remain, so the form takes two arguments in total. For
// example, (DotKeyword a (IdKeyword b)) binds LeftSideSymbol to a and hands (IdKeyword b) on.
if (!(((Object)(exp) == (Object)(Compound.nil)) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
{
return(CollectLastBinding(exp.car,cframe,env,globals));
}
else
{
return(KStream.theEmptyStream);
}
}

public Flowable CollectLastBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
{
// The second argument must itself be an IdKeyword form, or the whole clause match fails.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (SymbolRegistry.IdKeywordSymbol))) != null)
return(AddLastBinding(((Compound)exp).cdr,cframe,env,globals));
else
return(KStream.theEmptyStream);
}

public Flowable AddLastBinding(Compound exp,Frame cframe,Environment env,Globals globals)
{
// Exactly one argument is allowed. For (IdKeyword b), RNameSymbol is bound to b, which
// ResolveClauses then returns.
if (!(((Object)(exp) == (Object)(Compound.nil)) || !((Object)(exp.cdr) == (Object)(Compound.nil))))
{
cframe = cframe.addBinding(new Binding((SymbolRegistry.RNameSymbol),exp.car));
return(cframe);
}
else
{
return(KStream.theEmptyStream);
}
}
}

}
