/*
 * Rewrites an expression in one of two shapes into a new expression, or into nil when neither
 * shape fits. apply binds the arguments to ExpressionSymbol through MUtils.mmpat, and
 * EvaluateBorderStyle then tries the Match methods in turn. Each Match method returns a Frame of
 * bindings on success or KStream.theEmptyStream on failure. A matched frame is adjoined onto the
 * environment so that later lookups of XSymbol, ZSymbol and ValueSymbol see the bound parts. A
 * two-argument DotModifier form becomes a DotKeyword read, while an AndAssignModifier form
 * wrapping such a form and one value becomes an AssignKeyword expression.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Maps
{
[System.Serializable]
public class SSDataWidgets_B_SSDBGrid_BorderStyle : ClosureAtom
{
	public SSDataWidgets_B_SSDBGrid_BorderStyle (Environment env) : base(env)
	{
	} //closure of function
	
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Environment denv = null;

		denv = (Environment) MUtils.mmpat (SymbolCatalog.ExpressionSymbol, args, env);
		return EvaluateBorderStyle (denv, globals);
	}

	public Flowable EvaluateBorderStyle (Environment env, Globals globals)
	{
		Sexp n = env.lookupVariable (SymbolCatalog.ExpressionSymbol).getHead ();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;

		// This branch is tried first and needs a DotModifier form with exactly two arguments,
		// bound to X and Y. Only X appears in the result, passed through ToResult and paired with
		// IdKeyword applied to a one-element list that is cached on UpgradeMappings.z15417 on
		// first use.
		if (!(KStream.theEmptyStream == (stream = MatchLeadingKeyword (n, cframe, env, globals))))
		{
			env = env.adjoin ((Frame) stream.getHead ());
			return env
					.lookupVariable (SymbolCatalog.DotKeyword)
					.apply (
							env.lookupVariable (SymbolCatalog.ToResult).apply (
											env.lookupVariable (SymbolCatalog.XSymbol)
													.crossCons (Compound.nil),
											null, globals).crossCons (
									env.lookupVariable (SymbolCatalog.IdKeyword).apply ((UpgradeMappings.z15417
															?? (UpgradeMappings.z15417 = new Compound (UpgradeMappings.m5416, Compound.nil))),
											null, globals).crossCons (Compound.nil)), null, globals);
		}
		else if (!(KStream.theEmptyStream == (stream = MatchArgumentList (n, cframe, env, globals))))
		{
			// This branch is reached for an AndAssignModifier form whose arguments are, for
			// example, a DotModifier pair (a b) and then c, which gives X = a, Y = b and Z = c.
			env = env.adjoin ((Frame) stream.getHead ());
			return DefineAndRenderStyle (env, globals);
		}
		else
		{
			// When neither shape matches, the caller gets nil rather than an exception.
			stream = PairFrame.nil;
			return (Compound.nil);
		}
	} //inline body of EvaluateBorderStyle

	/// <summary>
	/// Builds the assignment. ValueSymbol is defined from ResolveStyleOption before the
	/// AssignKeyword call looks it up, so these two statements must stay in this order. The target
	/// side is the same DotKeyword expression that EvaluateBorderStyle builds for a plain read.
	/// </summary>
	public Flowable DefineAndRenderStyle (Environment env, Globals globals)
	{
		((Sexp) env.defineVariable (SymbolCatalog.ValueSymbol, ResolveStyleOption (env, globals)))
				.forceAllSolutions ();
		return env.lookupVariable (SymbolCatalog.AssignKeyword).apply (
				env.lookupVariable (SymbolCatalog.DotKeyword).apply (
						env.lookupVariable (SymbolCatalog.ToResult).apply (
										env.lookupVariable (SymbolCatalog.XSymbol)
												.crossCons (Compound.nil), null,
										globals).crossCons (
								env.lookupVariable (SymbolCatalog.IdKeyword).apply ((UpgradeMappings.z15417
														?? (UpgradeMappings.z15417 = new Compound (UpgradeMappings.m5416, Compound.nil))),
										null, globals).crossCons (
										Compound.nil)), null, globals)
						.crossCons (env.lookupVariable (SymbolCatalog.ValueSymbol)
								.crossCons (Compound.nil)), null, globals);
	} //inline body of DefineAndRenderStyle

	/// <summary>
	/// Chooses the assigned value from the bound Z. A value that is equalp to UpgradeMappings.z1461
	/// maps to IdKeyword over one cached list, and a value equalp to UpgradeMappings.m502 maps to
	/// IdKeyword over another. Anything else is passed through ToResult.
	/// </summary>
	public Flowable ResolveStyleOption (Environment env, Globals globals)
	{
		Sexp n = env.lookupVariable (SymbolCatalog.ZSymbol).getHead ();
		Flowable stream = null;
		Frame cframe = PairFrame.nil;

		if (!(KStream.theEmptyStream == (stream = MatchAlternateKeyword (n,
										PairFrame.nil, env, globals))))
		{
			env = env.adjoin ((Frame) stream.getHead ());
			return env.lookupVariable (SymbolCatalog.IdKeyword).apply (
					(UpgradeMappings.z15427
													?? (UpgradeMappings.z15427 = new Compound (UpgradeMappings.z11719, Compound.nil))),
					null, globals);
		}
		else if (!(KStream.theEmptyStream == (stream = MatchKeyword (n,
										PairFrame.nil, env, globals))))
		{
			env = env.adjoin ((Frame) stream.getHead ());
			return env.lookupVariable (SymbolCatalog.IdKeyword).apply (
					(UpgradeMappings.z15429
													?? (UpgradeMappings.z15429 = new Compound (UpgradeMappings.m1724, Compound.nil))),
					null, globals);
		}
		else if (!(KStream.theEmptyStream == (stream = BindExpressionValue (n,
										PairFrame.nil, env, globals))))
		{
			env = env.adjoin ((Frame) stream.getHead ());
			return env.lookupVariable (SymbolCatalog.ToResult).apply (
					env.lookupVariable (SymbolCatalog.ZSymbol)
							.crossCons (Compound.nil), null, globals);
		}
		else
		{
			throw new OutOfTheLanguageException ((Flowable) UpgradeMappings.m788);
		}
	} //inline body of ResolveStyleOption

	/// <summary>
	/// Always succeeds by binding the whole expression to OtherSymbol, so it acts as the catch-all
	/// third test in ResolveStyleOption.
	/// </summary>
	public Flowable BindExpressionValue (Sexp expr, Frame cframe, Environment env,
			Globals globals)
	{
		cframe = cframe.addBinding (new Binding (SymbolCatalog.OtherSymbol, (Flowable) expr));
		return cframe;
	} //inline body of BindExpressionValue

	/// <summary>
	/// Returns the incoming frame unchanged, with no new binding, and does so only when the
	/// expression is equalp to UpgradeMappings.m502.
	/// </summary>
	public Flowable MatchKeyword (Sexp expr, Frame cframe, Environment env,
			Globals globals)
	{
		if (!(expr.equalp ((Sexp) (UpgradeMappings.m502))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	} //inline body of MatchKeyword

	/// <summary>
	/// Makes the same test as MatchKeyword, but against UpgradeMappings.z1461. ResolveStyleOption
	/// tries this check before MatchKeyword.
	/// </summary>
	public Flowable MatchAlternateKeyword (Sexp expr, Frame cframe, Environment env,
			Globals globals)
	{
		if (!(expr.equalp ((Sexp) (UpgradeMappings.z1461))))
		{
			return KStream.theEmptyStream;
		}
		return cframe;
	} //inline body of MatchAlternateKeyword

	/// <summary>
	/// Accepts an AndAssignModifier form and hands its argument list to EvaluateArgumentList.
	/// Anything else gives the empty stream.
	/// </summary>
	public Flowable MatchArgumentList (Sexp exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp,
										(Sexp) (SymbolCatalog.AndAssignModifier))))
		{
			return EvaluateArgumentList (((Compound) exp).cdr, cframe, env,
					globals);
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of MatchArgumentList

	/// <summary>
	/// An empty argument list fails. Otherwise the first argument must pass MatchFunctorHead, and
	/// flatmap passes each frame that check produces to this object's call with label 0. call then
	/// checks the rest of the list with BindSingleArgument.
	/// </summary>
	public Flowable EvaluateArgumentList (Compound exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (!(exp == Compound.nil))
		{
			return MatchFunctorHead (exp.car, cframe, env, globals).flatmap (
					new GenericInternalFunction (this, 0, new object[] {
							exp.cdr, env, globals }));
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of EvaluateArgumentList

	/// <summary>
	/// Binds ZSymbol to the only remaining argument, so the AndAssignModifier form must carry
	/// exactly two arguments in total. Zero remaining arguments, or more than one, give the empty
	/// stream.
	/// </summary>
	public Flowable BindSingleArgument (Compound exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (!((exp == Compound.nil)
				|| (!(exp.cdr == Compound.nil))))
		{

			cframe = cframe.addBinding (new Binding (SymbolCatalog.ZSymbol,
					(Flowable) exp.car));

			return cframe;
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of BindSingleArgument

	/// <summary>
	/// Applies the same DotModifier check as MatchLeadingKeyword, here to the first argument of an
	/// AndAssignModifier form.
	/// </summary>
	public Flowable MatchFunctorHead (Sexp exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp,
										(Sexp) (SymbolCatalog.DotModifier))))
		{
			return BindTwoArguments (((Compound) exp).cdr, cframe, env,
					globals);
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of MatchFunctorHead

	/// <summary>
	/// Requires a list of length exactly 2, binding its first element to XSymbol and its second to
	/// YSymbol. A list of length 1 or 3 yields the empty stream.
	/// </summary>
	public Flowable BindTwoArguments (Compound exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (exp.Length () == 2)
		{

			cframe = cframe.addBinding (new Binding (SymbolCatalog.XSymbol,
					(Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (SymbolCatalog.YSymbol,
					(Flowable) exp.car));
			exp = exp.cdr;

			return cframe;
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of BindTwoArguments

	public Flowable MatchLeadingKeyword (Sexp exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp,
										(Sexp) (SymbolCatalog.DotModifier))))
		{
			return BindPairArguments (((Compound) exp).cdr, cframe, env,
					globals);
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of MatchLeadingKeyword

	public Flowable BindPairArguments (Compound exp, Frame cframe, Environment env,
			Globals globals)
	{
		if (exp.Length () == 2)
		{

			cframe = cframe.addBinding (new Binding (SymbolCatalog.XSymbol,
					(Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding (new Binding (SymbolCatalog.YSymbol,
					(Flowable) exp.car));
			exp = exp.cdr;

			return cframe;
		}
		else
		{
			return (KStream.theEmptyStream);
		}
	} //inline body of BindPairArguments

	/// <summary>
	/// Continuation for the flatmap in EvaluateArgumentList. Label 0 unpacks state in the order
	/// EvaluateArgumentList built it (rest of list, env, globals), and any other label returns
	/// null.
	/// </summary>
	public override Flowable call (int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 0:
				result = BindSingleArgument ((Compound) state[0],
						(Frame) (arg), (Environment) state[1],
						(Globals) state[2]);
				break;
		}

		return result;
	} //call


} // class SSDataWidgets_B_SSDBGrid_BorderStyle
}//namespace Zenletia.VBUpgrade.Maps
