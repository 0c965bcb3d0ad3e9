/*
 * Rewrites an argument list by finding one wrapped element whose inner list starts with
 * AndOperator or AndAlsoOperator, then rebuilding the list around that element with one of four
 * operators chosen by closureid. A match binds S1 to the elements before the element, Func2 to the
 * keyword sexp, S3 to the keyword's operands and S2 to the elements after it, each added to an
 * immutable frame. Alternatives travel as streams: flatmap chains the steps, and interleave merges
 * the keyword tests and later split points through deferred promises. call runs those deferred
 * steps by integer label, so each label must stay paired with the state array its creator builds.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	[Serializable]
	public class PatternMatchClosure4:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point of the level-1 match, used when closureid is 3. It starts from the empty
		/// PairFrame.nil. Both the segment start and the scan position point at the head of args,
		/// so S1 starts out covering no elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.EvaluateSegmentsLoop(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Tries each position of exp, left to right, as the matched element, with S1 bound to the
		/// elements skipped so far. At the first position whose match stream is not the empty
		/// sentinel, it returns those matches interleaved with a promise under label 22. That
		/// promise restarts this loop one position further on, so later split points are produced
		/// only when needed. Example: for args (a b W c) where only W matches, S1 grows from () to
		/// (a) to (a b), and the frames returned bind S2 to (c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept before S1 is added, so that the resumed search under label 22 starts again from
			// the caller's frame and binds a fresh S1 instead of stacking on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// Each call creates its own SegmentAtom because setEnd below changes it in place.
			// Frames already handed out by an earlier call keep their own bounds. On entry iseg
			// and exp are equal, so the segment starts empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// addBinding returns a new frame that holds this segment object itself. Later setEnd
			// calls therefore widen S1 in cframe without a new binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment)));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The reference comparison only spots the shared empty-stream sentinel that the
				// helpers return on failure. Any other stream counts as a candidate, even one that
				// later turns out to yield no frames.
				if ((System.Object) (matches = this.FlatMapSegmentRest(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
					// This is a local label for call, not the closureid field. call maps 22 back
					// to EvaluateSegmentsLoop with state[0].cdr as the new scan position.
					int closureid = 22;
					// call reads these entries by position: 0 is the matched position, 1 the
					// segment start, 2 the frame before S1, 3 env and 4 globals. Reordering them
					// breaks the resume.
					System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) iseg, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
				}
				// Skip this element. Moving the segment end past it makes it part of S1 for the
				// next attempt, because the binding shares the segment object.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only after the loop ran off the list. exp is nil here, so FlatMapSegmentRest
			// returns the empty sentinel and the level reports no match.
			return this.FlatMapSegmentRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Treats exp.car as the candidate element. For every frame that element yields, label 21
		/// binds S2 to the list after it. A nil list gives the empty sentinel, which ends the split
		/// search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// EvaluateSexpElement unwraps the element and requires its inner list to begin
				// with one of the two keywords.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.EvaluateSexpElement(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 21;
				// Only exp.cdr travels with the step. Label 21 passes it to
				// EvaluateSegmentsWithFrame together with each frame, which arrives as arg.
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 21 with one frame from the element match. exp is the part of the
		/// list after the matched element, so S2 holds the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to a segment running from exp to the end of the list and returns the extended
		/// frame directly as the Flowable result. iseg, env and globals are not read. Example:
		/// after matching W in (a b W c), S2 covers (c); if W is last, S2 covers nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Runs the element through WfeHelper.wfeCheckExpression. A null result fails the element
		/// with the empty sentinel. Any other result is cast to Compound, and its items are matched
		/// as a keyword followed by operands. A non-null result that is not a Compound would make
		/// the cast throw InvalidCastException.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the checked value, so the cast and the following
			// match work on that value and not on the original element.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateCompoundRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the head of the element's inner list against the keywords. For each frame that
		/// passes, label 20 binds S3 to the remaining items. An empty inner list gives the empty
		/// sentinel, so an empty element never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.EvaluateSexpFlatMap(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 20;
				// exp.cdr here is the inner list after the keyword, meaning the operands. Label 20
				// hands it to EvaluateCompoundWithFrame.
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 20 with a frame that already carries Func2. exp is the operand
		/// list of the matched keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindCompoundSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 to a segment from exp to the end of the inner list and returns the frame as the
		/// result. Example: for the inner list (AndOperator x y), S3 covers (x y); for
		/// (AndOperator) alone it covers nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Runs both keyword tests on one sexp. Label 19 then adds a Func2 binding holding that
		/// same sexp to every frame that passed. Func2 therefore holds the keyword as written,
		/// which may be a typed expression wrapping the symbol rather than the bare symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.EvaluateSexpInterleave(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 19;
			// call reads state[0] as the sexp to bind, state[1] as env and state[2] as globals.
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) env, (System.Object) globals};
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
		}
		/// <summary>
		/// Reached through label 19. The sexp is cast to Flowable and bound as Func2, so the
		/// rebuild step can look it up and apply it to S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Runs the AndOperator test now and defers the AndAlsoOperator test to a promise under
		/// label 18. interleave merges the two results, so a sexp passes when it matches either
		/// keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The promise re-runs its test from this frame, as it was on entry.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.TestOtherKeywordMatch(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 18;
			// call reads these entries by position: 0 the sexp, 1 the frame, 2 env, 3 globals.
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
		}
		/// <summary>
		/// Returns the unchanged frame as a success when the sexp equals AndAlsoOperator, or when
		/// it is a typed expression whose inner expression equals it. Otherwise it returns the
		/// empty sentinel. env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAuxKeywordMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// typedExpressionp is tested first, so getExpression is only called on typed
			// expressions.
			if (exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as TestAuxKeywordMatch, but for AndOperator. It is the branch
		/// EvaluateSexpInterleave runs immediately rather than through a promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOtherKeywordMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the level-1 result from the bindings visible in env. Func2 is applied to S3, that
		/// result is consed onto nil and passed to ParenOperator, the Paren result is consed onto
		/// S2, and S1 is crossAppended in front. The whole list then goes to the value bound to
		/// PostDecrementOperator. With S1 (a), Func2 AndOperator, S3 (x y) and S2 (c), the list is
		/// a, Paren of And(x y), c. Every apply here receives null as its exp argument. env must
		/// already contain the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternLevel1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Level-2 copy of EvaluateSegmentsEntry, used when closureid is 2. Its chain uses labels
		/// 12 to 16 and is rebuilt by ApplyPatternLevel3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentsEntryLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.SegmentsLoopLevel2(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Same split-point search as EvaluateSegmentsLoop. The resume promise here carries label
		/// 16, which call routes back to this method. A label from another level would resume the
		/// wrong chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentsLoopLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// A fresh segment per call, for the same reason as in the level-1 loop: setEnd below
			// changes it in place.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment)));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Only the shared empty sentinel counts as failure at this position.
				if ((System.Object) (matches = this.FlatMapRestLevel2(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
					int closureid = 16;
					// call reads these entries by position for label 16: matched position, segment
					// start, frame before S1, env, globals.
					System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) iseg, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
				}
				// The skipped element becomes part of S1 through the shared segment object.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this returns the empty sentinel.
			return this.FlatMapRestLevel2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Level-2 element step. Label 15 sends each frame to EntryWithFrameLevel2, which binds S2
		/// to exp.cdr onward.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// ExpressionLevel2 unwraps the element and checks its inner list for a keyword
				// head.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.ExpressionLevel2(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 15;
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 15. It forwards the tail after the element to the S2 binder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EntryWithFrameLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentLevel2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 from exp to the end of the list and returns the frame. iseg, env and globals
		/// are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Level-2 copy of EvaluateSexpElement. A null check result fails with the empty sentinel;
		/// a non-null one is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.FlatMapCompoundLevel2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the inner list's head against the keywords. Label 14 then binds S3 to the
		/// operands after that head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCompoundLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.FlatMapSexpLevel2(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 14;
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 14. Despite its name it ends in a binding of S3, not of a segment
		/// end, by passing exp as both arguments to BindCompoundLevel2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEndLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindCompoundLevel2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 from exp, the operand list, to the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Runs the level-2 keyword tests. Label 13 then binds Func2 to the tested sexp in every
		/// passing frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSexpLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.InterleaveLevel2(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 13;
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) env, (System.Object) globals};
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
		}
		/// <summary>
		/// Reached through label 13. It binds the keyword sexp, as written, as Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// AndOperator is tested immediately. The AndAlsoOperator test is deferred under label 12
		/// and interleaved with it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.TestOtherKeywordLevel2(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 12;
			// call reads label 12's state as sexp, frame, env, globals.
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
		}
		/// <summary>
		/// Level-2 AndAlsoOperator test. It returns the frame on success and the empty sentinel
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAuxKeywordLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Level-2 AndOperator test, run directly by InterleaveLevel2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOtherKeywordLevel2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rebuild shape as ApplyPatternLevel1, except that the outer operator is the value
		/// bound to PostIncrementOperator. It is used by closureid 2 in apply and by label 17.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternLevel3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Level-3 entry, used when closureid is 1. Its chain uses labels 6 to 10 and is rebuilt by
		/// ApplyPatternLevel4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentsEntryLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.SegmentsLoopLevel3(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Level-3 split search. Its resume promise uses label 10, which call routes back here with
		/// the next position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentsLoopLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// A new segment per call keeps frames from earlier calls unaffected by setEnd.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment)));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Only the shared empty sentinel counts as failure at this position.
				if ((System.Object) (matches = this.FlatMapRestLevel3(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
					int closureid = 10;
					// Label 10 state, read by position: matched position, segment start, frame
					// before S1, env, globals.
					System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) iseg, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
				}
				// Widen S1 past the element that failed to match.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this returns the empty sentinel.
			return this.FlatMapRestLevel3(exp, cframe, env, globals);
		}
		/// <summary>
		/// Level-3 element step. Label 9 binds S2 to the tail after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.ExpressionLevel3(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 9;
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 9. It forwards the tail to BindSegmentLevel3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EntryWithFrameLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentLevel3(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 from exp to the end of the list and returns the frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Level-3 element check. A null result from wfeCheckExpression fails; otherwise the result
		/// is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.FlatMapCompoundLevel3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the inner list's head. Label 8 binds S3 to the operands that follow it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCompoundLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.FlatMapSexpLevel3(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 8;
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 8. It passes exp twice so BindCompoundLevel3 binds S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEndLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindCompoundLevel3(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 from the operand list to the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Runs the level-3 keyword tests. Label 7 binds Func2 to the tested sexp in each passing
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSexpLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.InterleaveLevel3(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 7;
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) env, (System.Object) globals};
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
		}
		/// <summary>
		/// Reached through label 7. It binds Func2 to the keyword sexp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The AndOperator test runs now. The AndAlsoOperator test is deferred under label 6 and
		/// interleaved with it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.TestOtherKeywordLevel3(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 6;
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
		}
		/// <summary>
		/// Level-3 AndAlsoOperator test, also accepting a typed expression around it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAuxKeywordLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Level-3 AndOperator test, run directly by InterleaveLevel3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOtherKeywordLevel3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rebuild shape as ApplyPatternLevel1, but the outer operator is the value bound to
		/// DotOperator. It is used by closureid 1 and by label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternLevel4(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Level-4 entry, used when closureid is 0. Its chain uses labels 0 to 4 and is rebuilt by
		/// ApplyPatternLevel5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentsEntryLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.SegmentsLoopLevel4(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Level-4 split search. Its resume promise uses label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentsLoopLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// A fresh segment, so setEnd here does not alter frames returned by earlier calls.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment)));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Only the shared empty sentinel counts as failure at this position.
				if ((System.Object) (matches = this.FlatMapRestLevel4(exp, cframe, env, globals)) != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
					Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
					int closureid = 4;
					// Label 4 state, read by position: matched position, segment start, frame
					// before S1, env, globals.
					System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) iseg, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
					return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
				}
				// The failed element joins S1 through the shared segment.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this returns the empty sentinel.
			return this.FlatMapRestLevel4(exp, cframe, env, globals);
		}
		/// <summary>
		/// Level-4 element step. Label 3 binds S2 to the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.ExpressionLevel4(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 3;
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 3. It forwards the tail to BindSegmentLevel4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EntryWithFrameLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentLevel4(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Level-4 element check. A null result fails with the empty sentinel; otherwise the result
		/// is cast to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.FlatMapCompoundLevel4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the inner list's head. Label 2 binds S3 to the operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCompoundLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = this.FlatMapSexpLevel4(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
				int closureid = 2;
				System.Object[] state = new System.Object[]{(System.Object) exp.cdr, (System.Object) env, (System.Object) globals};
				return choices.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 2. It leads to the S3 binding in BindCompoundLevel4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEndLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindCompoundLevel4(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S3 from the operand list to the end of the inner list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCompoundLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) as Zenletia.Kablok.Runtime.evaluator.streams.Flowable));
		}
		/// <summary>
		/// Runs the level-4 keyword tests. Label 1 binds Func2 in each passing frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSexpLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.InterleaveLevel4(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 1;
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) env, (System.Object) globals};
			return stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
		}
		/// <summary>
		/// Reached through label 1. It binds Func2 to the keyword sexp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The AndOperator test runs now. The AndAlsoOperator test is deferred under label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
			choices = this.TestOtherKeywordLevel4(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = choices;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
			int closureid = 0;
			System.Object[] state = new System.Object[]{(System.Object) exp, (System.Object) startFrame, (System.Object) env, (System.Object) globals};
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(self, closureid, state));
		}
		/// <summary>
		/// Level-4 AndAlsoOperator test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAuxKeywordLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndAlsoOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Level-4 AndOperator test, run directly by InterleaveLevel4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOtherKeywordLevel4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AndOperator)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rebuild shape as ApplyPatternLevel1, but the outer operator is the value bound to
		/// BitNotOperator. It is used by closureid 0 and by label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternLevel5(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Runs every deferred step built in this class. For flatmap steps, arg is the current
		/// stream element. For promise steps, only state is read. The labels fall into six groups.
		/// 23, 17, 11 and 5 adjoin a frame and rebuild. 22, 16, 10 and 4 resume a split search. 21,
		/// 15, 9 and 3 bind S2. 20, 14, 8 and 2 bind S3. 19, 13, 7 and 1 bind Func2. 18, 12, 6 and
		/// 0 run the AndAlsoOperator test. A label outside 0 to 23 returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 23:
					// env is this closure's own environment. The frame comes from arg.getHead(),
					// and the adjoined environment is stored in the static
					// InternalFunction.addjoinresult before it is passed on.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					// state[0] holds globals, the only entry apply puts in the state for this
					// label.
					result = this.ApplyPatternLevel1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 22:
					// state[0] is the position that just matched, and .cdr moves the search one
					// element on. state[1] and state[2] restore the original segment start and the
					// frame without S1.
					result = this.EvaluateSegmentsLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 21:
					// arg is a frame from the element match. state[0] is the list after that
					// element.
					result = this.EvaluateSegmentsWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 20:
					// arg is a frame that already has Func2. state[0] is the keyword's operand
					// list.
					result = this.EvaluateCompoundWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 19:
					// arg is a frame that passed a keyword test. state[0] is the keyword sexp to
					// bind as Func2.
					result = this.BindSexpFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 18:
					// Promise step: arg is not read, and the frame comes from state[1].
					result = this.TestAuxKeywordMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 17:
					// Level-2 counterpart of label 23. It rebuilds with ApplyPatternLevel3.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.ApplyPatternLevel3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 16:
					// Resumes the level-2 split search one position past state[0].
					result = this.SegmentsLoopLevel2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 15:
					// Level-2 S2 binding for the frame in arg.
					result = this.EntryWithFrameLevel2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 14:
					// Level-2 S3 binding for the frame in arg.
					result = this.BindSegmentEndLevel2((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 13:
					// Level-2 Func2 binding for the frame in arg.
					result = this.BindFrameLevel2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 12:
					// Deferred level-2 AndAlsoOperator test on state[0] with the frame in
					// state[1].
					result = this.TestAuxKeywordLevel2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 11:
					// Level-3 counterpart of label 23. It rebuilds with ApplyPatternLevel4.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.ApplyPatternLevel4(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 10:
					// Resumes the level-3 split search one position past state[0].
					result = this.SegmentsLoopLevel3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 9:
					// Level-3 S2 binding for the frame in arg.
					result = this.EntryWithFrameLevel3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 8:
					// Level-3 S3 binding for the frame in arg.
					result = this.BindSegmentEndLevel3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7:
					// Level-3 Func2 binding for the frame in arg.
					result = this.BindFrameLevel3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 6:
					// Deferred level-3 AndAlsoOperator test.
					result = this.TestAuxKeywordLevel3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 5:
					// Level-4 counterpart of label 23. It rebuilds with ApplyPatternLevel5.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = this.ApplyPatternLevel5(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 4:
					// Resumes the level-4 split search one position past state[0].
					result = this.SegmentsLoopLevel4(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				case 3:
					// Level-4 S2 binding for the frame in arg.
					result = this.EntryWithFrameLevel4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2:
					// Level-4 S3 binding for the frame in arg.
					result = this.BindSegmentEndLevel4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					// Level-4 Func2 binding for the frame in arg.
					result = this.BindFrameLevel4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					// Deferred level-4 AndAlsoOperator test.
					result = this.TestAuxKeywordLevel4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the level that apply runs: 3, 2, 1 or 0. Any other value makes apply return
		/// null, because no case runs and the null frame is not the empty sentinel. Methods in this
		/// class declare local variables with the same name, and these shadow this field.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base ClosureAtom. globals is accepted but not stored.
		/// </summary>
		public PatternMatchClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args against this closure's level and returns the rebuilt form. When exp is not
		/// CallXOperator, only the first match frame is used. When it is CallXOperator, every match
		/// frame is rebuilt through flatmap with the level's adjoin label. If nothing matches,
		/// CallXOperator gives the empty sentinel, a SymbolAtom exp is returned unchanged, and any
		/// other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable actions = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// This switches on the field, not on the local closureid variables declared inside the
			// case blocks.
			switch (this.closureid)
			{
				case 3: 
					{
						// env is the environment this closure was built with, passed to the base
						// class by the constructor.
						frame = this.EvaluateSegmentsEntry(args, env, globals);
						// Reference check against the shared empty sentinel returned when no split
						// point matches.
						if ((System.Object) frame != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if ((System.Object) exp != (System.Object) Symbols.CallXOperator)
							{
								// getHead takes only the first frame. adjoin makes its S1, Func2,
								// S3 and S2 bindings visible to the lookups in ApplyPatternLevel1.
								actions = this.ApplyPatternLevel1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = frame;
								Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
								// Label 23 makes call adjoin each frame in turn and run
								// ApplyPatternLevel1. Only globals needs to travel in the state.
								int closureid = 23;
								System.Object[] state = new System.Object[]{(System.Object) globals};
								actions = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
							}
						}
						break;
					}
				case 2: 
					{
						// Level 2: the same steps, with the rebuild in ApplyPatternLevel3 and
						// adjoin label 17.
						frame = this.SegmentsEntryLevel2(args, env, globals);
						if ((System.Object) frame != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if ((System.Object) exp != (System.Object) Symbols.CallXOperator)
							{
								actions = this.ApplyPatternLevel3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = frame;
								Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
								int closureid = 17;
								System.Object[] state = new System.Object[]{(System.Object) globals};
								actions = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
							}
						}
						break;
					}
				case 1: 
					{
						// Level 3: the same steps, with the rebuild in ApplyPatternLevel4 and
						// adjoin label 11.
						frame = this.SegmentsEntryLevel3(args, env, globals);
						if ((System.Object) frame != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if ((System.Object) exp != (System.Object) Symbols.CallXOperator)
							{
								actions = this.ApplyPatternLevel4(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = frame;
								Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
								int closureid = 11;
								System.Object[] state = new System.Object[]{(System.Object) globals};
								actions = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
							}
						}
						break;
					}
				case 0: 
					{
						// Level 4: the same steps, with the rebuild in ApplyPatternLevel5 and
						// adjoin label 5.
						frame = this.SegmentsEntryLevel4(args, env, globals);
						if ((System.Object) frame != (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						{
							if ((System.Object) exp != (System.Object) Symbols.CallXOperator)
							{
								actions = this.ApplyPatternLevel5(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
							}
							else
							{
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = frame;
								Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom self = this;
								int closureid = 5;
								System.Object[] state = new System.Object[]{(System.Object) globals};
								actions = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, closureid, state));
							}
						}
						break;
					}
			}
			// No-match handling shared by all four levels. It runs only when the level's search
			// returned the empty sentinel.
			if ((System.Object) frame == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) Symbols.CallXOperator)
				{
					// Under CallXOperator a failed match is simply an empty result, not an error.
					actions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// A symbol exp is returned as the result unchanged.
						actions = exp;
					}
					else
					{
						// Any other exp with no match is reported through
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return actions;
		}
		/// <summary>
		/// Creates a closure of the same level bound to the given environment. globals is passed as
		/// null, which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternMatchClosure4(closureid, env, null);
		}
	}
}
