/*
 * Rewrites a width-property expression into a pixel-conversion call by pattern matching. apply
 * binds the incoming arguments under ExpressionSymbol, then EvaluateBody tries two shapes in
 * order: a two-argument DotModifier form, then an AndAssignModifier form whose first clause is
 * such a DotModifier form and whose second is one value. Each matcher returns a frame of bindings,
 * or KStream.theEmptyStream on mismatch, and the second shape chains its steps through flatmap
 * callbacks that re-enter call with labels 0 and 1. The matching frame is adjoined to the
 * environment so the rewrite can look up X, Y, Expr and Z by symbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{

[Serializable]
public class SSDataWidgets_B_SSDBGrid_Width : ClosureAtom
{
public SSDataWidgets_B_SSDBGrid_Width(Environment env)
        : base(env)
{
}
/// <summary>
/// Matches the argument list against the ExpressionSymbol pattern in this closure's environment,
/// then hands the resulting environment to EvaluateBody.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
    Environment env = null;
	env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
	return EvaluateBody(env, globals);
}
public Flowable EvaluateBody(Environment env, Globals globals)
{
    // The expression to rewrite is the head of the value bound to ExpressionSymbol; each matcher
    // starts from an empty frame.
    Sexp formals = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
    Flowable newenv = null;
    Frame cframe = PairFrame.nil;
    // The plain DotModifier shape is tried first, so an expression of that form never reaches the
    // AndAssignModifier matcher.
    if ((newenv = ResolveSourceFunctor(formals, cframe, env, globals)) != KStream.theEmptyStream)
    {
        env = env.adjoin((Frame) newenv.getHead());
		// Builds a CoordConv call whose arguments are, in order: DotModifier applied to X and Y,
		// DotKeyword applied to ToResult of X and IdKeyword of a one-element list holding
		// PropertySymbol (cached on first use), the CoordPixel value, GetScaleMode of the same
		// DotModifier call, nil, and AxisX.
		return 	(env.lookupVariable(SymbolCatalog.CoordConv)).apply(((Flowable)(env.lookupVariable(SymbolCatalog.DotModifier)).apply((env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.YSymbol)).crossCons(Compound.nil))), null, globals)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.DotKeyword)).apply(((Flowable)(env.lookupVariable(SymbolCatalog.ToResult)).apply(((Flowable)(env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(Compound.nil)), null, globals)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.IdKeyword)).apply((UpgradeMappings.PropertySymbolList != null ? UpgradeMappings.PropertySymbolList : UpgradeMappings.PropertySymbolList = new Compound(UpgradeMappings.PropertySymbol, Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.CoordPixel)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.GetScaleMode)).apply(((Flowable)(env.lookupVariable(SymbolCatalog.DotModifier)).apply((env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.YSymbol)).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)).crossCons(((Sexp)(Compound.nil)).crossCons((env.lookupVariable(SymbolCatalog.AxisX)).crossCons(Compound.nil)))))), null, globals);
    }
    else
        if ((newenv = ProcessBindingsAfterHead(formals, cframe, env, globals)) != KStream.theEmptyStream)
        {
            env = env.adjoin((Frame) newenv.getHead());
			// Builds a ConvertBasicBoundPropertyToPixel call with the list PropertySymbol, X, the
			// whole first clause Expr, the assigned value Z and AxisX.
			return 	(env.lookupVariable(SymbolCatalog.ConvertBasicBoundPropertyToPixel)).apply((((Sexp)(UpgradeMappings.PropertySymbol)).crossCons((env.lookupVariable(SymbolCatalog.XSymbol)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.ExprSymbol)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.ZSymbol)).crossCons(((Flowable)(env.lookupVariable(SymbolCatalog.AxisX)).crossCons(Compound.nil))))))))), null, globals);
        }
        else
        {
            // Neither shape matched, so the expression yields nil.
            newenv = PairFrame.nil;
            return Compound.nil;
        }
}
public Flowable ProcessBindingsAfterHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    // Only an AndAssignModifier form proceeds; its clauses after the functor are matched in
    // sequence.
    Sexp functorExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier);
    if (functorExp != null)
        return  FlatMapClauses(((Compound) functorExp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}
public Flowable FlatMapClauses(Compound exp, Frame cframe, Environment env, Globals globals)
{
	if (exp != Compound.nil)
		return  EvaluateAndFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
	return KStream.theEmptyStream;
}
public Flowable BindLastValue(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Exactly one clause must remain, so for (AndAssignModifier (DotModifier a b) c) Z binds to c,
	// while an extra trailing clause makes the match fail.
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
		return cframe;
	}
	return KStream.theEmptyStream;
}
public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
{
	Flowable newenv = null;
	newenv = ResolveFunctorSource(exp, cframe, env, globals);
	// Label 0 re-enters call with the clause itself, so each successful frame also records the
	// whole clause as Expr.
	return ((Flowable) newenv).flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
}
public Flowable BindWholeValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(SymbolCatalog.ExprSymbol, exp));
    return cframe;
}
public Flowable ResolveFunctorSource(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Sexp functorExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier);
    if (functorExp != null)
        return  BindFirstTwoItems(((Compound) functorExp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}
public Flowable BindFirstTwoItems(Compound exp, Frame cframe, Environment env, Globals globals)
{
	// Requires exactly two operands: for (DotModifier a b), X binds to a and Y to b; one or three
	// operands fail.
	if (exp.Length() == 2)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
		exp = ((Compound) exp.cdr);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
		exp = ((Compound) exp.cdr);
		return cframe;
	}
	return KStream.theEmptyStream;
}
public Flowable ResolveSourceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Sexp functorExp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier);
    if (functorExp != null)
        return  BindFirstTwoEntries(((Compound) functorExp).cdr, cframe, env, globals);
    return KStream.theEmptyStream;
}
public Flowable BindFirstTwoEntries(Compound exp, Frame cframe, Environment env, Globals globals)
{
    // Same two-operand rule as BindFirstTwoItems, used for the first shape.
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
        exp = ((Compound) exp.cdr);
        cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
        exp = ((Compound) exp.cdr);
        return cframe;
    }
    return KStream.theEmptyStream;
}
/// <summary>
/// Continuation dispatch for flatmap: the frame produced so far arrives as arg and the saved
/// clause, environment and globals arrive in state.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
	switch (label)
	{
		case 0:
			return  BindWholeValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		case 1:
			return  BindLastValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
	}

	// Labels other than 0 and 1 return null.
	return null;
}
}
}
