/*
 * Implements four closures over one environment, each chosen by closureid, that answer questions
 * about a looked-up function or property reference by pattern-matching type expressions and
 * chaining boolean tests. apply binds the argument list into a frame, adjoins it to the captured
 * environment and runs the chosen body; when binding fails, the caller's exp decides between the
 * empty stream, that symbol, or an exception. The bodies build lazy streams by passing
 * GenericInternalFunction or GenericPromise objects to flatmap and interleave. Each of these
 * objects holds this instance, an integer label and a state array, and the evaluator later calls
 * back into call, which uses the label to resume the right step. Most tests form or-chains, where
 * a step runs only when the previous result is the FALSE object.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation3
{
	/// <summary>
	/// Each instance keeps only closureid and the environment held by the base class; the labelled
	/// continuations reuse this same instance, so a resumed step sees nothing but its state array,
	/// arg and that environment.
	/// </summary>
	[Serializable]
	public class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for exactly one argument: (x) yields a fresh frame binding FunRef to x,
		/// while () or (x y) yield the empty stream, which apply treats as a binding failure.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Read as "non-empty and no second element".
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.FunRef, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Closure 3's body: passes FunRef to GetCompleteNameSub resolved through the symbol table,
		/// takes GetLastLeftSide of that name and returns IsEqual of it against
		/// VbNameTable.CrystalName. FunRef is visible only because apply adjoined the frame from
		/// BindSingleArgument first.
		/// </summary>
		public Flowable RunAssertion(Environment env, Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.GetLastLeftSide).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.FunRef).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(VbNameTable.CrystalName.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Closure 2's body, two tests joined as an or: TestPresence checks the type reached with
		/// LetKeyword, and if that yields the FALSE object, label 13 continues into
		/// EvaluateNegation, which runs the same check with SetKeyword.
		/// </summary>
		public Flowable ProcessRuleBody(Environment env, Globals globals)
		{
			Flowable res = TestPresence(env, globals);
			return res.flatmap(new GenericInternalFunction(this, 13, new object[]{env, globals}));
		}
		
		public Flowable TestPresence(Environment env, Globals globals)
		{
			// Builds the type to inspect: GetExpandedFunctionRef with no arguments, then
			// GetPropertyRef of that reference with LetKeyword, then GetType through the symbol
			// table; only the head of the result stream is used.
			Sexp cml = MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.GetPropertyRef).apply(env.lookupVariable(WellKnownSymbols.GetExpandedFunctionRef).apply(Compound.nil, null, globals).crossCons(VbNameTable.LetKeyword.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Only whether the match stream is empty matters; the frames it carries are dropped
			// and the answer is reduced to TRUE or FALSE.
			if (!((res = MatchPattern(cml, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				res = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Accepts only an expression that passes the functor check for AmpFunType and hands its
		/// argument list on; anything else gives the empty stream.
		/// </summary>
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
			{
				return MatchPatternTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Skips the first argument and then requires exactly one more: for arguments (a s) the
			// match goes on with s, while (a), (a s t) and () fail.
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchPatternSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPatternSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The remaining argument must be a SegmentAtom; its element list is what gets
			// searched.
			if (exp is SegmentAtom)
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks every split point of the segment list. Args is bound to a SegmentAtom from iseg to
		/// the current position, and setEnd moves that end as exp advances, so the one bound object
		/// describes the prefix before the tried position. On success the frame is interleaved with
		/// a promise (label 12) that resumes the walk one element later from savedenv, the frame
		/// before Args was added.
		/// </summary>
		public Flowable MatchSegmentFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedenv = cframe;
			Flowable res = null;
			SegmentAtom currentCMLbinding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Args, (Flowable)currentCMLbinding));
			while (exp != Compound.nil)
			{
				if (!((res = MatchSingleTerm(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return res.interleave(new GenericPromise(this, 12, new object[]{exp, iseg, savedenv, env, globals}));
				}
				exp = exp.cdr;
				currentCMLbinding.setEnd(exp);
			}
			// After the loop exp is nil, so this call yields the empty stream and the search ends.
			return MatchSingleTerm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains and it has type Vb6ByrefParam, so
		/// together with the split walk the match holds only when the segment's last element is of
		/// that type. Example: for (p q r), the tries at (p q r) and (q r) fail on length, and (r)
		/// succeeds only if r is Vb6ByrefParam.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (!AMHelper.isType(WellKnownSymbols.Vb6ByrefParam, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation for label 13. A symbolic result cannot be decided and raises
		/// UnknownErrorException. Any non-symbolic value other than the FALSE object itself,
		/// compared by reference, is returned as is, so the SetKeyword test runs only after the
		/// LetKeyword test failed.
		/// </summary>
		public Flowable EvaluateNegation(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable res = TestNegatedGoal(env, globals);
				// Label 11 passes the second test's result through ApplyNegation, which only
				// rechecks that it is constant.
				return res.flatmap(new GenericInternalFunction(this, 11, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Same computation as TestPresence, except that the property reference is built with
		/// SetKeyword; the matching methods below mirror MatchPattern step by step.
		/// </summary>
		public Flowable TestNegatedGoal(Environment env, Globals globals)
		{
			Sexp evcoordchain = MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.GetPropertyRef).apply(env.lookupVariable(WellKnownSymbols.GetExpandedFunctionRef).apply(Compound.nil, null, globals).crossCons(VbNameTable.SetKeyword.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if (!((res = MatchNegatedPattern(evcoordchain, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				res = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchNegatedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
			{
				return MatchNegatedTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNegatedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchNegatedSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNegatedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchNegatedSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchNegatedSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNegatedFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split walk as MatchSegmentFrames, resumed through label 10 instead of 12.
		/// </summary>
		public Flowable MatchNegatedFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedenv = cframe;
			Flowable res = null;
			SegmentAtom currentCMLbinding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Args, (Flowable)currentCMLbinding));
			while (exp != Compound.nil)
			{
				if (!((res = MatchNegatedTerm(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return res.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, savedenv, env, globals}));
				}
				exp = exp.cdr;
				currentCMLbinding.setEnd(exp);
			}
			return MatchNegatedTerm(exp, cframe, env, globals);
		}
		
		public Flowable MatchNegatedTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (!AMHelper.isType(WellKnownSymbols.Vb6ByrefParam, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Both branches return arg unchanged; the only effect is the exception for a symbolic
		/// value, and this ends closure 2's chain.
		/// </summary>
		public Flowable ApplyNegation(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Closure 1's body. It forces every solution of GetExpandedFunctionRef and discards the
		/// result. It then defines TheCompleteName in the adjoined environment as the
		/// GetCompleteNameSub result for ExpandedFunctionRef and forces that too. Every later step
		/// (labels 9, 4 and 3) reads TheCompleteName, so this definition must come before
		/// TestConjunctionGoal.
		/// </summary>
		public Flowable ProveConjunction(Environment env, Globals globals)
		{
			env.lookupVariable(WellKnownSymbols.GetExpandedFunctionRef).apply(Compound.nil, null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheCompleteName, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.ExpandedFunctionRef).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable res = TestConjunctionGoal(env, globals);
			return res.flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals}));
		}
		
		/// <summary>
		/// TRUE when the head of TheCompleteName equals one of five VbNameTable item names,
		/// otherwise FALSE.
		/// </summary>
		public Flowable TestConjunctionGoal(Environment env, Globals globals)
		{
			Sexp gaov = env.lookupVariable(WellKnownSymbols.TheCompleteName).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if (!((res = MatchConjunctionPattern(gaov, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				res = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Tries WordPanesItemName first and defers the rest through label 8. Label 8 tries
		/// WordSectionsItemName and defers label 7 (WordHeadersFootersItemName), which defers label
		/// 6 (WordFieldsItemName), which defers label 5 (WordBordersItemName). A match on any of
		/// them makes the stream non-empty.
		/// </summary>
		public Flowable MatchConjunctionPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedenv = cframe;
			Flowable res = null;
			res = MatchLiteralAtom(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 8, new object[]{exp, savedenv, env, globals}));
		}
		
		/// <summary>
		/// Each MatchLiteral method compares exp by equalp with the one name in its body and
		/// returns the frame unchanged on success.
		/// </summary>
		public Flowable MatchLiteralTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.WordBordersItemName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchLiteralFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.WordFieldsItemName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchLiteralNil(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.WordHeadersFootersItemName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchLiteralEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.WordSectionsItemName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchLiteralAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameTable.WordPanesItemName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Label 9, run after the item-name test. If that test gave FALSE, StartsWith is called
		/// with DeRuntimeObjectsPrefix and the name, and only when that is not FALSE, EndsWith with
		/// ItemSuffix and the name. Either way the result moves on to ProveOrderedGoal through
		/// label 4.
		/// </summary>
		public Flowable ProveGuardedGoal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable res = (env.lookupVariable(WellKnownSymbols.StartsWith).apply(VbNameTable.DeRuntimeObjectsPrefix.crossCons(env.lookupVariable(WellKnownSymbols.TheCompleteName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(WellKnownSymbols.EndsWith).apply(VbNameTable.ItemSuffix.crossCons(env.lookupVariable(WellKnownSymbols.TheCompleteName).crossCons(Compound.nil)), null, globals));
				return res.flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Label 4: if still FALSE, asks PpinfoExistsIndexerName about TheCompleteName and passes
		/// that stream to ProveAlternative through label 3.
		/// </summary>
		public Flowable ProveOrderedGoal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				Flowable res = env.lookupVariable(WellKnownSymbols.PpinfoExistsIndexerName).apply(env.lookupVariable(WellKnownSymbols.TheCompleteName).crossCons(Compound.nil), null, globals);
				return res.flatmap(new GenericInternalFunction(this, 3, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ProveAlternative(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				// The nested conditional gives TRUE only when all of these hold, checked in order:
				// IsARealProperty of the name is not FALSE; its GetRightSide is IsEqual to the
				// Gethash of its GetLeftSide in DefaultProperties; TestAlternativeGoal is TRUE;
				// and HasByrefParameters of ExpandedFunctionRef is FALSE. Each check runs only
				// when the earlier ones passed.
				Flowable res = env.lookupVariable(WellKnownSymbols.IsARealProperty).apply(env.lookupVariable(WellKnownSymbols.TheCompleteName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.GetRightSide).apply(env.lookupVariable(WellKnownSymbols.TheCompleteName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.Gethash).apply(env.lookupVariable(WellKnownSymbols.GetLeftSide).apply(env.lookupVariable(WellKnownSymbols.TheCompleteName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.DefaultProperties).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? TestAlternativeGoal(env, globals).getHead() != Globals.FALSE ? env.lookupVariable(WellKnownSymbols.HasByrefParameters).apply(env.lookupVariable(WellKnownSymbols.ExpandedFunctionRef).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE : Globals.FALSE : Globals.FALSE : Globals.FALSE;
				// Label 2 hands the outcome to ApplyNotGoal, the last link of closure 1's chain.
				return res.flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Gets the type of ExpandedFunctionRef straight from the symbol table, without the
		/// property step TestPresence uses, and reports whether it matches the AmpFunType, AmpArg
		/// and AmpByval pattern below.
		/// </summary>
		public Flowable TestAlternativeGoal(Environment env, Globals globals)
		{
			Sexp evpc = MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.ExpandedFunctionRef).crossCons(Compound.nil), null, globals).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			if (!((res = MatchAlternativePattern(evpc, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			else
			{
				res = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		public Flowable MatchAlternativePattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpFunType)) != null)
			{
				return MatchAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return MatchAlternativeSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternativeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchAlternativeSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternativeSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must hold exactly one element, which then must pass the AmpArg functor
			// check; that element's arguments are searched.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return MatchAlternativeFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpArg)) != null)
			{
				return MatchAlternativeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeFrames(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split walk like MatchSegmentFrames, binding ArgS1 to the prefix before the tried
		/// position and resuming through label 1. Here MatchRuleTerm may succeed at any position,
		/// so the match holds when any argument is an AmpByval form with no arguments. Example: for
		/// (x b y) with b such a form, x fails and b succeeds, with ArgS1 spanning x and ArgS2
		/// spanning y.
		/// </summary>
		public Flowable MatchAlternativeFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame savedenv = cframe;
			Flowable res = null;
			SegmentAtom currentCMLbinding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.ArgS1, (Flowable)currentCMLbinding));
			while (exp != Compound.nil)
			{
				if (!((res = MatchRuleTerm(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return res.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, savedenv, env, globals}));
				}
				exp = exp.cdr;
				currentCMLbinding.setEnd(exp);
			}
			return MatchRuleTerm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the current element with MatchRuleFunctor; for each resulting frame, label 0
		/// calls MatchRuleGoals with the rest of the list, and the frame arrives as arg.
		/// </summary>
		public Flowable MatchRuleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable res = MatchRuleFunctor(exp.car, cframe, env, globals);
				return res.flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRuleGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ArgS2 to a SegmentAtom from exp to the end of the list; iseg is not used.
		/// </summary>
		public Flowable BindRuleGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.ArgS2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpByval)) != null)
			{
				return MatchRuleArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The AmpByval form must carry no arguments; any argument makes the element fail.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns arg in both branches; only a symbolic value changes the outcome, by throwing.
		/// </summary>
		public Flowable ApplyNotGoal(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Closure 0's body. FunctorType is recomputed only while it IsEqual to MinusOneValue; in
		/// that case setVariable stores GetFunctorType of FunctionRef into it. Otherwise the stored
		/// value is returned as is, so later calls reuse the first result. forceAllSolutions makes
		/// the conditional run before the lookup below.
		/// </summary>
		public Flowable AssertFact(Environment env, Globals globals)
		{
			(env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.FunctorType).crossCons(VbNameTable.MinusOneValue.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Compound.nil : env.setVariable(WellKnownSymbols.FunctorType, env.lookupVariable(WellKnownSymbols.GetFunctorType).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(WellKnownSymbols.FunctorType);
		}
		
		/// <summary>
		/// Resumes a deferred step. GenericInternalFunction and GenericPromise objects created
		/// above call back here with their label and state array, and arg carries the value being
		/// mapped. Each state layout must match what its creating site packs; for example, label 12
		/// expects {exp, iseg, savedenv, env, globals} and advances exp by one before resuming.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 13: res = EvaluateNegation(arg, (Environment)state[0], (Globals)state[1]); break;
				case 12: res = MatchSegmentFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
				case 11: res = ApplyNegation(arg, (Environment)state[0], (Globals)state[1]); break;
				case 10: res = MatchNegatedFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
				case 9: res = ProveGuardedGoal(arg, (Environment)state[0], (Globals)state[1]); break;
				// Labels 8 to 5 are the alternatives of MatchConjunctionPattern, each trying one
				// literal and deferring the next.
				case 8: Flowable _f8 = MatchLiteralEmpty((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				res = _f8.interleave(new GenericPromise(this, 7, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 7: Flowable _f7 = MatchLiteralNil((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				res = _f7.interleave(new GenericPromise(this, 6, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 6: Flowable _f6 = MatchLiteralFalse((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				res = _f6.interleave(new GenericPromise(this, 5, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})); break;
				case 5: res = MatchLiteralTrue((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 4: res = ProveOrderedGoal(arg, (Environment)state[0], (Globals)state[1]); break;
				case 3: res = ProveAlternative(arg, (Environment)state[0], (Globals)state[1]); break;
				case 2: res = ApplyNotGoal(arg, (Environment)state[0], (Globals)state[1]); break;
				case 1: res = MatchAlternativeFrames(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
				// Label 0 receives the frame produced by MatchRuleFunctor as arg, hence the cast
				// to Frame.
				case 0: res = MatchRuleGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			return res;
		}
		
		/// <summary>
		/// Selects the body run by apply: 3 RunAssertion, 2 ProcessRuleBody, 1 ProveConjunction, 0
		/// AssertFact.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base class; globals is not kept, which is why getcopy can
		/// pass null.
		/// </summary>
		public AmbClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable eenv = null;
			Flowable res = null;
			switch (closureid)
			{
				// Closure 3 needs exactly one argument; RunAssertion then sees FunRef through the
				// adjoined frame.
				case 3: res = BindSingleArgument(args, env, globals);
				if (res != KStream.theEmptyStream)
				{
					eenv = RunAssertion(env.adjoin((Frame)res.getHead()), globals);
				}
				break;
				// Closures 2, 1 and 0 only accept an empty argument list and start from an
				// empty frame; the arguments themselves are never bound.
				case 2: if (args == Compound.nil)
				{
					res = PairFrame.nil;
					eenv = ProcessRuleBody(env.adjoin((Frame)res.getHead()), globals);
				}
				else
				{
					res = KStream.theEmptyStream;
				}
				break;
				case 1: if (args == Compound.nil)
				{
					res = PairFrame.nil;
					eenv = ProveConjunction(env.adjoin((Frame)res.getHead()), globals);
				}
				else
				{
					res = KStream.theEmptyStream;
				}
				break;
				case 0: if (args == Compound.nil)
				{
					res = PairFrame.nil;
					eenv = AssertFact(env.adjoin((Frame)res.getHead()), globals);
				}
				else
				{
					res = KStream.theEmptyStream;
				}
				break;
			}
			// A failed binding is handled by exp: when exp is CallXOperator the call yields the
			// empty stream, when exp is any other symbol that symbol is returned, and any other
			// exp throws OutOfTheLanguageException.
			if (res == KStream.theEmptyStream)
			{
				if (exp == WellKnownSymbols.CallXOperator)
				{
					eenv = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						eenv = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return eenv;
		}
		
		/// <summary>
		/// Rebinds the same body to another environment by creating a new closure with the same
		/// closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AmbClosure(closureid, env, null);
		}
	}
}
