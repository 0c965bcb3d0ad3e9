/*
 * Rewrites loop statements and their exit statements, using variables shared through the
 * environment to track which loop each exit belongs to. Closure id 1 matches a list headed by For,
 * ForEach, Do or SelectCase and puts a (keyword, counter) pair on BreakStack. While that pair is
 * on the stack it rewrites the body through FixBreaks, then stores the result in BreakHash under
 * the counter and takes the pair off. Closure id 0 matches a lone ExitFor or ExitDo and checks it
 * against the top of BreakStack, rewriting it into a Goto to a shared exit label when the top does
 * not fit. Matching returns streams of frames built with flatmap and interleave, and deferred
 * steps come back through numbered labels in the call methods.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// A rule closure whose behaviour is chosen by closureid. Matches it cannot finish at once are
	/// queued with this object and a label number, and the runtime later hands them back to call.
	/// </summary>
	[System.Serializable]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 1 handles loop statements, 0 handles exit statements.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored. Only the environment, passed to the base, and the
		/// rule id are kept.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The shared empty list, typed as a Flowable so it can end argument lists built with
		/// crossCons and crossAppend.
		/// </summary>
		private static Flowable Nil
		{
			get { return (Flowable)Compound.nil; }
		}

		/// <summary>
		/// Compares by reference, so only the shared Compound.nil instance counts as the empty
		/// list.
		/// </summary>
		private static bool IsNil(Compound list)
		{
			return ReferenceEquals(list, Compound.nil);
		}

		/// <summary>
		/// True for a list of exactly one element. For (a) the cdr is nil; for () or (a b) it is
		/// false.
		/// </summary>
		private static bool IsSingle(Compound list)
		{
			return !IsNil(list) && IsNil(list.cdr);
		}

		/// <summary>
		/// Reference test against the shared empty stream. A frame returned on its own is a stream
		/// with one element, so it is never empty.
		/// </summary>
		private static bool IsEmpty(Flowable stream)
		{
			return ReferenceEquals(stream, KStream.theEmptyStream);
		}

		/// <summary>
		/// Accepts the keyword itself or a typed expression that wraps it. Because of this, a typed
		/// For still matches For.
		/// </summary>
		private static bool IsKeyword(Sexp exp, Sexp keyword)
		{
			return exp.equalp(keyword) || exp.typedExpressionp() && exp.getExpression().equalp(keyword);
		}

		/// <summary>
		/// Succeeds only when the argument list holds exactly one expression. That expression is
		/// matched with a SegmentMatcher, and the runtime's SchMatcherInternalFunction, keyed on
		/// SchSymbol, runs over every resulting frame.
		/// </summary>
		public Flowable MatchHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return new MatchSchArgs()
				.apply(new SchMatcherFuncList(new SegmentMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals)
				.flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolRegistry.SchSymbol, new SchMatcherFuncList(new SegmentMatcher(env), (SchMatcherFuncList)null), exp.car, env));
		}

		/// <summary>
		/// Bindings needed from the frame: StatName (the loop keyword) and S (the body segment).
		/// Each step is forced before the next, because each later step reads variables the earlier
		/// one wrote.
		/// </summary>
		public Flowable ExpandSequence(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.CurrentCounterSymbol, env.lookupVariable(SymbolRegistry.BreakCounterSymbol))).forceAllSolutions();
			// Counter values are handed out in order: if BreakCounter is 3, CurrentCounter becomes
			// 3 and BreakCounter becomes 4.
			env.setVariable(SymbolRegistry.BreakCounterSymbol,
				env.lookupVariable(SymbolRegistry.PlusSymbol).apply(
					env.lookupVariable(SymbolRegistry.BreakCounterSymbol).crossCons(((Sexp)WellKnownAtoms.One).crossCons(Nil)),
					(Flowable)null, globals)).forceAllSolutions();
			// Builds a new segment whose first element is the pair (StatName, CurrentCounter),
			// followed by the current BreakStack spliced in. The pair is on top while the body
			// below is processed, so exits nested inside it see this loop.
			env.setVariable(SymbolRegistry.BreakStackSymbol,
				env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
					env.lookupVariable(SymbolRegistry.EpairSymbol).apply(
						env.lookupVariable(SymbolRegistry.StatNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.CurrentCounterSymbol).crossCons(Nil)),
						(Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolRegistry.BreakStackSymbol).crossAppend(Nil)),
					(Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.FixedStatSymbol,
				env.lookupVariable(SymbolRegistry.StatNameSymbol).apply(
					env.lookupVariable(SymbolRegistry.FixBreaksSymbol).apply(
						env.lookupVariable(SymbolRegistry.SSymbol).crossCons(Nil),
						(Flowable)null, globals)
					.crossAppend(Nil),
					(Flowable)null, globals))).forceAllSolutions();
			// Stores the rewritten loop in BreakHash under its own counter, so a later lookup by
			// counter finds it.
			env.lookupVariable(SymbolRegistry.PutHashSymbol).apply(
				env.lookupVariable(SymbolRegistry.CurrentCounterSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.BreakHashSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.FixedStatSymbol).crossCons(Nil))),
				(Flowable)null, globals).forceAllSolutions();
			// Drops the pair pushed above once the body has been handled, which restores the stack
			// seen by sibling statements.
			env.setVariable(SymbolRegistry.BreakStackSymbol,
				env.lookupVariable(SymbolRegistry.SegmentRestSymbol).apply(
					env.lookupVariable(SymbolRegistry.BreakStackSymbol).crossCons(Nil),
					(Flowable)null, globals)).forceAllSolutions();
			// The value returned is not the loop itself but the reference built from its counter.
			return FixCurrentBreak(env, globals);
		}

		/// <summary>
		/// Applies FixBreak to the current counter, wraps the result as a Sch form inside Caret,
		/// and passes that through FixBreaks. Both expansions share this common result.
		/// </summary>
		private Flowable FixCurrentBreak(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.FixBreaksSymbol).apply(
				env.lookupVariable(SymbolRegistry.CaretSymbol).apply(
					env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.FixBreakSymbol).apply(
							env.lookupVariable(SymbolRegistry.CurrentCounterSymbol).crossCons(Nil),
							(Flowable)null, globals)
						.crossCons(Nil)),
					(Flowable)null, globals)
				.crossCons(Nil),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Same shape as MatchHead, but uses an ElementMatcher, so only a single ExitFor or ExitDo
		/// is accepted.
		/// </summary>
		public Flowable MatchTail(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return new MatchSchArgs()
				.apply(new SchMatcherFuncList(new ElementMatcher(env), (SchMatcherFuncList)null), exp.car, frame, env, globals)
				.flatmap((InternalFunction)new SchMatcherInternalFunction(SymbolRegistry.SchSymbol, new SchMatcherFuncList(new ElementMatcher(env), (SchMatcherFuncList)null), exp.car, env));
		}

		/// <summary>
		/// FixedStat is computed first, while BreakCounter still holds its old value. Only after
		/// that does the exit get its own counter, which is then stored in BreakHash.
		/// </summary>
		public Flowable ExpandTail(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.FixedStatSymbol, ExpandFrames(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.CurrentCounterSymbol, env.lookupVariable(SymbolRegistry.BreakCounterSymbol))).forceAllSolutions();
			env.setVariable(SymbolRegistry.BreakCounterSymbol,
				env.lookupVariable(SymbolRegistry.PlusSymbol).apply(
					env.lookupVariable(SymbolRegistry.BreakCounterSymbol).crossCons(((Sexp)WellKnownAtoms.One).crossCons(Nil)),
					(Flowable)null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolRegistry.PutHashSymbol).apply(
				env.lookupVariable(SymbolRegistry.CurrentCounterSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.BreakHashSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.FixedStatSymbol).crossCons(Nil))),
				(Flowable)null, globals).forceAllSolutions();
			return FixCurrentBreak(env, globals);
		}

		/// <summary>
		/// Pairs the exit keyword with the top of BreakStack, for example (ExitDo . (Do 2)), and
		/// checks whether that top belongs to a loop of the matching kind.
		/// </summary>
		public Flowable ExpandFrames(Environment env, Globals globals)
		{
			Sexp statement = env.lookupVariable(SymbolRegistry.EpairSymbol).apply(
				env.lookupVariable(SymbolRegistry.StatNameSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.SegmentFirstSymbol).apply(
						env.lookupVariable(SymbolRegistry.BreakStackSymbol).crossCons(Nil),
						(Flowable)null, globals)
					.crossCons(Nil)),
				(Flowable)null, globals).getHead();
			Frame frame = PairFrame.nil;
			// The ExitDo form is tried first. The ExitFor form is tried only when the ExitDo form
			// yields no frame.
			Flowable frames = ParseRestClause(statement, frame, env, globals);
			if (IsEmpty(frames))
			{
				frames = ParseHeadClause(statement, frame, env, globals);
			}
			// If the top entry fits, the result is StatName applied to no arguments. The exit is
			// kept as it is.
			if (!IsEmpty(frames))
			{
				env = env.adjoin((Frame)(object)frames.getHead());
				return env.lookupVariable(SymbolRegistry.StatNameSymbol).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			// The top of the stack is not a matching loop, so the exit is turned into a jump by
			// ExpandBody.
			frames = PairFrame.nil;
			env = env.adjoin((Frame)(object)frames.getHead());
			return ExpandBody(env, globals);
		}

		/// <summary>
		/// GetNextLoop uses the exit keyword and the whole stack to pick a target, and
		/// BreakLabelHash maps that target to its exit label.
		/// </summary>
		public Flowable ExpandBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolRegistry.NextLoopSymbol,
				env.lookupVariable(SymbolRegistry.GetNextLoopSymbol).apply(
					env.lookupVariable(SymbolRegistry.StatNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.BreakStackSymbol).crossCons(Nil)),
					(Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.LabelNameSymbol,
				env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(
					env.lookupVariable(SymbolRegistry.NextLoopSymbol).crossCons(env.lookupVariable(SymbolRegistry.BreakLabelHashSymbol).crossCons(Nil)),
					(Flowable)null, globals))).forceAllSolutions();
			// NullQuery returns FALSE when a label is already stored. In that case the step is
			// skipped, so several exits from the same loop reuse one label.
			Sexp labelMissing = env.lookupVariable(SymbolRegistry.NullQuerySymbol).apply(
				env.lookupVariable(SymbolRegistry.LabelNameSymbol).crossCons(Nil),
				(Flowable)null, globals).getHead();
			(ReferenceEquals(labelMissing, Globals.FALSE) ? Globals.TRUE : ExpandRest(env, globals)).forceAllSolutions();
			// The exit becomes a Goto to the found or newly made label.
			return env.lookupVariable(SymbolRegistry.GotoSymbol).apply(
				env.lookupVariable(SymbolRegistry.LabelNameSymbol).crossCons(Nil),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Makes a fresh label name from the exit keyword and records it for NextLoop. The next
		/// exit that targets the same loop finds it in BreakLabelHash.
		/// </summary>
		public Flowable ExpandRest(Environment env, Globals globals)
		{
			env.setVariable(SymbolRegistry.LabelNameSymbol,
				env.lookupVariable(SymbolRegistry.MakeExitLabelNameSymbol).apply(
					env.lookupVariable(SymbolRegistry.StatNameSymbol).crossCons(Nil),
					(Flowable)null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.PutHashSymbol).apply(
				env.lookupVariable(SymbolRegistry.NextLoopSymbol).crossCons(
					env.lookupVariable(SymbolRegistry.BreakLabelHashSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.LabelNameSymbol).crossCons(Nil))),
				(Flowable)null, globals);
		}

		/// <summary>
		/// Matches an Epair whose first part is ExitFor. The second part must be exactly one more
		/// Epair, which ParseBody checks.
		/// </summary>
		public Flowable ParseHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.EpairSymbol);
			if (ReferenceEquals(exp, null))
			{
				return KStream.theEmptyStream;
			}
			return ParseClauseBody(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Expects the list (ExitFor X). Any other first element, or any count other than one after
		/// it, yields the empty stream.
		/// </summary>
		public Flowable ParseClauseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp) || !IsKeyword(exp.car, (Sexp)SymbolRegistry.ExitForSymbol))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseBody(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// X must itself be an Epair. Its parts after the functor are checked by ParseBodyRest.
		/// </summary>
		public Flowable ParseBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.EpairSymbol);
			if (ReferenceEquals(exp, null))
			{
				return KStream.theEmptyStream;
			}
			return ParseBodyRest(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// The first part must be For or ForEach. Each frame that matches is passed, through label
		/// 1, to ReturnFrame together with the remaining parts.
		/// </summary>
		public Flowable ParseBodyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseExpression(exp.car, cframe, env, globals);
			object[] state = new object[] { exp.cdr, env, globals };
			return frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
		}

		/// <summary>
		/// Accepts only when exactly one part follows the keyword, as in (For 5). The frame is
		/// returned unchanged, so no bindings are added.
		/// </summary>
		public Flowable ReturnFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsSingle(exp))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The For check runs now. The ForEach check waits in a promise under label 0 and is
		/// interleaved with it, so either keyword gives the frame.
		/// </summary>
		public Flowable ParseExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames = MatchDefineFrame(exp, cframe, env, globals);
			object[] state = new object[] { exp, cframe, env, globals };
			return frames.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, state));
		}

		/// <summary>
		/// ForEach branch of ParseExpression, reached through call label 0.
		/// </summary>
		public Flowable MatchKeywordFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsKeyword(exp, (Sexp)SymbolRegistry.ForEachSymbol))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// For branch of ParseExpression, checked first.
		/// </summary>
		public Flowable MatchDefineFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsKeyword(exp, (Sexp)SymbolRegistry.ForSymbol))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// ExitDo counterpart of ParseHeadClause: it matches an Epair of ExitDo and one Epair whose
		/// head is Do.
		/// </summary>
		public Flowable ParseRestClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.EpairSymbol);
			if (ReferenceEquals(exp, null))
			{
				return KStream.theEmptyStream;
			}
			return ParseRestExpression(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Requires ExitDo followed by exactly one item.
		/// </summary>
		public Flowable ParseRestExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp) || !IsKeyword(exp.car, (Sexp)SymbolRegistry.ExitDoSymbol))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseRestElement(exp.car, cframe, env, globals);
		}

		public Flowable ParseRestElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.EpairSymbol);
			if (ReferenceEquals(exp, null))
			{
				return KStream.theEmptyStream;
			}
			return MatchPairKeyword(((Compound)(object)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// The inner pair must have exactly two parts, Do and one more value such as its counter.
		/// Three parts, or a non-Do head, fail.
		/// </summary>
		public Flowable MatchPairKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2 || !IsKeyword(exp.car, (Sexp)SymbolRegistry.DoSymbol))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Continuations queued by this closure, selected by the label used when they were created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					// Labels 3 and 2 come from apply's lazy path: each frame's head is joined to
					// this closure's environment before the matching expansion runs.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ExpandSequence(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ExpandTail(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					result = ReturnFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = MatchKeywordFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// The exp argument is compared by reference to CallXOperatorSymbol. With it, every
		/// matching frame is expanded lazily and a failed match gives the empty stream. Without it,
		/// only the first frame is expanded.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			// For an id other than 0 or 1 no case runs, and frames stays null.
			switch (closureid)
			{
				case 1:
					frames = MatchHead(args, env, globals);
					if (!IsEmpty(frames))
					{
						// The eager path joins only the first frame's bindings to the environment
						// and expands at once.
						if (!ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
						{
							result = ExpandSequence(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { globals }));
						}
					}
					break;
				case 0:
					frames = MatchTail(args, env, globals);
					if (!IsEmpty(frames))
					{
						if (!ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
						{
							result = ExpandTail(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else
						{
							result = frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { globals }));
						}
					}
					break;
			}
			// A failed match without the CallX flag returns exp if it is a symbol and throws
			// OutOfTheLanguageException for anything else.
			if (IsEmpty(frames))
			{
				if (ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but takes the new environment. Null for globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}

		/// <summary>
		/// Matches a list whose head is a loop keyword. It binds StatName to that head and S to a
		/// segment of the remaining items; for (For a b), StatName is For and S holds (a b).
		/// </summary>
		[System.Serializable]
		public class SegmentMatcher : SchMatcherFunc
		{
			private Environment env = null;

			public SegmentMatcher(Environment e)
			{
				env = e;
			}

			/// <summary>
			/// wfeCheckExpression gives null for input it rejects. Anything else is taken to be a
			/// list.
			/// </summary>
			public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeCheckExpression(exp);
				if (ReferenceEquals(exp, null))
				{
					return KStream.theEmptyStream;
				}
				return MatchSegmentList((Compound)(object)exp, cframe, env, globals);
			}

			/// <summary>
			/// An empty list fails. Once the head has matched, label 4 binds the tail held in state
			/// to S for each frame.
			/// </summary>
			public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsNil(exp))
				{
					return KStream.theEmptyStream;
				}
				Flowable frames = MatchSegmentHead(exp.car, cframe, env, globals);
				object[] state = new object[] { exp.cdr, env, globals };
				// state carries exp.cdr, so the segment holds every element after the keyword. It
				// may be empty, as with (Do).
				return frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, state));
			}

			public Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// The iseg, env and globals parameters are not used; the whole remaining list becomes
			/// the segment.
			/// </summary>
			public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(SymbolRegistry.SSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
			}

			/// <summary>
			/// Each frame from the keyword tests goes on to label 3, where the matched head is
			/// bound as StatName.
			/// </summary>
			public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable frames = MatchSegmentTail(exp, cframe, env, globals);
				object[] state = new object[] { exp, env, globals };
				return frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, state));
			}

			public Flowable BindSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(SymbolRegistry.StatNameSymbol, (Flowable)exp));
			}

			public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable frames = MatchSegmentKeywordD(exp, cframe, env, globals);
				object[] state = new object[] { exp, cframe, env, globals };
				// The keywords are tried in a chain: For here, then ForEach (label 2), Do (label
				// 1) and SelectCase (label 0), each later test deferred and interleaved.
				return frames.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 2, state));
			}

			public Flowable MatchSegmentKeywordA(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsKeyword(exp, (Sexp)SymbolRegistry.SelectCaseSymbol))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchSegmentKeywordB(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsKeyword(exp, (Sexp)SymbolRegistry.DoSymbol))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchSegmentKeywordC(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsKeyword(exp, (Sexp)SymbolRegistry.ForEachSymbol))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// First link in the keyword chain, checked directly.
			/// </summary>
			public Flowable MatchSegmentKeywordD(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsKeyword(exp, (Sexp)SymbolRegistry.ForSymbol))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Labels 2, 1 and 0 walk down the keyword chain. Each passes the same exp, frame, env
			/// and globals to the next promise.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				Flowable frames;
				switch (label)
				{
					case 4:
						result = MatchSegmentEntry((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						result = BindSingle((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 2:
						frames = MatchSegmentKeywordC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						// The state values are copied into a new array for the next promise
						// instead of reusing the old one.
						result = frames.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 1, new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 1:
						frames = MatchSegmentKeywordB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						result = frames.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] { state[0], state[1], state[2], state[3] }));
						break;
					case 0:
						result = MatchSegmentKeywordA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
				}
				return result;
			}

			/// <summary>
			/// Entry point called by the matching framework.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSegment(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Matches a list of exactly one ExitFor or ExitDo and binds StatName to it, so (ExitDo)
		/// gives StatName = ExitDo.
		/// </summary>
		[System.Serializable]
		public class ElementMatcher : SchMatcherFunc
		{
			private Environment env = null;

			public ElementMatcher(Environment e)
			{
				env = e;
			}

			public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeCheckExpression(exp);
				if (ReferenceEquals(exp, null))
				{
					return KStream.theEmptyStream;
				}
				return MatchElementList((Compound)(object)exp, cframe, env, globals);
			}

			/// <summary>
			/// Only a list of exactly one element is accepted; (ExitFor x) fails.
			/// </summary>
			public Flowable MatchElementList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsSingle(exp))
				{
					return MatchElementHead(exp.car, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchElementHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable frames = MatchElementTail(exp, cframe, env, globals);
				object[] state = new object[] { exp, env, globals };
				return frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
			}

			public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return cframe.addBinding(new Binding(SymbolRegistry.StatNameSymbol, (Flowable)exp));
			}

			/// <summary>
			/// ExitFor is tested first, and ExitDo is deferred under label 0 and interleaved with
			/// it.
			/// </summary>
			public Flowable MatchElementTail(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable frames = MatchElementKeywordB(exp, cframe, env, globals);
				object[] state = new object[] { exp, cframe, env, globals };
				return frames.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, state));
			}

			public Flowable MatchElementKeywordA(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsKeyword(exp, (Sexp)SymbolRegistry.ExitDoSymbol))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			public Flowable MatchElementKeywordB(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (IsKeyword(exp, (Sexp)SymbolRegistry.ExitForSymbol))
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}

			/// <summary>
			/// Label 1 binds the matched keyword and label 0 runs the deferred ExitDo test.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
					case 1:
						result = BindElement((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 0:
						result = MatchElementKeywordA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
				}
				return result;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchElement(exp, cframe, env, globals);
			}
		}
	}
}
