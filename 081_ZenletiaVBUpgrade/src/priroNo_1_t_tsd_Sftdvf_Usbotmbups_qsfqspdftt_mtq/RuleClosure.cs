/*
 * Matches argument lists against fixed s-expression patterns and runs a rule body for each match.
 * Each RuleClosure instance picks one of six patterns and bodies by closureid. A pattern is
 * matched by a chain of small methods. Each step returns either KStream.theEmptyStream for no
 * match or a Frame of bindings, and a Frame is itself used as a one-solution stream. Steps are
 * joined with flatmap and interleave, whose GenericInternalFunction and GenericPromise objects
 * call back into call with an integer label and a state array. The body then runs in the closure's
 * env adjoined with a matched frame, looking up functions by symbol, applying them and forcing the
 * results it needs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	/// <summary>
	/// A single class serves several closures: closureid chooses the pattern and body in apply, and
	/// call hosts every continuation label the matching chains create. The label numbers and state
	/// array layouts used at each creation site must stay in step with the cases in call.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Pattern for closure 4. The argument list must hold exactly one element, which
		/// ProveExpression matches starting from an empty PairFrame. Label 31 then keeps each
		/// resulting frame only if CheckNoSolution, run in env adjoined with that frame, is not
		/// FALSE. Zero arguments, or two or more, give the empty stream, and apply treats that as
		/// no match.
		/// </summary>
		public Flowable ProveSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return ProveExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31
					, new object[]{env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Negates the value of z1243089 applied to (z1242997 z1242017 m242998): a non-FALSE head
		/// gives FALSE and a FALSE head gives TRUE. As a result the label 31 guard passes a frame
		/// only when that call yields FALSE. All three variables are bound by closure 4's own
		/// pattern, and only the head of the call's result is inspected.
		/// </summary>
		public Flowable CheckNoSolution(Environment env, Globals globals)
		{
			return ((env.lookupVariable(SymbolTable2.z1243089).apply(env.lookupVariable(SymbolTable2.
				z1242997).crossCons(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable
				(SymbolTable2.m242998).crossAppend(Compound.nil))), null, globals).getHead()) != Globals.FALSE)
			? Globals.FALSE : Globals.TRUE;
		}
		
		public Flowable ProveExpression(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveCompoundExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The expression must pass WfeHelper.wfeFunctorCheckExpression for m243088; a null result
		/// means no match. On success it is treated as a Compound and its cdr is matched. Traced
		/// through the chain below, the accepted shape is (m243088 (m243084 pre... (m243056) mid...
		/// z1242017 (m243062 args...) rest...) z1242997 tail...), where pre, mid, args, rest and
		/// tail are bound as segments m242310, m242300, m242018, m242290 and m242998.
		/// </summary>
		public Flowable ProveCompoundExpression(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243088)) != null))
			{
				return ProveGoalList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first item with ProveSegmentExpression. For every frame that yields, label
		/// 29 hands the remaining items to BindFirstGoal. An empty list is no match, so the form
		/// needs the m243084 item plus at least one more.
		/// </summary>
		public Flowable ProveGoalList(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				return ProveSegmentExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(
					this, 29, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds z1242997 to the item after the m243084 form and m242998 to whatever follows as a
		/// segment. If nothing follows the m243084 form, the match fails here.
		/// </summary>
		public Flowable BindFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242997, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentGoal(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The segment runs from exp to the list's end (Compound.nil), so this tail step always
		/// succeeds, and an empty tail gives an empty segment.
		/// </summary>
		public Flowable BindSegmentGoal(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m242998, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		/// <summary>
		/// Only an item whose head is m243084 is accepted. Its arguments are then split into the
		/// segments and items described at ProveCompoundExpression.
		/// </summary>
		public Flowable ProveSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243084)) != null))
			{
				return ProveSegmentGoals(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the split search with the cursor and the segment start on the same item, so the
		/// first try gives m242310 an empty prefix.
		/// </summary>
		public Flowable ProveSegmentGoals(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return InterleaveSegmentGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the split points for the leading segment m242310. matchedPrefix spans from iseg
		/// up to the cursor exp and is bound into cframe once. Each failed try advances exp and
		/// moves the end of that same object, so the binding follows the cursor. For (a b c), the
		/// tries are prefix () with rest (a b c), then (a) with (b c), then (a b) with (c), and
		/// last (a b c) with an empty rest.
		/// </summary>
		public Flowable InterleaveSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			bool cond;
			// The frame from before the prefix binding is kept so that the resumed search at label
			// 28 can bind a new SegmentAtom instead of reusing this one.
			Frame savedFrame = cframe;
			Flowable result = null;
			SegmentAtom matchedPrefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242310, matchedPrefix));
			while (exp != Compound.nil)
			{
				// The loop stops at the first split that gives any match. Because no further
				// setEnd runs after that, the matchedPrefix captured in those frames keeps its
				// end.
				cond = (result = ProveFirstSegmentGoal(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if (!cond)
				{
					// Later split points are explored lazily: the promise with label 28 restarts
					// this method one item further on, and interleave merges those solutions with
					// the ones found here.
					return result.interleave(new GenericPromise(this, 28, new 
						object[]{exp, iseg, savedFrame, env, globals}));
				}
				exp = exp.cdr;
				matchedPrefix.setEnd(exp);
			}
			// Reached only when every earlier split failed. With exp now nil,
			// ProveFirstSegmentGoal returns the empty stream, so a prefix that takes the whole
			// list never matches.
			return ProveFirstSegmentGoal(exp, cframe, env, globals);
		}

		/// <summary>
		/// The item right after the prefix must be (m243056) with no arguments. For each frame,
		/// label 27 matches what follows it through ProveSegmentTail.
		/// </summary>
		public Flowable ProveFirstSegmentGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return ProveCallItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
					(this, 27, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return InterleaveGoalTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same split search as InterleaveSegmentGoals, here for segment m242300, with
		/// label 26 as the resume point. The remainder after each split must satisfy
		/// ProveGoalSequence.
		/// </summary>
		public Flowable InterleaveGoalTail(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			bool cond;
			Frame savedFrame = cframe;
			Flowable result = null;
			SegmentAtom matchedPrefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242300, matchedPrefix));
			while (exp != Compound.nil)
			{
				cond = (result = ProveGoalSequence(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if (!cond)
				{
					return result.interleave(new GenericPromise(this, 26, new 
						object[]{exp, iseg, savedFrame, env, globals}));
				}
				exp = exp.cdr;
				matchedPrefix.setEnd(exp);
			}
			return ProveGoalSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least two items after the split. z1242017 is bound to the first item without
		/// any check, and the second must be an m243062 form. Label 25 then binds everything after
		/// them as m242290. Because z1242017 accepts any item, every split whose next-but-one item
		/// is an m243062 form yields a solution. For example, in (x y (m243062) z) only the split
		/// before y succeeds, with m242300 bound to (x).
		/// </summary>
		public Flowable ProveGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242017, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				return ProveSequenceItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
					(this, 25, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindRemainingGoalsSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainingGoalsSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m242290, new SegmentAtom(
				exp, Compound.nil)));
		}
		

		/// <summary>
		/// Accepts only an m243062 form and binds all of its arguments, possibly none, as segment
		/// m242018.
		/// </summary>
		public Flowable ProveSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243062)) != null))
			{
				return ProveSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindSequenceSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m242018, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matches only (m243056) with no arguments; if the form carries any argument,
		/// FinishFrameMatch rejects it. No variable is bound, and the incoming frame is returned as
		/// the single solution.
		/// </summary>
		public Flowable ProveCallItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m243056)) != null))
			{
				return FinishFrameMatch(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishFrameMatch(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of closure 4, run in env adjoined with a matched frame. The steps run in this order
		/// because each one uses variables set by the step before. RunMatchSolutions acts on the
		/// last item of segment m242300. Then z1242985 is defined from m241792 applied to a new
		/// closure 5 and m242018. Finally, the condition decides between returning TRUE and running
		/// ExecuteNegatedGoal, which reads z1242985 and overwrites it.
		/// </summary>
		public Flowable RunSolutionsThenNegate(Environment env, Globals globals)
		{
			// forceAllSolutions makes the lazy result run now; its value is not kept.
			RunMatchSolutions(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z1242985, env.lookupVariable(SymbolTable2.m241792).apply
				(new RuleClosure(5, env, globals).crossCons(env.lookupVariable(SymbolTable2.m242018).crossCons
				(Compound.nil)), null, globals))).forceAllSolutions();
			// negated is TRUE exactly when z1241831 applied to (m242018 z1242985) has a FALSE
			// head.
			Flowable negated = (env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.m242018
				).crossCons(env.lookupVariable(SymbolTable2.z1242985).crossCons(Compound.nil)), null, globals
				).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
			// Label 24 passes each element of negated to ReduceConditionTrue. That method replaces
			// a FALSE element with a second negated z1241831 test, so together they act as an or
			// of the two tests. If the combined head is FALSE, TRUE is returned and
			// ExecuteNegatedGoal is skipped. For example, when the first test gives TRUE, the
			// second is never computed and ExecuteNegatedGoal runs.
			return (negated.flatmap(new GenericInternalFunction(this, 24, new object[]{env, globals})
				).getHead() == Globals.FALSE) ? Globals.TRUE : ExecuteNegatedGoal(env, globals);
		}

		/// <summary>
		/// Or-step continuation: a non-FALSE arg is returned unchanged. A symbolic arg cannot be
		/// decided, so it raises UnknownErrorException instead of being treated as true or false.
		/// </summary>
		public Flowable ReduceConditionTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				// Second test: the negation of z1241831 applied to m242018 and to the result of
				// the callable that MUtils.the_sexecuting gives for m242094 and the value of
				// m242002, called on m241938(z1242017).
				Flowable negated = (env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.m242018
					).crossCons(MUtils.the_sexecuting(SymbolTable2.m242094, env.lookupVariable(SymbolTable2.
					m242002)).apply(env.lookupVariable(SymbolTable2.m241938).apply(env.lookupVariable(SymbolTable2
					.z1242017).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, 
					globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					? Globals.FALSE : Globals.TRUE;
				// Label 23 only checks that the second value is not symbolic; it then returns it
				// as FALSE or as itself.
				return negated.flatmap(new GenericInternalFunction(this, 23, new 
					object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Rewrites z1242985 twice. It first passes the old value to m242564 as the only argument,
		/// then passes the new value to z1242567 through crossAppend instead of crossCons. Each
		/// update is forced before the next lookup reads it. The result is the m242568 callable
		/// obtained from m242002, applied to (m241816(z1241847 DotText z1242017) z1242985).
		/// </summary>
		public Flowable ExecuteNegatedGoal(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.z1242985, env.lookupVariable(SymbolTable2.m242564).apply(env.
				lookupVariable(SymbolTable2.z1242985).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable2.z1242985, env.lookupVariable(SymbolTable2.z1242567).apply(env
				.lookupVariable(SymbolTable2.z1242985).crossAppend(Compound.nil), null, globals)).forceAllSolutions
				();
			return MUtils.the_sexecuting(SymbolTable2.m242568, env.lookupVariable(SymbolTable2.m242002
				)).apply(env.lookupVariable(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.
				z1241847).crossCons(UpgradeConstants.DotText.crossCons(env.lookupVariable(SymbolTable2.z1242017).crossCons
				(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.z1242985).crossCons(Compound
				.nil)), null, globals);
		}

		/// <summary>
		/// Pattern for closure 5: exactly one argument, bound to m242524. Any other length gives
		/// the empty stream, so apply reports no match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242524, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveAlternatives(Environment env, Globals globals)
		{
			return TryAlternativeClauses(env, globals);
		}
		
		/// <summary>
		/// Tries three patterns against the value of m242524 in a fixed order. The first one that
		/// matches has its body run with only the head frame of its stream. All three require an
		/// m242350 head, so a value that fits more than one shape always takes the earlier body.
		/// When none match, the value of m242524 is returned unchanged.
		/// </summary>
		public Flowable TryAlternativeClauses(Environment env, Globals globals)
		{
			Sexp matchA = env.lookupVariable(SymbolTable2.m242524).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			if ((matchResult = ProveOptionArgs(matchA, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchResult.getHead());
				return ExecuteOptionNegation(env, globals);
			}
			else if ((matchResult = ProveRightBranch(matchA, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchResult.getHead());
				return ExecuteBranchNegation(env, globals);
			}
			else if ((matchResult = ProveLeftBranch(matchA, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchResult.getHead());
				return AssertFactClause(env, globals);
			}
			// Adjoining the empty PairFrame adds no bindings, so the lookup below resolves as it
			// would in the closure's own env.
			matchResult = PairFrame.nil;
			env = env.adjoin((Frame)matchResult.getHead());
			return env.lookupVariable(SymbolTable2.m242524);
		}

		/// <summary>
		/// Body for the third shape. It applies m242180 to (ForceArgumentToByRefName, m241816
		/// applied to (m241870 DotText z1241847 DotText z1242017 DotText m242154)) and forces the
		/// call. It then returns the m242524 value unchanged. The value of z1242017 comes from the
		/// env the closure was built with, not from this pattern.
		/// </summary>
		public Flowable AssertFactClause(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTable2.m242180).apply((UpgradeConstants.ForceArgumentToByRefName).crossCons(env.lookupVariable
				(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.m241870).crossCons((UpgradeConstants.DotText
				).crossCons(env.lookupVariable(SymbolTable2.z1241847).crossCons((UpgradeConstants.DotText).crossCons
				(env.lookupVariable(SymbolTable2.z1242017).crossCons((UpgradeConstants.DotText).crossCons(env.lookupVariable
				(SymbolTable2.m242154).crossCons(Compound.nil))))))), null, globals).crossCons(Compound
				.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m242524);
		}
		
		/// <summary>
		/// Third shape: (m242350 (z1243035) m242154 rest...), with the guard that z1242999 is not
		/// FALSE. z1242999 is not bound by this pattern, so the guard reads it from the closure's
		/// env.
		/// </summary>
		public Flowable ProveLeftBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242350)) != null))
			{
				return ProveBranchPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 21 applies the z1242999 guard to each frame from the first item before label 22
		/// binds m242154 and segment z1242353. A failing guard therefore stops the match before the
		/// rest is looked at, and at least one item must follow (z1243035).
		/// </summary>
		public Flowable ProveBranchPair(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				return ProveBranchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
					(this, 21, new object[]{env, globals})).flatmap(new GenericInternalFunction(
					this, 22, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindFirstBranch(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242154, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindBranchSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBranchSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.z1242353, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable ReadBranchResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1242999);
		}
		
		public Flowable ProveBranchItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveBranchCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts only (z1243035) with no arguments and binds nothing.
		/// </summary>
		public Flowable ProveBranchCall(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1243035)) != null))
			{
				return FinishBranchMatch(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishBranchMatch(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for the second shape. When z1242967 applied to z1243015 has a FALSE head, m242984
		/// is applied to z1243015 and the call is forced; otherwise only the constant TRUE is
		/// forced. Either way the result is the original m242524 value.
		/// </summary>
		public Flowable ExecuteBranchNegation(Environment env, Globals globals)
		{
			Flowable negated = (env.lookupVariable(SymbolTable2.z1242967).apply(env.lookupVariable(SymbolTable2.z1243015
				).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				? Globals.FALSE : Globals.TRUE;
			((negated.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolTable2.m242984).apply(
				env.lookupVariable(SymbolTable2.z1243015).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m242524);
		}
		
		/// <summary>
		/// Second shape: (m242350 (m242352)... z1243015 last). The leading run of no-argument
		/// (m242352) items is bound as segment m243028. z1243015 must be of type m242042 or a
		/// (z1242625 x) form whose x has that type. Exactly one more item of any kind must end the
		/// list.
		/// </summary>
		public Flowable ProveRightBranch(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242350)) != null))
			{
				return ProveRightBranchTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveRightBranchTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return InterleaveRightBranch(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Unlike the other segment searches in this class, this one is greedy. It consumes
		/// (m242352) items while they match and never backs off, so the split falls on the first
		/// item that is not (m242352). For ((m242352) (m242352) v w), the prefix holds two items
		/// and (v w) goes to ProveOptionList. For ((m242352) w), only (w) is left, and the match
		/// fails because FinishOptionSingle needs one more item after w.
		/// </summary>
		public Flowable InterleaveRightBranch(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			bool cond;
			Flowable matchresult = null;
			Frame savedFrame = cframe;
			SegmentAtom matchedPrefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m243028, matchedPrefix));
			while (exp != Compound.nil)
			{
				// Each item is tried against savedFrame. Since ProveOptionGroup binds nothing, a
				// match returns that same frame.
				cond = (matchresult = ProveOptionItem(exp.car, savedFrame, env, globals)) == KStream.theEmptyStream;
				if (!cond)
				{
					exp = exp.cdr;
					// If a match yields more than one frame, label 19 continues the scan
					// separately for each frame. Each restart creates a new prefix segment from
					// iseg to the position reached.
					cond = !matchresult.isSingletonStream();
					if (!cond)
					{
						savedFrame = (Frame)matchresult.getHead();
					}
					else
					{
						return matchresult.flatmap(new GenericInternalFunction(this, 19
							, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first item that is not (m242352) ends the prefix, and that item together
					// with everything after it must fit the z1243015-then-one-item pattern.
					return ProveOptionList(exp, cframe, env, globals);
				}
				matchedPrefix.setEnd(exp);
			}
			// Reached when every item was (m242352); ProveOptionList on an empty list gives no
			// match.
			return ProveOptionList(exp, cframe, env, globals);
		}
		
		public Flowable ProveOptionItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveOptionGroup(exp, cframe, env, globals);
		}
		
		public Flowable ProveOptionList(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				return ProveOptionInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
					(this, 18, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one item after z1243015. That item is neither bound nor checked.
		/// </summary>
		public Flowable FinishOptionSingle(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// z1243015 can match in two ways, and both are tried and merged with interleave. Either
		/// the item itself has type m242042 (BindOptionIfType), or, through label 17, it is a
		/// (z1242625 x) form with x of that type. In the second case z1243015 is bound to the whole
		/// form, not to x.
		/// </summary>
		public Flowable ProveOptionInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = BindOptionIfType(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 17, new object[]{exp, savedFrame
				, env, globals}));
		}
		
		public Flowable ProveOptionRest(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveOptionSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// AMHelper.isType decides membership in type m242042 for the current env and globals. A
		/// failing item gives the empty stream before any binding is made.
		/// </summary>
		public Flowable BindOptionIfType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.m242042, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1243015, exp));
			return cframe;
		}

		/// <summary>
		/// ProveOptionHead only checks the form. Label 16 then binds z1243015 to the whole
		/// expression, which was saved in the state array before the check.
		/// </summary>
		public Flowable ProveOptionSequence(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			Flowable result = null;
			result = ProveOptionHead(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 16, new 
				object[]{exp, env, globals}));
		}
		
		public Flowable BindOptionValue(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1243015, exp));
			return cframe;
		}
		
		public Flowable ProveOptionHead(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242625)) != null))
			{
				return CheckOptionType(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The form must have exactly one argument, and that argument must pass AMHelper.isType for
		/// m242042. The frame passes through unchanged.
		/// </summary>
		public Flowable CheckOptionType(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolTable2.m242042, exp.car, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Accepts only (m242352) with no arguments and binds nothing. ProveMatchItem applies the
		/// same test in the first shape.
		/// </summary>
		public Flowable ProveOptionGroup(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242352)) != null))
			{
				return FinishOptionGroup(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishOptionGroup(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for the first shape. negated is TRUE only when m242968(z1241997) is not FALSE and
		/// z1242967(z1241997) is FALSE, and in that case m242984 is applied to z1241997. Next, the
		/// same m242180 call as in AssertFactClause runs. The result is the value of m242350
		/// applied to (z1241997 m242154 z1242353), which leaves out the (m242352) item that the
		/// pattern required.
		/// </summary>
		public Flowable ExecuteOptionNegation(Environment env, Globals globals)
		{
			Flowable negated;
			// The inner z1242967 test is evaluated only when this outer test holds, as in an and.
			if (env.lookupVariable(SymbolTable2.m242968).apply(env.lookupVariable(SymbolTable2.z1241997
				).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				negated = (env.lookupVariable(SymbolTable2.z1242967).apply(env.lookupVariable(SymbolTable2.z1241997
					).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				negated = Globals.FALSE;
			}
			((negated.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolTable2.m242984).apply(
				env.lookupVariable(SymbolTable2.z1241997).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolTable2.m242180).apply((UpgradeConstants.ForceArgumentToByRefName).crossCons(env.lookupVariable
				(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.m241870).crossCons((UpgradeConstants.DotText
				).crossCons(env.lookupVariable(SymbolTable2.z1241847).crossCons((UpgradeConstants.DotText).crossCons
				(env.lookupVariable(SymbolTable2.z1242017).crossCons((UpgradeConstants.DotText).crossCons(env.lookupVariable
				(SymbolTable2.m242154).crossCons(Compound.nil))))))), null, globals).crossCons(Compound
				.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m242350).apply(env.lookupVariable(SymbolTable2.z1241997
				).crossCons(env.lookupVariable(SymbolTable2.m242154).crossCons(env.lookupVariable(SymbolTable2
				.z1242353).crossAppend(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// First shape: (m242350 (m242352) z1241997 m242154 rest...). z1241997 accepts any single
		/// item, and the ProveMatchCondition guard decides whether it is kept.
		/// </summary>
		public Flowable ProveOptionArgs(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242350)) != null))
			{
				return ProveOptionArgList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveOptionArgList(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				return ProveMatchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction
					(this, 15, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds z1241997 to the next item, then runs the guard. Only frames that pass reach label
		/// 14, which needs at least one more item for m242154. For example, in (m242350 (m242352)
		/// a), z1241997 is bound to a, and if the guard passes, BindMatchHead finds nothing left
		/// and the match fails.
		/// </summary>
		public Flowable ProveMatchList(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				return CheckMatchResult(BindMatchItem(exp.car, cframe, env, globals), env, globals).flatmap(new 
					GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindMatchHead(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242154, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindMatchSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.z1242353, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		/// <summary>
		/// Guard that runs ProveMatchCondition in env adjoined with the candidate frame. An empty
		/// result or a single FALSE drops the frame, and a single other value keeps it. A result
		/// with several values keeps the frame once for each non-FALSE value through label 13, so
		/// the same frame can appear more than once.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable bodyresult = null;
			bodyresult = ProveMatchCondition(env.adjoin((Frame)matchresult), globals);
			if ((bodyresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			bool cond = !bodyresult.isSingletonStream();
			if (!cond)
			{
				cond = bodyresult != Globals.FALSE;
				if (!cond)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return matchresult;
				}
			}
			else
			{
				return bodyresult.flatmap(new GenericInternalFunction(this, 13, 
					new object[]{matchresult}));
			}
		}

		/// <summary>
		/// Computes z1242999 and ((not m242996(z1242997 z1242017 m242998) and z1242995(z1241997))
		/// or m242968(z1241997)). The or part is finished by ReduceMatchTrue through label 12. When
		/// z1242999 is FALSE, the result is FALSE and none of the other functions are called.
		/// </summary>
		public Flowable ProveMatchCondition(Environment env, Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(SymbolTable2.z1242999).getHead() != Globals.FALSE)
			{
				Flowable negated = (env.lookupVariable(SymbolTable2.m242996).apply(env.lookupVariable(SymbolTable2.z1242997
					).crossCons(env.lookupVariable(SymbolTable2.z1242017).crossCons(env.lookupVariable(SymbolTable2
					.m242998).crossAppend(Compound.nil))), null, globals).getHead() != Globals.FALSE)
					? Globals.FALSE : Globals.TRUE;
				// The and is short-circuited: z1242995 is called only when the negation came out
				// TRUE.
				Flowable reduced = (negated.getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(
					SymbolTable2.z1242995).apply(env.lookupVariable(SymbolTable2.z1241997).crossCons(Compound.nil),
					null, globals);
				result = reduced.flatmap(new GenericInternalFunction(this, 12, new 
					object[]{env, globals}));
			}
			else
			{
				result = Globals.FALSE;
			}
			return result;
		}
		
		public Flowable BindMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1241997, exp));
			return cframe;
		}
		
		/// <summary>
		/// Second half of the or: a FALSE arg is replaced by m242968(z1241997), which label 11 then
		/// checks. A non-FALSE arg passes through. Symbolic values raise an exception because no
		/// truth value can be chosen.
		/// </summary>
		public Flowable ReduceMatchTrue(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return env.lookupVariable(SymbolTable2.m242968).apply(env.lookupVariable(SymbolTable2.z1241997
					).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 11, new 
					object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ReduceMatchFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ProveMatchItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242352)) != null))
			{
				return FinishMatchGroup(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishMatchGroup(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reads m242300, the middle segment from closure 4's match. If it is a SegmentAtom whose
		/// last item passes the type and condition checks, that item is bound as z1242171 and
		/// m242984 is applied to it, using only the first solution. Otherwise the result is the
		/// empty list and no call is made.
		/// </summary>
		public Flowable RunMatchSolutions(Environment env, Globals globals)
		{
			Sexp matchA = env.lookupVariable(SymbolTable2.m242300).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			if ((matchResult = ProveSegmentValue(matchA, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchResult.getHead());
				return env.lookupVariable(SymbolTable2.m242984).apply(env.lookupVariable(SymbolTable2.z1242171
					).crossCons(Compound.nil), null, globals);
			}
			else
			{
				return Compound.nil;
			}
		}

		public Flowable ProveSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			// Any value that is not a SegmentAtom, including a plain list, gives no match.
			if (exp is SegmentAtom)
			{
				return ProveSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return InterleaveSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Runs the same split search, binding the prefix as m242310 in a new frame.
		/// ProveSegmentRest needs a remainder of exactly one item, so only the split before the
		/// last item can succeed. For (a b c), the prefix at that point is (a b) and z1242171 is
		/// bound to c. An empty segment never matches.
		/// </summary>
		public Flowable InterleaveSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			bool cond;
			Frame savedFrame = cframe;
			Flowable result = null;
			SegmentAtom matchedPrefix = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242310, matchedPrefix));
			while (exp != Compound.nil)
			{
				cond = (result = ProveSegmentRest(exp, cframe, env, globals)) == KStream.theEmptyStream;
				if (!cond)
				{
					return result.interleave(new GenericPromise(this, 10, new 
						object[]{exp, iseg, savedFrame, env, globals}));
				}
				exp = exp.cdr;
				matchedPrefix.setEnd(exp);
			}
			return ProveSegmentRest(exp, cframe, env, globals);
		}
		
		public Flowable ProveSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return CheckSegmentResult(BindSegmentIfType(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same guard shape as CheckMatchResult, using ExecuteSegmentNegation as the test and label
		/// 9 for results with several values.
		/// </summary>
		public Flowable CheckSegmentResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			Flowable bodyresult = null;
			bodyresult = ExecuteSegmentNegation(env.adjoin((Frame)matchresult), globals);
			if ((bodyresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			bool cond = !bodyresult.isSingletonStream();
			if (!cond)
			{
				cond = bodyresult != Globals.FALSE;
				if (!cond)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return matchresult;
				}
			}
			else
			{
				return bodyresult.flatmap(new GenericInternalFunction(this, 9, 
					new object[]{matchresult}));
			}
		}
		
		/// <summary>
		/// TRUE only when m242968(z1242171) is not FALSE and z1242967(z1242171) is FALSE. z1242967
		/// is not called when the first test fails.
		/// </summary>
		public Flowable ExecuteSegmentNegation(Environment env, Globals globals)
		{
			Flowable negated;
			if (env.lookupVariable(SymbolTable2.m242968).apply(env.lookupVariable(SymbolTable2.z1242171
				).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				negated = (env.lookupVariable(SymbolTable2.z1242967).apply(env.lookupVariable(SymbolTable2.z1242171
					).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
					? Globals.FALSE : Globals.TRUE;
			}
			else
			{
				negated = Globals.FALSE;
			}
			return negated;
		}
		
		/// <summary>
		/// Only items of type z1241999, as judged by AMHelper.isType, are bound to z1242171.
		/// </summary>
		public Flowable BindSegmentIfType(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (AMHelper.isType(SymbolTable2.z1241999, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242171, exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Pattern for closure 2: exactly one argument. It is bound to z1242919 and must then take
		/// one of six forms, which are tried through label 7.
		/// </summary>
		public Flowable ProveFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return ProveArgumentRest(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1242919, exp));
			// The one-binding frame itself serves as a one-element stream, so flatmap can continue
			// from it with the same exp kept in state.
			result = cframe;
			return result.flatmap(new GenericInternalFunction(this, 7, new 
				object[]{exp, env, globals}));
		}
		
		public Flowable ProveArgumentItem(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return InterleaveArgumentItems(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries six heads in a fixed chain: z1242929 here, then through promises 6, 5, 4, 3 and 2
		/// the heads z1242933, z1242937, z1241963, m242944 and m241970. Whichever head matches, its
		/// arguments are bound as segment m241922, so the body always sees the same variable.
		/// Solutions from all branches are merged with interleave.
		/// </summary>
		public Flowable InterleaveArgumentItems(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame savedFrame = cframe;
			Flowable result = null;
			result = ProveArgumentList(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 6, new object[]
				{exp, savedFrame, env, globals}));
		}
		
		/// <summary>
		/// One-line wrappers give each label in call a fixed target, and each delegates to the
		/// matcher for one head.
		/// </summary>
		public Flowable ProveArgumentCall(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveArgumentExpression(exp, cframe, env, globals);
		}
		
		public Flowable ProveArgumentAlternative(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveArgumentPair(exp, cframe, env, globals);
		}
		
		public Flowable ProveArgumentGroup(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveArgumentChoice(exp, cframe, env, globals);
		}
		
		public Flowable ProveArgumentOption(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveArgumentSequence(exp, cframe, env, globals);
		}
		
		public Flowable ProveArgumentMatch(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			return ProveArgumentSet(exp, cframe, env, globals);
		}
		
		public Flowable ProveArgumentExpression(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m241970)) != null))
			{
				return ProveArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the form's whole argument list, which may be empty, as m241922. The five bind
		/// methods below do the same for the other heads.
		/// </summary>
		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable ProveArgumentPair(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.m242944)) != null))
			{
				return ProveArgumentPairTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentPairTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindArgumentPairSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable ProveArgumentChoice(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1241963)) != null))
			{
				return ProveArgumentChoiceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentChoiceTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindArgumentChoiceSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentChoiceSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable ProveArgumentSequence(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242937)) != null))
			{
				return ProveArgumentSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindArgumentSequenceSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable ProveArgumentSet(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242933)) != null))
			{
				return ProveArgumentSetTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentSetTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindArgumentSetSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentSetSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		public Flowable ProveArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242929)) != null))
			{
				return ProveArgumentListTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveArgumentListTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			return BindArgumentListSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindArgumentListSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m241922, new SegmentAtom(
				exp, Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 2. It applies m242872 to z1242919, then applies m241792 to a new closure
		/// 3 and segment m241922, forcing each call so it runs now. The result is always the empty
		/// list, whatever those calls return.
		/// </summary>
		public Flowable RunArgumentSolutions(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTable2.m242872).apply(env.lookupVariable(SymbolTable2.z1242919).
				crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolTable2.m241792).apply((new RuleClosure(3, env, globals)).crossCons
				(env.lookupVariable(SymbolTable2.m241922).crossCons(Compound.nil)), null, globals).forceAllSolutions
				();
			return Compound.nil;
		}
		
		/// <summary>
		/// Pattern for closure 3: exactly one argument, bound to z1242921.
		/// </summary>
		public Flowable BindOnlyArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242921, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 3: the result of m241884 applied to z1242921, returned without being
		/// forced.
		/// </summary>
		public Flowable ProveArgumentCount(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m241884).apply(env.lookupVariable(SymbolTable2.z1242921
				).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Pattern for closure 1: one argument of the form (z1242913 z1241997 rest...), with at
		/// least one item after the head. Label 0 then binds m242906 to the whole form, while
		/// segment m242910 holds the items after z1241997.
		/// </summary>
		public Flowable ProveSingleLiteral(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return ProveLiteralFlat(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveLiteralFlat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = ProveLiteral(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new 
				object[]{exp, env, globals}));
		}
		
		public Flowable BindLiteral(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242906, exp));
			return cframe;
		}
		
		public Flowable ProveLiteral(Sexp exp, Frame cframe, Environment env, Globals globals
			)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242913)) != null))
			{
				return ProveLiteralTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals
			)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241997, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindLiteralSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindLiteralSegment(Compound exp, Compound iseg, Frame cframe, Environment env
			, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m242910, new SegmentAtom(
				exp, Compound.nil)));
		}

		/// <summary>
		/// Body of closure 1: gets a callable from MUtils.the_sexecuting for z1242905 and the
		/// matched form m242906, and applies it to an empty argument list.
		/// </summary>
		public Flowable ProveEmptyLiteral(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolTable2.z1242905, env.lookupVariable(SymbolTable2.m242906
				)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Pattern for closure 0: exactly one argument, bound to z1242903. The body returns the
		/// empty list whatever it is bound to.
		/// </summary>
		public Flowable BindSingleLiteral(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1242903, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Continuation dispatcher: each GenericInternalFunction (flatmap) and GenericPromise
		/// (interleave) built in this class calls back here with its label and state array. For
		/// flatmap labels, arg is one element of the stream, usually a Frame. Promise labels (28,
		/// 26, 17, 10, 6, 5, 4, 3, 2) read only state. The casts in each case must match the object
		/// array built where the label was created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 32:
				{
					// Labels 32, 8 and 1 serve the all-solutions path in apply. They adjoin the
					// frame to this closure's env, store the result in
					// InternalFunction.addjoinresult and run the body with the globals held in
					// state[0].
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunSolutionsThenNegate(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 31:
				{
					// Guard after ProveExpression, where arg is the candidate frame. The frame is
					// kept when CheckNoSolution gives a single non-FALSE value and dropped on an
					// empty result or FALSE. A result with several values is filtered element by
					// element through label 30.
					Flowable matchresult = null;
					matchresult = CheckNoSolution(((Environment)state[0]).adjoin((Frame)arg), (Globals)
						state[1]);
					bool cond = !(matchresult == KStream.theEmptyStream);
					if (!cond)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						cond = !matchresult.isSingletonStream();
						if (!cond)
						{
							cond = (matchresult == Globals.FALSE);
							if (!cond)
							{
								return arg;
							}
							result = KStream.theEmptyStream;
						}
						else
						{
							return matchresult.flatmap(new GenericInternalFunction(this, 30
								, new object[]{arg}));
						}
					}
					break;
				}
				case 30:
				{
					// Per-element filter: returns the frame saved in state[0] for a non-FALSE
					// element and the empty stream for FALSE. Labels 20, 13 and 9 do the same for
					// the other guards.
					bool cond = !(arg == Globals.FALSE);
					if (!cond)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						result = (Flowable)state[0];
					}
					break;
				}
				case 29:
				{
					result = BindFirstGoal((Compound)state[0], (Frame)arg, (Environment)state[1]
						, (Globals)state[2]);
					break;
				}
				case 28:
				{
					// Resumes the split search one item past the split that just matched, from the
					// frame saved before the prefix binding; labels 26 and 10 do the same for
					// their searches.
					result = InterleaveSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2]
						, (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 27:
				{
					result = ProveSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 26:
				{
					result = InterleaveGoalTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2]
						, (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 25:
				{
					result = ProveRemainingGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 24:
				{
					result = ReduceConditionTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}
				case 23:
				{
					result = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}
				case 22:
				{
					result = BindFirstBranch((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 21:
				{
					// Guard after the (z1243035) item. The frame is kept unless the z1242999 value
					// is empty or FALSE, and values with several elements go through label 20.
					Flowable matchresult = null;
					matchresult = ReadBranchResult(((Environment)state[0]).adjoin((Frame)arg), (Globals)
						state[1]);
					bool cond = !(matchresult == KStream.theEmptyStream);
					if (!cond)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						cond = !matchresult.isSingletonStream();
						if (!cond)
						{
							cond = (matchresult == Globals.FALSE);
							if (!cond)
							{
								return arg;
							}
							result = KStream.theEmptyStream;
						}
						else
						{
							return matchresult.flatmap(new GenericInternalFunction(this, 20
								, new object[]{arg}));
						}
					}
					break;
				}
				case 20:
				{
					bool cond = !(arg == Globals.FALSE);
					if (!cond)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						result = (Flowable)state[0];
					}
					break;
				}
				case 19:
				{
					// Continues the greedy scan of InterleaveRightBranch from state[0], using the
					// frame produced by the last (m242352) match.
					result = InterleaveRightBranch((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment
						)state[2], (Globals)state[3]);
					break;
				}
				case 18:
				{
					result = FinishOptionSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 17:
				{
					result = ProveOptionRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3]);
					break;
				}
				case 16:
				{
					result = BindOptionValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)
						state[2]);
					break;
				}
				case 15:
				{
					result = ProveMatchList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 14:
				{
					result = BindMatchHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 13:
				{
					bool cond = !(arg == Globals.FALSE);
					if (!cond)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						result = (Flowable)state[0];
					}
					break;
				}
				case 12:
				{
					result = ReduceMatchTrue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}
				case 11:
				{
					result = ReduceMatchFalse(arg, (Environment)state[0], (Globals)state[1]);
					break;
				}
				case 10:
				{
					result = InterleaveSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2]
						, (Environment)state[3], (Globals)state[4]);
					break;
				}
				case 9:
				{
					bool cond = !(arg == Globals.FALSE);
					if (!cond)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						result = (Flowable)state[0];
					}
					break;
				}
				case 8:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunArgumentSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 7:
				{
					result = ProveArgumentItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				case 6:
				{
					// Cases 6 to 3 each try one head and chain the next one with a promise, giving
					// the order z1242933, z1242937, z1241963, m242944, m241970 after z1242929.
					// Case 2 comes last and adds no promise.
					result = ProveArgumentMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3]).interleave(new GenericPromise(this, 5, new object
						[]{state[0], state[1], state[2], state[3]}));
					break;
				}
				case 5:
				{
					result = ProveArgumentOption((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3]).interleave(new GenericPromise(this, 4, new object
						[]{state[0], state[1], state[2], state[3]}));
					break;
				}
				case 4:
				{
					result = ProveArgumentGroup((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3]).interleave(new GenericPromise(this, 3, new object
						[]{state[0], state[1], state[2], state[3]}));
					break;
				}
				case 3:
				{
					result = ProveArgumentAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3]).interleave(new GenericPromise(this, 2, new object
						[]{state[0], state[1], state[2], state[3]}));
					break;
				}
				case 2:
				{
					result = ProveArgumentCall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals
						)state[3]);
					break;
				}
				case 1:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ProveEmptyLiteral(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
				case 0:
				{
					result = BindLiteral((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals
						)state[2]);
					break;
				}
				default:
				{
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Selects the pattern and body in apply; apply has cases for 0 to 5, and getcopy carries
		/// the value over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is kept, through the base constructor, and globals is not stored, which is why
		/// getcopy can pass null.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Matches args with the pattern selected by closureid, and on a match runs the body in env
		/// adjoined with the first frame. For ids 4, 2 and 1, an exp equal to z1241809 makes the
		/// body run over every frame instead (labels 32, 8, 1). When the pattern fails, exp decides
		/// the result: z1241809 gives the empty stream, any other SymbolAtom is returned as the
		/// value, and anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable cexp = null;
			switch (closureid)
			{
				case 5:
				{
					cexp = BindSingleArgument(args, env, globals);
					// Ids 5, 3 and 0 ignore exp on a match and use only the head frame.
					bool cond = !(cexp == KStream.theEmptyStream);
					if (cond)
					{
						result = ProveAlternatives(env.adjoin((Frame)cexp.getHead()), globals);
					}
					break;
				}
				case 3:
				{
					cexp = BindOnlyArgument(args, env, globals);
					bool cond = !(cexp == KStream.theEmptyStream);
					if (cond)
					{
						result = ProveArgumentCount(env.adjoin((Frame)cexp.getHead()), globals);
					}
					break;
				}
				case 4:
				{
					cexp = ProveSingleGoal(args, env, globals);
					bool cond = !(cexp == KStream.theEmptyStream);
					if (cond)
					{
						cond = (exp == SymbolTable2.z1241809);
						if (!cond)
						{
							result = RunSolutionsThenNegate(env.adjoin((Frame)cexp.getHead()), globals);
						}
						else
						{
							result = cexp.flatmap(new GenericInternalFunction(this, 32
								, new object[]{globals}));
						}
					}
					break;
				}
				case 2:
				{
					cexp = ProveFirstArgument(args, env, globals);
					bool cond = !(cexp == KStream.theEmptyStream);
					if (cond)
					{
						cond = (exp == SymbolTable2.z1241809);
						if (!cond)
						{
							result = RunArgumentSolutions(env.adjoin((Frame)cexp.getHead()), globals);
						}
						else
						{
							result = cexp.flatmap(new GenericInternalFunction(this, 8
								, new object[]{globals}));
						}
					}
					break;
				}
				case 1:
				{
					cexp = ProveSingleLiteral(args, env, globals);
					bool cond = !(cexp == KStream.theEmptyStream);
					if (cond)
					{
						cond = (exp == SymbolTable2.z1241809);
						if (!cond)
						{
							result = ProveEmptyLiteral(env.adjoin((Frame)cexp.getHead()), globals);
						}
						else
						{
							result = cexp.flatmap(new GenericInternalFunction(this, 1
								, new object[]{globals}));
						}
					}
					break;
				}
				case 0:
				{
					cexp = BindSingleLiteral(args, env, globals);
					bool cond = !(cexp == KStream.theEmptyStream);
					if (cond)
					{
						result = ReturnNilList(env.adjoin((Frame)cexp.getHead()), globals);
					}
					break;
				}
				default:
				{
					cexp = null;
					break;
				}
			}
			// cexp equals the empty stream only when the pattern failed; after a successful match
			// this block does not run.
			bool cond2 = !(cexp == KStream.theEmptyStream);
			if (!cond2)
			{
				bool cond3 = !(exp == SymbolTable2.z1241809);
				if (!cond3)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					bool cond4 = !(exp is SymbolAtom);
					if (!cond4)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds a closure with the same closureid bound to a different environment, so free
		/// variables such as z1242017 resolve there instead.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (new RuleClosure(closureid, env, null));
		}
	}
}
