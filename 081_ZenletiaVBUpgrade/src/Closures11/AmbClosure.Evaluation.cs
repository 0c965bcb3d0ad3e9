/*
 * Matches and evaluates s-expression goals for AmbClosure. Each matcher checks an expression's
 * functor with WfeHelper.wfeFunctorCheckExpression and then its argument list. A match returns the
 * frame itself as a one-solution result, and a failure returns KStream.theEmptyStream. Multi-step
 * goals chain through flatmap and interleave, passing later work to numbered
 * GenericInternalFunction and GenericPromise continuations of this closure along with captured
 * arguments. DefineQueryRule instead builds an output expression: it picks a keys or values
 * member, defines ResFunId, registers an import and assembles a chained call. Several one-element
 * Compound values are created on first use, cached in VisualBasicAliasTable and reused afterwards.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures11
{
	public partial class AmbClosure: ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for an IdType-functor expression whose sole argument equals ItemsName;
		/// MatchFirstArgumentTail checks the argument list.
		/// </summary>
		public Flowable MatchFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null)
			{
				return MatchFirstArgumentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable MatchFirstArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument, meaning a non-nil list whose cdr is nil: (ItemsName)
			// passes, while () or (ItemsName x) yield the empty stream.
			if (!(exp.eq(Compound.nil)) && exp.cdr.eq(Compound.nil) && exp.car.equalp(VisualBasicAliasTable.ItemsName))
			{
				// The frame is returned unchanged, standing for a stream with one solution and no
				// new bindings.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable MatchSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null)
			{
				return MatchSecondArgumentTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable MatchSecondArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-argument shape check as MatchFirstArgumentTail, but the argument must equal
			// KeysName.
			if (!(exp.eq(Compound.nil)) && exp.cdr.eq(Compound.nil) && exp.car.equalp(VisualBasicAliasTable.KeysName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Builds the expression tree for a chained member call on Dictionary and returns its
		/// stream, defining ResFunId and adding an import as side effects along the way.
		/// </summary>
		public Flowable DefineQueryRule(Environment env, Globals globals)
		{
			// Builds the one-element compound (KeysName) once; later calls reuse the cached value.
			if (VisualBasicAliasTable.ToArrayCompound == null)
			{
				VisualBasicAliasTable.ToArrayCompound = new Compound(VisualBasicAliasTable.KeysName, Compound.nil);
			}
			
			// Asks EqualQuery whether the current FunId equals an IdType node wrapping KeysName;
			// the head of the result is Globals.FALSE when they differ.
			Flowable isKeys = env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.FunId).crossCons(env.lookupVariable(KeywordSymbols.IdType).apply(VisualBasicAliasTable.ToArrayCompound, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable member = null;
			// On a match, the member identifier is built from KeysName; otherwise it is built from
			// ValuesName.
			if (isKeys.getHead() != Globals.FALSE)
			{
				member = env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.ToArrayCompound, null, globals);
			}
			else
			{
				if (VisualBasicAliasTable.CastCompound == null)
				{
					VisualBasicAliasTable.CastCompound = new Compound(VisualBasicAliasTable.ValuesName, Compound.nil);
				}
				member = env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.CastCompound, null, globals);
			}
			((Sexp) env.defineVariable(KeywordSymbols.ResFunId, member)).forceAllSolutions();
			
			if (VisualBasicAliasTable.GetLowerBoundCompound == null)
			{
				VisualBasicAliasTable.GetLowerBoundCompound = new Compound(VisualBasicAliasTable.SystemLinqNamespaceName, Compound.nil);
			}
			// Registers the namespace import, forcing all solutions so that the side effect
			// happens now rather than waiting on a lazy stream.
			env.lookupVariable(KeywordSymbols.AddImport).apply(VisualBasicAliasTable.GetLowerBoundCompound, null, globals).forceAllSolutions();
			
			// Call node: Dictionary passed through ToRes, dotted with ResFunId, then dotted with a
			// generic identifier of CastName over the Object type, called with no arguments.
			Flowable castCall = env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.Dictionary).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KeywordSymbols.ResFunId).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.GenericIdKeyword).apply(VisualBasicAliasTable.CastName.crossCons(env.lookupVariable(KeywordSymbols.ObjectKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			
			if (VisualBasicAliasTable.LCaseCompound == null)
			{
				VisualBasicAliasTable.LCaseCompound = new Compound(VisualBasicAliasTable.ToArrayName, Compound.nil);
			}
			// Wraps castCall in a further dotted, argument-less call to the identifier in
			// LCaseCompound, which holds ToArrayName.
			Flowable toArrayCall = env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(castCall.crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.LCaseCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			
			if (VisualBasicAliasTable.LeftCompound == null)
			{
				VisualBasicAliasTable.LeftCompound = new Compound(VisualBasicAliasTable.GetLowerBoundName, Compound.nil);
			}
			// The outermost node dots toArrayCall with the identifier in LeftCompound, which holds
			// GetLowerBoundName, and calls it with ZeroValue as its one argument.
			return env.lookupVariable(KeywordSymbols.CallKeyword).apply(env.lookupVariable(KeywordSymbols.DotKeyword).apply(toArrayCall.crossCons(env.lookupVariable(KeywordSymbols.IdKeyword).apply(VisualBasicAliasTable.LeftCompound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(VisualBasicAliasTable.ZeroValue.crossCons(Compound.nil)), null, globals);
		}
		
		
		public Flowable ExpandAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return ExpandAlternativesTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable ExpandAlternativesTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list gives no solutions.
			if (!(exp.eq(Compound.nil)))
			{
				// Evaluates the first element as a subgoal. Each resulting frame goes to internal
				// function 10, and each of its results goes to function 12, which also receives
				// the remaining elements in exp.cdr.
				return EvaluateSubgoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{env, globals})).flatmap(new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateConjunction(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Runs goals left to right over one frame. iseg keeps the full goal list and is handed on
		/// unchanged to function 11.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable f = null;
			// Stops at the end of the list or at the first goal whose stream is theEmptyStream;
			// the comparison is by reference.
			while (!(exp.eq(Compound.nil)) && ((f = EvaluateGoal(exp.car, cframe, env, globals)) != KStream.theEmptyStream))
			{
				// Advanced before any flatmap so that function 11 receives only the goals still to
				// run. For goals (a b c), where b yields two frames, function 11 gets (c) once for
				// each frame.
				exp = exp.cdr;
				if (!(f.isSingletonStream()))
				{
					return f.flatmap(new GenericInternalFunction(this, 11, new object[]{exp, iseg, env, globals}));
				}
				// A singleton stream's head is its only frame, so it is threaded straight into the
				// next goal without building a flatmap.
				cframe = (Frame) f.getHead();
			}
			
			// Arriving here with goals left means one of them failed, so FinishIfEmpty yields no
			// solutions.
			return FinishIfEmpty(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateCut(exp, cframe, env, globals);
		}
		
		
		public Flowable FinishIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.eq(Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Succeeds, with the frame unchanged, only for a DefaultValueType expression with no
		/// arguments. EvaluateGoal relies on this as its only test, so any other goal makes a
		/// conjunction fail.
		/// </summary>
		public Flowable EvaluateCut(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null)
			{
				return EvaluateCutTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable EvaluateCutTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.eq(Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable BuildQueryResult(Environment env, Globals globals)
		{
			// Compares the complete name of Dictionary's type, looked up through the SymbolTable's
			// GetType and GetCompleteName, against ScriptingDictionaryName, and returns the
			// EqualQuery stream.
			return env.lookupVariable(KeywordSymbols.EqualQuery).apply(MUtils.the_sexecuting(KeywordSymbols.GetCompleteName, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(MUtils.the_sexecuting(KeywordSymbols.GetType, env.lookupVariable(KeywordSymbols.SymbolTable)).apply(env.lookupVariable(KeywordSymbols.Dictionary).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(VisualBasicAliasTable.ScriptingDictionaryName.crossCons(Compound.nil)), null, globals);
		}
		
		
		public Flowable EvaluateSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSubgoalFlat(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateSubgoalFlat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable f = null;
			// Matches the head shape first; only the frames that match reach internal function 8,
			// together with the original expression.
			f = MatchSubgoalHead(exp, cframe, env, globals);
			return f.flatmap(new GenericInternalFunction(this, 8, new object[]{exp, env, globals}));
		}
		
		
		public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Records the whole expression under Exp; callers see the frame that addBinding
			// returns.
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Exp, exp));
			return cframe;
		}
		
		
		public Flowable MatchSubgoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DotType)) != null)
			{
				return MatchSubgoalHeadTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		/// <summary>
		/// Expects exactly two arguments: the first is bound to Dictionary and the second is
		/// expanded by ExpandSubgoal.
		/// </summary>
		public Flowable MatchSubgoalHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.eq(Compound.nil)))
			{
				// The binding is added before the remaining arguments are checked, so a later
				// failure simply drops this frame.
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Dictionary, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Exactly one argument must remain. For example, (d m) binds d and expands m, while
			// (d) or (d m n) fail.
			if (!(exp.eq(Compound.nil)) && exp.cdr.eq(Compound.nil))
			{
				return ExpandSubgoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
		
		
		public Flowable ExpandSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable f = null;
			f = InterleaveGoals(exp, cframe, env, globals);
			// Each frame from InterleaveGoals is passed to internal function 7, together with the
			// expression being expanded.
			return f.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}
		
		
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the matched expression under FunId, which DefineQueryRule later reads back.
			cframe = cframe.addBinding(new Binding(KeywordSymbols.FunId, exp));
			return cframe;
		}
		
		
		public Flowable InterleaveGoals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the incoming frame so that the deferred branch starts from the same frame
			// given to m217902.
			Frame f = cframe;
			Flowable ff = null;
			ff = m217902(exp, cframe, env, globals);
			// The promise defers internal function 6 until interleave asks for it, so solutions
			// from the two branches alternate rather than one branch running to exhaustion first.
			return ff.interleave(new GenericPromise(this, 6, new object[]{exp, f, env, globals}));
		}
		
		
		public Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDisjunctionFunctor(exp, cframe, env, globals);
		}
		
		
		public Flowable MatchDisjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches an IdType functor and hands its argument list to m217904.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null)
			{
				return m217904(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
		}
	}
}
