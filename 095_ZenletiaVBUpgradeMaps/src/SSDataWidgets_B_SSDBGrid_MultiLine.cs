/*
 * Rewrites one expression into a new expression by matching it against two shapes in turn. apply
 * binds the incoming arguments. RunMatchedRule then tests for a two-argument Dot-functor form,
 * binding X and Y. Failing that, it tests for an AndAssign-functor form whose first element is
 * such a Dot form and whose remaining list is exactly one value, Z. Each matcher returns the
 * extended frame on success and KStream.theEmptyStream on failure, and the caller adjoins that
 * frame to the environment before building the result from the bound variables.
 */
namespace Zenletia.VBUpgrade.Maps
{
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
	
	/// <summary>
	/// The base closure keeps the environment passed to the constructor, and apply starts matching
	/// from that captured env.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_MultiLine:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_MultiLine(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment loc1 = null;
			// The environment returned here is the one RunMatchedRule reads ExpressionSymbol from.
			loc1 = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return RunMatchedRule(loc1, globals);
		}
		public Flowable RunMatchedRule(Environment env, Globals globals)
		{
			var input = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable unif;
			// Each matcher starts from an empty frame, so bindings made by a failed first attempt
			// never reach the second.
			Frame unifFrame = PairFrame.nil;
			// Order matters: a two-argument Dot form is taken first, so the AndAssign form is only
			// tried when the input is not one.
			if ((unif = MatchPairArguments(input, unifFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) unif.getHead());
				// Builds Dot(ToResult(X), Id(IdArgument)). The one-element argument list for Id is
				// created on first use and cached in UpgradeMappings, so later calls reuse it.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.IdArgumentList ?? (UpgradeMappings.IdArgumentList = new Compound((Sexp) UpgradeMappings.IdArgument, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if ((unif = MatchArgumentList(input, unifFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) unif.getHead());
				return ApplyWithDefinedVariable(env, globals);
			}
			else
			{
				// Input matching neither shape yields the empty list rather than an exception.
				return Compound.nil;
			}
		}
		/// <summary>
		/// Evaluates Z first and stores it as ValueSymbol, forcing all of its solutions. It then
		/// wraps the same Dot expression that RunMatchedRule builds in Assign, with that value as
		/// the second argument.
		/// </summary>
		public Flowable ApplyWithDefinedVariable(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ValueSymbol, ResolveLookupPattern(env, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.IdArgumentList ?? (UpgradeMappings.IdArgumentList = new Compound((Sexp) UpgradeMappings.IdArgument, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)), null, globals);
		}
		public Flowable ResolveLookupPattern(Environment env, Globals globals)
		{
			var input = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
			Flowable unif;
			Frame unifFrame = PairFrame.nil;
			// Z is compared with equalp against Globals.TRUE and then Globals.FALSE; for example,
			// a Z equal to TRUE yields Id(TrueResultArgument) and never reaches the later
			// branches.
			if ((unif = RequireTrue(input, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) unif.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.TrueResultArgumentList ?? (UpgradeMappings.TrueResultArgumentList = new Compound((Sexp) UpgradeMappings.TrueResultArgument, Compound.nil)), null, globals);
			}
			else if ((unif = RequireFalse(input, unifFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) unif.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FalseResultArgumentList ?? (UpgradeMappings.FalseResultArgumentList = new Compound((Sexp) UpgradeMappings.FalseResultArgument, Compound.nil)), null, globals);
			}
			else if ((unif = BindExpression(input, unifFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Any other Z reaches BindExpression, which binds it to OtherSymbol without a
				// check, and the result is ToResult(Z).
				env = env.adjoin((Frame) unif.getHead());
				return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals);
			}
			else
			{
				throw new OutOfTheLanguageException((Flowable) UpgradeMappings.NonEvaluableMessage);
			}
		}
		/// <summary>
		/// Always succeeds: it adds one binding and returns the frame, never the empty stream.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, (Flowable) expr));
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged, binding nothing, only when expr is equalp to
		/// Globals.FALSE.
		/// </summary>
		public Flowable RequireFalse(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test as RequireFalse, but against Globals.TRUE.
		/// </summary>
		public Flowable RequireTrue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// A non-null result from the functor check is treated as the matched compound, and its
		/// argument list, the cdr, goes to EvaluateEachElement.
		/// </summary>
		public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AndAssignModifier)) != null)
			{
				return EvaluateEachElement(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument as a Dot form. For each frame that match yields, the flatmap
		/// continuation runs call with label 0, and the state array carries the rest of the list,
		/// env and globals into it. An empty argument list fails.
		/// </summary>
		public Flowable EvaluateEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matched = MatchFunctorArguments(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				return matched.flatmap(new GenericInternalFunction(this, 0, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining element: (v) binds Z to v, while () or (a b) fail.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments, binding the first to X and the second to Y; any other count
		/// fails.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)) != null)
			{
				return BindPairArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-argument rule as BindTwoArguments, used by the plain Dot branch of
		/// RunMatchedRule.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation entry for the GenericInternalFunction built in EvaluateEachElement, where
		/// arg is a frame produced by the Dot match. Label 0 is the only one handled, and any other
		/// label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			if (label == 0)
			{
				result = BindSingleArgument((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
			}
			return result;
		}
	}
}
