/*
 * Rewrites a two-operand DotModifier expression into a dot access that pairs the converted object
 * with one fixed property name, and rewrites a form headed by AndAssignModifier into an assignment
 * to that same property. apply binds the incoming arguments, and EvaluateClauses then tries the
 * two shapes in order. Each matcher returns either a frame of bindings (X, Y, Z) or the empty
 * stream, which means no match. A matched frame is adjoined to the environment so that later
 * lookups of X, Y and Z see it. ExpandArguments resumes matching through call with label 0, which
 * depends on the order of the state array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Implemented as a closure, so every rule evaluates against the environment it was constructed
	/// with and extends it only through adjoin.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_AllowGroupSwapping : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_AllowGroupSwapping(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment results = null;
			// Binds the whole argument list to ExpressionSymbol, and EvaluateClauses reads the
			// bound value back through getHead.
			results = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateClauses(results, globals);
		}

		public Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			// Tries the plain DotModifier form first; an expression that does not match falls
			// through to the AndAssignModifier form.
			if (!ReferenceEquals((results = MatchPairForm(expression, cframe, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) results.getHead());
				// Builds Dot(ToResult(X), Id(PropertyName)), so the member named by Y is replaced
				// by the fixed property name. The argument list is created on first use and then
				// shared through the static field.
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.PropertyNameArgs ?? (UpgradeMappings.PropertyNameArgs = new Compound(UpgradeMappings.PropertyNameId, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else if (!ReferenceEquals((results = MatchArgumentList(expression, cframe, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) results.getHead());
				return ProcessDefinition(env, globals);
			}
			else
			{
				results = PairFrame.nil;
				// Neither shape matched, so the rewrite yields nil.
				return Compound.nil;
			}
		}

		public Flowable ProcessDefinition(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ValueSymbol, EvaluateBindings(env, globals))).forceAllSolutions();
			// Produces Assign(Dot(ToResult(X), Id(PropertyName)), Value), using the same target
			// expression as the read case in EvaluateClauses.
			return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.PropertyNameArgs ?? (UpgradeMappings.PropertyNameArgs = new Compound(UpgradeMappings.PropertyNameId, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)), null, globals);
		}

		public Flowable EvaluateBindings(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
			Flowable results = null;
			Frame cframe = PairFrame.nil;
			// The order of these checks decides the mapping: the TRUE literal maps to TrueValueId,
			// the FALSE literal maps to FalseValueId, and any other value is passed through
			// ToResult.
			if (!ReferenceEquals((results = MatchNotTrue(expression, PairFrame.nil, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) results.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.TrueValueArgs ?? (UpgradeMappings.TrueValueArgs = new Compound(UpgradeMappings.TrueValueId, Compound.nil)), null, globals);
			}
			else if (!ReferenceEquals((results = MatchNotFalse(expression, PairFrame.nil, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) results.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FalseValueArgs ?? (UpgradeMappings.FalseValueArgs = new Compound(UpgradeMappings.FalseValueId, Compound.nil)), null, globals);
			}
			else if (!ReferenceEquals((results = BindExpression(expression, PairFrame.nil, env, globals)), KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) results.getHead());
				return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals);
			}
			else
			{
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable) UpgradeMappings.UnsupportedValueMessage);
			}
		}

		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Binds OtherSymbol; the caller goes on to read Z, which is already bound in env.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, (Flowable) expr));
			return cframe;
		}

		public Flowable MatchNotFalse(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matching uses equalp against the FALSE constant, so it compares values rather than
			// checking reference identity.
			if (!expr.equalp((Sexp) Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable MatchNotTrue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp) Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AndAssignModifier)), null))
			{
				// Matches only the arguments after the functor; the functor itself is dropped.
				return ExpandArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// With an empty argument list there is no target to bind, so the result is the empty
		/// stream and EvaluateClauses returns nil.
		/// </summary>
		public Flowable ExpandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals(exp, Compound.nil))
			{
				Flowable matches = MatchPairFunctor(exp.car, cframe, env, globals);
				Object[] state = new Object[] { exp.cdr, env, globals };
				// The state order (remaining arguments, env, globals) must stay in line with the
				// casts in call, case 0.
				GenericInternalFunction ifun = new GenericInternalFunction(this, 0, state);
				// For each frame produced by the first argument's match, call binds the remaining
				// argument; frames whose remainder fails drop out.
				return matches.flatmap(ifun);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one argument remains. For example, AndAssign(Dot(a, b),
			// v) leaves (v), so Z is bound to v.
			if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)), null))
			{
				return BindPairParams(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands, bound in order to X and Y; any other count fails with
			// the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotModifier)), null))
			{
				return BindPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable results = null;
			// Only label 0 is handled, and any other label returns null.
			switch (label)
			{
				case 0: {
					results = BindHeadArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			}
			return results;
		}
	}
}
