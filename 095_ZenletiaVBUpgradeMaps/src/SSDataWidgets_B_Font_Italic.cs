/*
 * Rewrites an expression bound to the expression symbol into a call tree over the italic value
 * held in MappingTable. An AndDot expression with exactly two arguments becomes
 * dot(arrowResult(X), id(ItalicValue)). An AndAssign expression qualifies when its first argument
 * is such a pair and it has exactly one more argument, Z; it becomes an assign of that same dot
 * expression to a true or false value chosen by evaluating Z. Matchers build binding frames, which
 * are adjoined to the environment before the looked-up functions are applied, and the AndAssign
 * case comes back through call with label 0. Any other shape yields Compound.nil.
 */
using System;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure atom entered through apply; apart from the environment handed to the base class,
	/// matching state travels in frames and environments passed between methods, not in fields.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_Font_Italic :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// The environment given here is the one apply unifies the incoming arguments against.
		/// </summary>
		public SSDataWidgets_B_Font_Italic(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		
		// Exit Points
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Unifies the whole argument list against the expression symbol pattern, so the
			// environment passed on has that symbol bound to the arguments.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _env=null;
			#region Unification Code
			// Generating code for unification
			_env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SexpressionSymbols.ExpressionSymbol, args, env);
			#endregion
			// Resolution reads the bound expression back from _env, so this call must come after
			// the unification.
			return ResolveAndApply(_env, globals);
		}
		
		/// <summary>
		/// Tries the two accepted shapes in order, first the plain AndDot pair and then the
		/// AndAssign form, and stops at the first that matches; for example (AndDot a b) takes the
		/// first branch with X = a and Y = b, while (AndDot a b c) fails both tests and falls
		/// through to the nil result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SexpressionSymbols.ExpressionSymbol).getHead();
			// Generating code for query constructor
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			// Matching starts from an empty frame; each matcher adds its bindings on top of it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A failed match is signalled by the shared empty stream, compared here by reference
			// rather than by contents.
			if (!((result = MatchFunctorPairArgs(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The matched frame is read back through getHead and adjoined so that X and Y
				// resolve in the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = env.lookupVariable(SexpressionSymbols.DotSymbol);
				// arrowResult is applied to a one-element list holding the value of X.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrowResult = env.lookupVariable(SexpressionSymbols.ArrowResultSymbol).apply(env.lookupVariable(SexpressionSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SexpressionSymbols.IdSymbol);
				// The one-element argument list around ItalicValue is built on first use and
				// cached in MappingTable, so later calls reuse the same Compound instead of
				// allocating a new one.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound italicArgs = (MappingTable.ItalicValueArgs == (null) ? MappingTable.ItalicValueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MappingTable.ItalicValue, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : MappingTable.ItalicValueArgs);
				// Builds dot(arrowResult(X), id(ItalicValue)), passing both operands as a
				// two-element list.
				return dotFunction.apply(arrowResult.crossCons(idFunction.apply(italicArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// Reached only when the AndDot pair match failed; the AndAssign form is tried next.
			if (!((result = MatchFunctorArgs(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The frame from the AndAssign match carries X, Y and Z, which ApplyAfterMatch and
				// EvaluateCondition look up.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return ApplyAfterMatch(env, globals);
			}
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// When neither shape matches, the method returns an empty Compound rather than the
			// empty stream.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Defines ResultZ from EvaluateCondition and forces all of its solutions before anything
		/// reads it, then builds assign(dot(arrowResult(X), id(ItalicValue)), ResultZ). For
		/// (AndAssign (AndDot a b) c) where arrowResult(c) is TRUE, this yields
		/// assign(dot(arrowResult(a), id(ItalicValue)), id(TrueValue)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAfterMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SexpressionSymbols.ResultZSymbol, EvaluateCondition(env, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignFunction = env.lookupVariable(SexpressionSymbols.AssignSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = env.lookupVariable(SexpressionSymbols.DotSymbol);
			// Mirrors the pair branch of ResolveAndApply; keep both in step if the target
			// expression changes.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrowResult = env.lookupVariable(SexpressionSymbols.ArrowResultSymbol).apply(env.lookupVariable(SexpressionSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SexpressionSymbols.IdSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound italicArgs = (MappingTable.ItalicValueArgs == (null) ? MappingTable.ItalicValueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MappingTable.ItalicValue, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : MappingTable.ItalicValueArgs);
			// ResultZ is looked up again from env, so this depends on the define above having
			// stored it in this same environment.
			return assignFunction.apply(dotFunction.apply(arrowResult.crossCons(idFunction.apply(italicArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SexpressionSymbols.ResultZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Maps the head of arrowResult(Z) to a boolean constant: a head equalp to Globals.TRUE
		/// gives id(TrueValue), and any other head gives id(FalseValue).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SexpressionSymbols.ArrowResultSymbol).apply(env.lookupVariable(SexpressionSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			// Generating code for query constructor
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// RequireTrueFrame returns the unchanged empty frame on success, so the adjoin below
			// adds no bindings.
			if (!((result = RequireTrueFrame(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SexpressionSymbols.IdSymbol);
				// TrueValueArgs is created once and cached in MappingTable, like the italic
				// argument list.
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trueArgs = (MappingTable.TrueValueArgs == (null) ? MappingTable.TrueValueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MappingTable.TrueValue, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : MappingTable.TrueValueArgs);
				return idFunction.apply(trueArgs, null, globals);
			}
			result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fallbackIdFunction = env.lookupVariable(SexpressionSymbols.IdSymbol);
			// FalseValueArgs is cached lazily in the same way.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound falseArgs = (MappingTable.FalseValueArgs == (null) ? MappingTable.FalseValueArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MappingTable.FalseValue, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : MappingTable.FalseValueArgs);
			return fallbackIdFunction.apply(falseArgs, null, globals);
		}
		
		// Goal Definition
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result is treated as the matched compound; its cdr, the arguments after
			// the functor, goes to the binder.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SexpressionSymbols.AndDotSymbol)) != null)
			{
				return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds X to the first argument and Y to the second; any other length, for example one or
		/// three arguments, returns the empty stream so the caller tries its next case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// addBinding's result is reassigned, so each later step works on the frame it
				// returns.
				cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SexpressionSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SexpressionSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SexpressionSymbols.AndAssignSymbol)) != null)
			{
				return FlatMapArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first argument as an AndDot pair, then for each frame that match yields,
		/// continues through call label 0 with the remaining arguments; an empty argument list
		/// fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatch = MatchFunctorPair(exp.car, cframe, env, globals);
				// call reads this array by position (index 0 the remaining arguments, 1 the
				// environment, 2 the globals), so its order must match the casts there.
				System.Object[] state = new System.Object[] { exp.cdr, env, globals };
				return firstMatch.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one remaining argument and binds it to Z on the frame that already holds
		/// X and Y; nil, or two or more arguments, fails, so (AndAssign (AndDot a b) c d) does not
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SexpressionSymbols.ZSymbol, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// The same AndDot check as MatchFunctorPairArgs, applied here to the first argument of an
		/// AndAssign expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SexpressionSymbols.AndDotSymbol)) != null)
			{
				return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds X and Y exactly as BindPairArguments does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SexpressionSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new  Zenletia.Kablok.Runtime.evaluator.environments.Binding(SexpressionSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds with the frame unchanged only when the expression is equalp to Globals.TRUE; it
		/// adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTrueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) )
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		#region Call Methods
		/// <summary>
		/// Dispatches the continuation created in FlatMapArguments; label 0 is the only case, so
		/// any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0:
					// arg is the frame produced by the pair match, and it becomes the starting
					// frame for the Z binding.
					result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result;
		}
		#endregion Call Methods
	}
}
