/*
 * Rewrites a call into a new expression built from operators looked up in the environment, if its
 * argument has one of two shapes. apply binds the arguments under the Expression symbol, and
 * EvaluateMatchedRule then tries the shapes in order. A two-argument DotRef form becomes a
 * DotSymbol application on ArrowRes of its first part. An AndAssignOperator form, holding such a
 * DotRef plus exactly one more argument, becomes an AssignOperator application whose value comes
 * from ResolveOptionalClause. Each matcher returns a Frame of bindings on success or
 * KStream.theEmptyStream on failure, and a successful frame is adjoined to the environment before
 * X, Y or Z are read.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using CompBase = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable]
	public class SSDataWidgets_B_SSDBCombo_AllowInput : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBCombo_AllowInput(Environment env) : base(env)
		{
		}
		/// <summary>
		/// Binds the incoming argument list to the Expression symbol on top of the closure's
		/// environment, then hands the result to the rule matcher.
		/// </summary>
		public override Flowable apply(CompBase args, Flowable exp, Globals globals)
		{
			Environment tmp_refenv = null;

			tmp_refenv = MUtils.mmpat(SymbolAtoms.Expression, args, env);
			return EvaluateMatchedRule(tmp_refenv, globals);
		}
		/// <summary>
		/// Tries the plain DotRef shape first and the AndAssignOperator shape second; if neither
		/// yields a frame, the result is CompBase.nil rather than an exception.
		/// </summary>
		public Flowable EvaluateMatchedRule(Environment env, Globals globals)
		{
			Sexp pattern = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable _next;
			Frame cframe = PairFrame.nil;

			bool bbr = (_next = MatchArgumentList(pattern, cframe, env, globals)) == KStream.theEmptyStream;
			if (!bbr)
			{
				env = env.adjoin(_next.getHead());
				// The compound in CompoundCache.z1797 is built on first use and reused afterwards;
				// ExpandRuleBody reads the same slot, so both rules pass the same argument to
				// IdSymbol.
				return env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)CompBase.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.z1797 = CompoundCache.z1797 != null ? CompoundCache.z1797 : new CompBase(CompoundCache.m796, (CompBase)CompBase.nil), null, globals).crossCons((Flowable)CompBase.nil)), null, globals);
			}
			else
			{
				bbr = (_next = MatchFunctorArgs(pattern, cframe, env, globals)) == KStream.theEmptyStream;
				if (!bbr)
				{
					env = env.adjoin(_next.getHead());
					return ExpandRuleBody(env, globals);
				}
				else
				{
					_next = PairFrame.nil;
					return CompBase.nil;
				}
			}
		}
		/// <summary>
		/// Value must be defined before the final lookup reads it, so the define step runs first;
		/// the result has the shape AssignOperator(Dot(ArrowRes(X), Id(...)), Value).
		/// </summary>
		public Flowable ExpandRuleBody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolAtoms.ValueSymbol, ResolveOptionalClause(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)CompBase.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.z1797 = CompoundCache.z1797 != null ? CompoundCache.z1797 : new CompBase(CompoundCache.m796, (CompBase)CompBase.nil), null, globals).crossCons((Flowable)CompBase.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons((Flowable)CompBase.nil)), null, globals);
		}
		/// <summary>
		/// Picks the assigned value from the Z binding: TRUE maps to one cached Id argument, FALSE
		/// to another, and any other expression is wrapped with ArrowRes. BindValue accepts every
		/// expression, so it has to be tried last or the two constant cases would never be chosen.
		/// </summary>
		public Flowable ResolveOptionalClause(Environment env, Globals globals)
		{
			Sexp pattern = env.lookupVariable(SymbolAtoms.ZSymbol).getHead();
			Flowable _next;
			Frame cframe = PairFrame.nil;

			bool bbr = (_next = PassIfTrue(pattern, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
			if (!bbr)
			{
				env = env.adjoin(_next.getHead());
				return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.m808 = CompoundCache.m808 != null ? CompoundCache.m808 : new CompBase(CompoundCache.z1807, (CompBase)CompBase.nil), null, globals);
			}
			else
			{
				bbr = (_next = PassIfFalse(pattern, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
				if (!bbr)
				{
					env = env.adjoin(_next.getHead());
					return env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.z1811 = CompoundCache.z1811 != null ? CompoundCache.z1811 : new CompBase(CompoundCache.m810, (CompBase)CompBase.nil), null, globals);
				}
				else
				{
					bbr = (_next = BindValue(pattern, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
					if (!bbr)
					{
						env = env.adjoin(_next.getHead());
						return env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Flowable)CompBase.nil), null, globals);
					}
					else
					{
						throw new OutOfTheLanguageException(CompoundCache.m788);
					}
				}
			}
		}
		/// <summary>
		/// Never fails: binds the whole expression to OtherSymbol and returns the extended frame.
		/// </summary>
		public Flowable BindValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.OtherSymbol, expr));
			return cframe;
		}
		public Flowable PassIfFalse(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Compares with equalp against the runtime's FALSE constant; on a match the frame
			// comes back unchanged.
			if (!expr.equalp(Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable PassIfTrue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Same test as PassIfFalse but against the TRUE constant.
			if (!expr.equalp(Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches an AndAssignOperator form and walks its argument list; an expression with any
		/// other functor yields the empty stream.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AndAssignOperator)) != null)
			{

				return ApplyToArguments(((CompBase)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be a two-part DotRef. For each frame that match produces,
		/// flatmap invokes call with label 0, passing the state array {rest of the list, env,
		/// globals} so the remaining arguments can be checked.
		/// </summary>
		public Flowable ApplyToArguments(CompBase exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == CompBase.nil))
			{
				Flowable _next = MatchPairFunctor(exp.car, cframe, env, globals);
				SSDataWidgets_B_SSDBCombo_AllowInput callback = this;
				_next = _next.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callback, 0, new object[] { exp.cdr, env, globals }));
				return _next;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(CompBase exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a list of exactly one element: for (c), Z is bound to c, while ()
			// and (c d) both give the empty stream.
			if (!((exp == CompBase.nil ? true : !(exp.cdr == CompBase.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)
			{

				return BindPairArguments(((CompBase)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(CompBase exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments: for (a b), X is bound to a and Y to b; lists of one
			// or three arguments fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same DotRef check as MatchPairFunctor, used for the top-level shape rather than
			// inside an AndAssignOperator form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotRef)) != null)
			{

				return BindTwoArguments(((CompBase)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments(CompBase exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation entry point for GenericInternalFunction: label 0 receives the frame from
		/// MatchPairFunctor as arg and unpacks the state built in ApplyToArguments; any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retVal = null;

			int nextLabel = label;
			switch (nextLabel)
			{

				case 0:
					retVal = BindSingleArgument((CompBase)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return retVal;
		}
	}
}
