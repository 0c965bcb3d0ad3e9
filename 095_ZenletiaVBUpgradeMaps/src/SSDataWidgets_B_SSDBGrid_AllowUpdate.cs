/*
 * Rewrites one expression into another by matching its shape and building the replacement from
 * operators looked up by symbol in the environment. apply binds the argument list to the
 * expression symbol, and EvaluateFirstMatch reads the head of that binding. It tries a plain
 * two-operand Dot form first, then an AndAssign form that wraps a Dot form plus one value. Each
 * matcher returns either a frame of bindings or the empty stream, and the AndAssign path finishes
 * its match through flatmap and the call dispatcher. The three single-literal lists are built on
 * first use and cached in shared UpgradeMappings fields.
 */
namespace Zenletia.VBUpgrade.Maps
{
	
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	/// <summary>
	/// A closure atom whose matchers are instance methods, so that call can send flatmap
	/// continuations back into them.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_AllowUpdate:ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_AllowUpdate(Environment env):base(env)
		{
		}
		public  override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment _temp__3 = null;
			// mmpat matches args against the pattern variable and yields the environment in which
			// EvaluateFirstMatch looks that variable up.
			_temp__3 = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			
			return this.EvaluateFirstMatch(_temp__3, globals);
		}
		/// <summary>
		/// Returns a one-element list holding the member literal, created on the first call and
		/// reused afterwards; the true and false getters below follow the same rule.
		/// </summary>
		private static Compound GetMemberLiteralList()
		{
			if (UpgradeMappings.MemberLiteralList == null)
			{
				UpgradeMappings.MemberLiteralList = new Compound((Sexp) UpgradeMappings.MemberLiteral, (Compound) Compound.nil);
			}
			return UpgradeMappings.MemberLiteralList;
		}
		private static Compound GetTrueCaseLiteralList()
		{
			if (UpgradeMappings.TrueCaseLiteralList == null)
			{
				UpgradeMappings.TrueCaseLiteralList = new Compound((Sexp) UpgradeMappings.TrueCaseLiteral, (Compound) Compound.nil);
			}
			return UpgradeMappings.TrueCaseLiteralList;
		}
		private static Compound GetFalseCaseLiteralList()
		{
			if (UpgradeMappings.FalseCaseLiteralList == null)
			{
				UpgradeMappings.FalseCaseLiteralList = new Compound((Sexp) UpgradeMappings.FalseCaseLiteral, (Compound) Compound.nil);
			}
			return UpgradeMappings.FalseCaseLiteralList;
		}
		public Flowable EvaluateFirstMatch(Environment env, Globals globals)
		{
			Sexp expr = null;
			Flowable ret = null;
			// Matching starts from the empty frame; each matcher adds its bindings to it and
			// returns the frame, or returns the empty stream when the shape does not fit.
			Frame cframe = PairFrame.nil;
			expr = (Sexp) env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			// The order matters because the plain Dot form is tested first. Example: Dot(a, b)
			// binds X=a and Y=b.
			if ((ret = this.MatchFirstPair(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				// Builds Equals(Dot(ToResult(X), member literal), true-case literal), applying
				// each operator found in the environment to a list made with crossCons.
				return env.lookupVariable(SymbolCatalog.EqualsKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(GetMemberLiteralList(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(GetTrueCaseLiteralList(), null, globals).crossCons(Compound.nil)), null, globals);
			}
			// Example: AndAssign(Dot(a, b), c) binds X=a, Y=b and Z=c before the result is built.
			if ((ret = this.MatchOperands(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				return this.BuildResult(env, globals);
			}
			// Returns the empty list when the expression matches neither form.
			return Compound.nil;
		}
		public Flowable BuildResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ValueSymbol, this.EvaluateCondition(env, globals))).forceAllSolutions();
			// Builds Assign(Dot(ToResult(X), member literal), Value). Value is defined from
			// EvaluateCondition and forced on the line above, so all of its solutions exist before
			// Assign uses it.
			return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(GetMemberLiteralList(), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)), null, globals);
		}
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			Sexp expr = null;
			Flowable ret = null;
			// Z holds the single value bound by BindSingleArgument. A literal TRUE or FALSE
			// becomes the matching case literal.
			expr = (Sexp) env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
			if ((ret = this.MatchTrue(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(GetTrueCaseLiteralList(), null, globals);
			}
			if ((ret = this.MatchFalse(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply(GetFalseCaseLiteralList(), null, globals);
			}
			// BindValue binds any value to OtherSymbol without a test, so every other value
			// reaches this branch and is converted with ToResult(Z).
			if ((ret = this.BindValue(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals);
			}
			throw new OutOfTheLanguageException((Flowable) UpgradeMappings.NoMatchMessage);
		}
		public Flowable BindValue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, expr));
			return cframe;
		}
		public Flowable MatchTrue(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr.equalp(Globals.TRUE))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFalse(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr.equalp(Globals.FALSE))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound comp = null;
			// Matches only a compound whose functor is AndAssignModifier. Its operand list (cdr)
			// must then be a Dot form followed by exactly one value.
			if ((comp = (Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return this.ProcessExpressionList(comp.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ProcessExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty operand list cannot match.
			if (!(exp == Compound.nil))
			{
				// Matches the first operand as a Dot form. For each frame it produces, flatmap
				// runs call label 0 with the remaining operands, env and globals saved in the
				// state array.
				return this.MatchSecondPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one remaining operand: (c) binds Z=c, while () or (c d) yield the
			// empty stream.
			if (exp == Compound.nil || !(exp.cdr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
			return cframe;
		}
		public Flowable MatchSecondPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound comp = null;
			if ((comp = (Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return this.BindTwoArguments(comp.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only exactly two operands match: Dot(a, b) binds X=a and Y=b, while Dot(a) or Dot(a,
			// b, c) yield the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFirstPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound comp = null;
			if ((comp = (Compound) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return this.BindPairOfArguments(comp.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindPairOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Applies the same two-operand rule as BindTwoArguments, for the plain Dot form tried
			// first.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public   override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable ret = null;
			// Label 0 receives the frame from MatchSecondPair as arg and completes the AndAssign
			// match by binding Z. Any other label returns null.
			switch (label)
			{
				case 0: 
					ret = this.BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					return ret;
			
			}
			return ret;
		}
	}
}
