/*
 * Rewrites list expressions by pattern matching on the Kablok runtime and then building new forms
 * from the bound variables. apply picks one of four entry matchers by closureid. Each matcher
 * returns a lazy stream of binding frames, and apply builds the result either from the first frame
 * or, when exp is QuerySymbols.m207856, from every frame through flatmap. Each matcher is a chain
 * of small methods: they check a functor head, bind segment or single variables into a Frame, and
 * pass the rest of the list to the next step. Backtracking over segment lengths is deferred
 * through GenericPromise and GenericInternalFunction objects, whose integer labels call dispatches
 * back to the resuming method. The nested SingleMatcher and SequenceMatcher plug into MatchSchArgs
 * for closureid 2, and the closureid 0 output embeds a fresh closureid 1 instance.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq
{
	#region User Defined Class

	/// <summary>
	/// Each instance is one of four rewriting rules, chosen by closureid and bound to the
	/// environment given to the constructor; the matching steps are instance methods so the
	/// continuation objects can call back into this instance through call.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : ClosureAtom
	{

		/// <summary>
		/// Entry matcher for closureid 3, starting from an empty frame; an argument list of any
		/// length other than one yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The negated test is true only when exp is non-nil and its cdr is nil, that is a
			// one-element list; the same idiom recurs throughout this class.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchFunctorBody(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// wfeFunctorCheckExpression returns the compound when the element is a functor expression
		/// headed by z1208531 and null otherwise; only its arguments (cdr) are matched further.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1208531)) != null)
			{

				return MatchSegmentList(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			// The segment starts and ends at the first argument, so the m207796 segment is
			// initially empty.
			return MatchSegmentRest(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Binds m207796 to a segment from iseg up to the current position and tries the remainder
		/// there. The first position that matches returns its frames interleaved with a promise
		/// (label 14) that resumes one position later, so longer segments come lazily. Example:
		/// arguments (a b c) fail at (a b c) and (b c) because MatchFirstItem needs one element,
		/// then succeed at (c) with m207796 covering (a b).
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The promise keeps the frame from before the segment binding, so the resumed search
			// binds m207796 afresh instead of stacking a second binding.
			Frame ocframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// cframe gains this binding once; each later segment length is expressed only through
			// setEnd on the same seg object inside the loop.
			cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchFirstItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					// state holds the current position (resumed at its cdr), the segment start and
					// the pre-binding frame, in the order call reads them.
					return result.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, ocframe, env, globals }));

				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// With exp at nil the segment spans every argument, and MatchFirstItem rejects the
			// empty remainder, so this call yields the empty stream.
			return MatchFirstItem(exp, cframe, env, globals);

		}

		/// <summary>
		/// Requires exactly one element after the m207796 segment and passes it to the z1207819
		/// functor check.
		/// </summary>
		public Flowable MatchFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchFunctorTail(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// A z1207819 functor has its arguments matched by a second segment search.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207819)) != null)
			{

				return MatchTailList(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchTailList(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return MatchSegmentTail(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Same segment search as MatchSegmentRest, binding z1207821 and resuming through label 13;
		/// here the matched item may be followed by further elements.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.z1207821, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchEachItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					return result.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, ocframe, env, globals }));

				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchEachItem(exp, cframe, env, globals);

		}

		/// <summary>
		/// Matches the first remaining element as an m207794 item, binding z1208587, and for each
		/// resulting frame continues with the rest of the list through label 12 into
		/// MatchSequenceList; an empty remainder fails.
		/// </summary>
		public Flowable MatchEachItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{

				return MatchHeadCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchSequenceList(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return MatchSequenceRest(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Third segment search, binding m207862 and resuming through label 11, to locate an item
		/// that repeats the value bound to z1208587.
		/// </summary>
		public Flowable MatchSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.m207862, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchSequenceItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					return result.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, ocframe, env, globals }));

				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchSequenceItem(exp, cframe, env, globals);

		}

		/// <summary>
		/// The element must be a z1207771 item whose single argument equals the z1208587 value; the
		/// rest continues through label 10 into MatchPairList.
		/// </summary>
		public Flowable MatchSequenceItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{

				return MatchAtomCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return MatchPairRest(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Fourth segment search, binding m207860 and resuming through label 9, to locate the
		/// z1207759 item.
		/// </summary>
		public Flowable MatchPairRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.m207860, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchPairItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					return result.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, ocframe, env, globals }));

				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchPairItem(exp, cframe, env, globals);

		}

		/// <summary>
		/// Matches a z1207759 item, binding its single argument to z1208589, then continues the
		/// rest through label 8 into MatchCountedList.
		/// </summary>
		public Flowable MatchPairItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{

				return MatchLiteralCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchCountedList(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return MatchCountedGroup(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Binds m208590 to the longest run of leading elements that pass MatchTypedItem, then
		/// matches the first element after that run with MatchOptionalItems. No promise is created,
		/// so shorter runs are never retried. Example: for (x y z w) where x and y pass the type
		/// test and z fails, m208590 covers (x y) and z is tested as the z1207771 item.
		/// </summary>
		public Flowable MatchCountedGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// iframe threads the frame returned by each type test, while cframe carries the
			// segment binding used in the final step.
			Frame iframe = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.m208590, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchTypedItem(exp.car, iframe, env, globals)) == KStream.theEmptyStream)
				{

					return MatchOptionalItems(exp, cframe, env, globals);

				}
				exp = exp.cdr;
				// MatchTypedItem returns either the empty stream or the frame it was given; a
				// result that is not a singleton stream is continued per frame through label 7,
				// which restarts this method with that frame as cframe.
				if (!result.isSingletonStream())
				{

					return result.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals }));

				}

				// For a singleton stream the head is the frame carried on to the next element.
				iframe = (Frame)result.getHead();
				seg.setEnd(exp);
			}
			return MatchOptionalItems(exp, cframe, env, globals);

		}

		/// <summary>
		/// Only the element itself is tested, against type m207832 with AMHelper.isType; on success
		/// the frame passes through unchanged.
		/// </summary>
		public Flowable MatchTypedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if (!AMHelper.isType(QuerySymbols.m207832, exp, env, globals))
			{

				return KStream.theEmptyStream;

			}
			return cframe;

		}

		/// <summary>
		/// At least one element must follow the typed run; it must be a z1207771 item equal to
		/// z1208589, and everything after it goes through label 6 to MatchRestList.
		/// </summary>
		public Flowable MatchOptionalItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{

				return MatchCallItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchRestList(Compound exp, Frame cframe, Environment env, Globals globals)
		{


			return BindRestSegment(exp, exp, cframe, env, globals);

		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{


			// Binds z1208591 to a segment from exp to the end of the list, so this step succeeds
			// even on an empty remainder.
			return cframe = cframe.addBinding(new Binding(QuerySymbols.z1208591, new SegmentAtom(exp, Compound.nil)));

		}

		public Flowable MatchCallItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207771)) != null)
			{

				return MatchAtomEquals(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Succeeds only for exactly one argument that is equalp to the value bound to z1208589,
		/// which BindSingleAtom must already have added in the same match.
		/// </summary>
		public Flowable MatchAtomEquals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(QuerySymbols.z1208589).firstValue().equalp(exp.car)))
			{

				return cframe;

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchLiteralCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207759)) != null)
			{

				return BindSingleAtom(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// The z1208589 value is compared later by MatchAtomEquals and reused by
		/// BuildRuleExpression.
		/// </summary>
		public Flowable BindSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.z1208589, exp.car));
				return cframe;

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchAtomCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207771)) != null)
			{

				return MatchAtomEqualsTail(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Compares against z1208587, which BindHeadAtom set from the m207794 item earlier in the
		/// same match.
		/// </summary>
		public Flowable MatchAtomEqualsTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(QuerySymbols.z1208587).firstValue().equalp(exp.car)))
			{

				return cframe;

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchHeadCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.m207794)) != null)
			{

				return BindHeadAtom(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds z1208587 from the single argument of an m207794 item; any other arity fails.
		/// </summary>
		public Flowable BindHeadAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.z1208587, exp.car));
				return cframe;

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Builds the closureid 3 result: z1208503 applied to a z1208531 form holding the m207796
		/// segment and one z1207819 form. That form rebuilds the matched elements in their original
		/// order: z1207821, m207794 item, m207862, z1207771 item, m207860, new item, m208590,
		/// z1207771 item, z1208591. The new item replaces the z1207759 item with an m207820 form of
		/// z1208095 over Constants.m208588 and the z1208589 value. Segment variables are joined
		/// with crossAppend and single values with crossCons.
		/// </summary>
		public Flowable BuildRuleExpression(Environment env, Globals globals)
		{


			return env.lookupVariable(QuerySymbols.z1208503).apply(env.lookupVariable(QuerySymbols.z1208531).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1207821).crossAppend(env.lookupVariable(QuerySymbols.m207794).apply(env.lookupVariable(QuerySymbols.z1208587).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m207862).crossAppend(env.lookupVariable(QuerySymbols.z1207771).apply(env.lookupVariable(QuerySymbols.z1208587).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m207860).crossAppend(env.lookupVariable(QuerySymbols.m207820).apply(env.lookupVariable(QuerySymbols.z1208095).apply(Constants.m208588.crossCons(env.lookupVariable(QuerySymbols.z1208589).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.m208590).crossAppend(env.lookupVariable(QuerySymbols.z1207771).apply(env.lookupVariable(QuerySymbols.z1208589).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208591).crossAppend(Compound.nil))))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

		}

		/// <summary>
		/// Entry matcher for closureid 2: one argument, a z1208531 functor, an m207796 segment and
		/// then exactly one further element handed to MatchRuleItem.
		/// </summary>
		public Flowable MatchRulesTop(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchRuleHead(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1208531)) != null)
			{

				return MatchRuleBody(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return MatchRuleSegment(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Same lazy segment search as MatchSegmentRest, resuming through promise label 4.
		/// </summary>
		public Flowable MatchRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchRuleItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, ocframe, env, globals }));

				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchRuleItems(exp, cframe, env, globals);

		}

		public Flowable MatchRuleItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchRuleItem(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Runs MatchSchArgs over the element with a SingleMatcher, whose match accepts a z1207771
		/// item and binds its argument to z1207791, and flatmaps through an
		/// SchMatcherInternalFunction keyed by m207870. Each resulting frame then goes through
		/// label 3 to MatchRuleCheck with the same element.
		/// </summary>
		public Flowable MatchRuleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			Flowable result = null;

			result = new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.SingleMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(QuerySymbols.m207870, new SchMatcherFuncList(new RuleClosure.SingleMatcher(env), null), exp, env));

			return result.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));

		}

		/// <summary>
		/// Acts as a guard: it repeats the MatchSchArgs step with a SequenceMatcher keyed by
		/// m208118 and, if anything results, returns the incoming frame unchanged, discarding the
		/// frames the check produced. SequenceMatcher compares against z1207791, so MatchRuleItem
		/// must bind it first.
		/// </summary>
		public Flowable MatchRuleCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if (new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure.SequenceMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(QuerySymbols.m208118, new SchMatcherFuncList(new RuleClosure.SequenceMatcher(env), null), exp, env)) == KStream.theEmptyStream)
			{

				return KStream.theEmptyStream;

			}
			return cframe;

		}

		/// <summary>
		/// Builds the closureid 2 result: z1208503 applied to a z1208531 form holding the m207796
		/// segment and one z1207981 form whose arguments are the m207870 value and an m207820 form
		/// of the z1207791 value.
		/// </summary>
		public Flowable BuildRuleTemplate(Environment env, Globals globals)
		{


			return env.lookupVariable(QuerySymbols.z1208503).apply(env.lookupVariable(QuerySymbols.z1208531).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(env.lookupVariable(QuerySymbols.z1207981).apply(env.lookupVariable(QuerySymbols.m207870).crossCons(env.lookupVariable(QuerySymbols.m207820).apply(env.lookupVariable(QuerySymbols.z1207791).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

		}

		/// <summary>
		/// Entry matcher for closureid 0: one argument, a z1208531 functor, an m207796 segment,
		/// then exactly one z1207819 item whose arguments BindClauseRest binds to z1207821.
		/// </summary>
		public Flowable MatchClauseTop(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchClauseHead(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1208531)) != null)
			{

				return MatchClauseBody(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchClauseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return MatchClauseSegment(exp, exp, cframe, env, globals);

		}

		/// <summary>
		/// Segment search resuming through promise label 1; MatchClauseItems needs a single
		/// remaining element, so m207796 ends up covering every element before the last.
		/// </summary>
		public Flowable MatchClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame ocframe = cframe;
			Flowable result = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.m207796, seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchClauseItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{

					return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, ocframe, env, globals }));

				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			return MatchClauseItems(exp, cframe, env, globals);

		}

		public Flowable MatchClauseItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchClauseItem(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchClauseItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207819)) != null)
			{

				return MatchClauseTail(((Compound)exp).cdr, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchClauseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{



			return BindClauseRest(exp, exp, cframe, env, globals);

		}

		public Flowable BindClauseRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{


			// Binds z1207821 to the whole remaining argument list as one segment; this step never
			// fails.
			return cframe = cframe.addBinding(new Binding(QuerySymbols.z1207821, new SegmentAtom(exp, Compound.nil)));

		}

		/// <summary>
		/// Builds the closureid 0 result in env, which already holds the match bindings. It defines
		/// z1207983 as nil and z1207969 as the z1207821 segment, and replaces z1207969 with
		/// ResolveRuleCase's result. It then passes z1207969 through seven functions in a fixed
		/// order, each taking the previous value as its one argument. Each step is forced with
		/// forceAllSolutions before the next one reads z1207969.
		/// </summary>
		public Flowable RunRuleSetup(Environment env, Globals globals)
		{

			((Sexp)env.defineVariable(QuerySymbols.z1207983, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.z1207821))).forceAllSolutions();

			// ResolveRuleCase reads both z1207969 and z1207983, so the two definitions above must
			// come first.
			env.setVariable(QuerySymbols.z1207969, ResolveRuleCase(env, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.z1207967).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.z1208083).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.z1208155).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.m208262).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.m208446).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.m208362).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(QuerySymbols.z1207969, env.lookupVariable(QuerySymbols.z1208411).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// The result keeps the m207796 segment and adds the final z1207969 value as one
			// element of a z1208531 form.
			return env.lookupVariable(QuerySymbols.z1208531).apply(env.lookupVariable(QuerySymbols.m207796).crossAppend(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil)), null, globals);

		}

		/// <summary>
		/// Takes the first value of z1207785 applied to z1207969 as the section and tries two list
		/// shapes in order: MatchTemplateBodyList, then MatchTemplateBody. Only the first frame of
		/// a successful match is adjoined. If neither shape matches, an OutOfTheLanguageException
		/// carrying Constants.m208300 is thrown.
		/// </summary>
		public Flowable ResolveRuleCase(Environment env, Globals globals)
		{


			Sexp section = env.lookupVariable(QuerySymbols.z1207785).apply(env.lookupVariable(QuerySymbols.z1207969).crossCons(Compound.nil), null, globals).getHead();
			
			
			
			Flowable frames = null;
			Frame cframe = PairFrame.nil;
			// Example: for a list (p q) whose remainder converts to an empty SegmentAtom, m208514
			// is p and z1208513 is q, and the result is a z1207819 form with both values spliced
			// in.
			if ((frames = MatchTemplateBodyList(section, cframe, env, globals)) != KStream.theEmptyStream)
			{


				env = env.adjoin((Frame)frames.getHead());
				return env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.m208514).crossAppend(env.lookupVariable(QuerySymbols.z1208513).crossAppend(Compound.nil)), null, globals);

			}
			else if ((frames = MatchTemplateBody(section, cframe, env, globals)) != KStream.theEmptyStream)
			{


				// Here the list has at least three elements: m208514 and z1208513 hold the first
				// two and z1208517 the rest.
				env = env.adjoin((Frame)frames.getHead());
				
				
				var t0 = env.lookupVariable(QuerySymbols.z1207819);
				var t1 = env.lookupVariable(QuerySymbols.m208514);
				var t2 = env.lookupVariable(QuerySymbols.m207976);
				// t3 wraps the z1208513 value in a z1207819 form; the other t values are looked-up
				// functions used by the expression below.
				var t3 = env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1208513).crossAppend(Compound.nil), null, globals);
				var t4 = env.lookupVariable(QuerySymbols.m207978);
				var t5 = env.lookupVariable(QuerySymbols.z1207979);
				var t6 = env.lookupVariable(QuerySymbols.z1208521);
				var t7 = env.lookupVariable(QuerySymbols.z1208091);
				
				// The one-element list is created once and cached in the static
				// Constants.z1208093, so later calls reuse the same Compound.
				Compound t8 = Constants.z1208093 ?? (Constants.z1208093 = new Compound(Constants.m208092, Compound.nil));
                
                

                // Inside out: t6 combines t7(t8) with Constants.m208522, and t5 pairs that with a
                // z1207819 form of z1208523 over a new closureid 1 RuleClosure and the z1208517
                // value. t4 wraps the t5 form plus an optional m208012 part, and t2 holds t3 and
                // the t4 form. t0 takes the m208514 value spliced before the t2 form. The m208012
                // part appears only when m208530 applied to z1207983 yields Globals.FALSE;
                // otherwise nil is spliced and adds nothing.
                return t0.apply(t1.crossAppend(t2.apply(t3.crossCons(t4.apply(t5.apply(t6.apply(t7.apply(t8, null, globals).crossCons(Constants.m208522.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1208523).apply((new RuleClosure(1, env, globals)).crossCons(env.lookupVariable(QuerySymbols.z1208517).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(((env.lookupVariable(QuerySymbols.m208530).apply(env.lookupVariable(QuerySymbols.z1207983).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(QuerySymbols.m208012).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1207983).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals) : (Compound.nil)).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{

				throw new OutOfTheLanguageException(Constants.m208300);

			}

		}

		/// <summary>
		/// Entry matcher for closureid 1: one argument that must be a ListAtom with at least two
		/// elements; the first is bound to z1207791 and the rest to z1208251.
		/// </summary>
		public Flowable MatchTemplateTop(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{

				return MatchTemplateList(exp.car, cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchTemplateList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{

				return MatchTemplateHead(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);

			}
			return KStream.theEmptyStream;

		}

		public Flowable MatchTemplateHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));
				exp = exp.cdr;

			}
			else
			{


				return KStream.theEmptyStream;

			}

			if (exp != Compound.nil)
			{

				// The remainder is converted with withEndingAtomToKons and bound as a whole; a
				// one-element list fails because nothing remains.
				return BindTemplateRest(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		public Flowable BindTemplateRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(QuerySymbols.z1208251, exp));
			return cframe;

		}

		/// <summary>
		/// Builds the closureid 1 result: z1208239 applied to a z1208117 form and the z1208251
		/// value. The z1208117 form pairs an m208114 form over the cached constant list with the
		/// z1207791 value.
		/// </summary>
		public Flowable BuildTemplateForm(Environment env, Globals globals)
		{


			// The constant list is created once and kept in Constants.z1208299.
			return env.lookupVariable(QuerySymbols.z1208239).apply(env.lookupVariable(QuerySymbols.z1208117).apply(env.lookupVariable(QuerySymbols.m208114).apply(Constants.z1208299 ?? (Constants.z1208299 = new Compound(Constants.z1208111, Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1207791).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1208251).crossCons(Compound.nil)), null, globals);

		}

		public Flowable MatchTemplateBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{

				return MatchTemplateArgs(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds the first element to m208514, the second to z1208513 and the converted rest to
		/// z1208517; fewer than three elements yields the empty stream. Example: (p q r s) binds p,
		/// q and the tail starting at r, while (p q) fails at the third check.
		/// </summary>
		public Flowable MatchTemplateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.m208514, exp.car));
				exp = exp.cdr;

			}
			else
			{


				return KStream.theEmptyStream;

			}

			if (exp != Compound.nil)
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.z1208513, exp.car));
				exp = exp.cdr;

			}
			else
			{


				return KStream.theEmptyStream;

			}

			if (exp != Compound.nil)
			{

				return BindTemplateTail(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		public Flowable BindTemplateTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			cframe = cframe.addBinding(new Binding(QuerySymbols.z1208517, exp));
			return cframe;

		}

		public Flowable MatchTemplateBodyList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
			{

				return MatchTemplateFormArgs(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		/// <summary>
		/// Same first two bindings as MatchTemplateArgs, but the remainder must be non-nil and must
		/// convert to an empty SegmentAtom, which CheckEmptySegment tests.
		/// </summary>
		public Flowable MatchTemplateFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.m208514, exp.car));
				exp = exp.cdr;

			}
			else
			{


				return KStream.theEmptyStream;

			}

			if (exp != Compound.nil)
			{

				cframe = cframe.addBinding(new Binding(QuerySymbols.z1208513, exp.car));
				exp = exp.cdr;

			}
			else
			{


				return KStream.theEmptyStream;

			}

			if (exp != Compound.nil)
			{

				return CheckEmptySegment(exp.withEndingAtomToKons(), cframe, env, globals);
			}
			return KStream.theEmptyStream;

		}

		public Flowable CheckEmptySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// The frame passes only when exp is a SegmentAtom whose isEmpty is true; any other
			// value fails.
			if (!(exp is SegmentAtom && ((SegmentAtom)exp).isEmpty()))
			{

				return KStream.theEmptyStream;

			}
			return cframe;

		}

		/// <summary>
		/// Selects the entry matcher and builder apply uses: 0 MatchClauseTop with RunRuleSetup, 1
		/// MatchTemplateTop with BuildTemplateForm, 2 MatchRulesTop with BuildRuleTemplate, 3
		/// MatchFirstElement with BuildRuleExpression.
		/// </summary>
		new public int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{


			closureid = cid;
		}
		/// <summary>
		/// Resumes deferred work by the label each promise or internal function was given. Labels
		/// 14, 13, 11, 9, 4 and 1 restart a segment search one element later with the frame saved
		/// before the segment binding. Labels 12, 10, 8, 7, 6 and 3 continue matching with the
		/// frame arg from the previous step. Labels 15, 5, 2 and 0 adjoin the first frame of arg to
		/// the closure's env and build a result. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{

			Flowable result = null;
			switch (label)
			{

				case 15:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before being passed on, so it is also visible
					// through that shared field.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildRuleExpression(InternalFunction.addjoinresult, (Globals)state[0]);

					return result;
				case 14:
					result = MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					return result;
				case 13:
					result = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					return result;
				case 12:
					result = MatchSequenceList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

					return result;
				case 11:
					result = MatchSequenceRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					return result;
				case 10:
					result = MatchPairList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

					return result;
				case 9:
					result = MatchPairRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					return result;
				case 8:
					result = MatchCountedList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

					return result;
				case 7:
					result = MatchCountedGroup((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);

					return result;
				case 6:
					result = MatchRestList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

					return result;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildRuleTemplate(InternalFunction.addjoinresult, (Globals)state[0]);

					return result;
				case 4:
					result = MatchRuleSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					return result;
				case 3:
					result = MatchRuleCheck((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);

					return result;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = RunRuleSetup(InternalFunction.addjoinresult, (Globals)state[0]);

					return result;
				case 1:
					result = MatchClauseSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);

					return result;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = BuildTemplateForm(InternalFunction.addjoinresult, (Globals)state[0]);

					return result;

			}

			return result;

		}
		/// <summary>
		/// Runs the entry matcher chosen by closureid on args. On a match the builder runs at once
		/// on the first frame, unless exp is m207856; then every frame is mapped lazily through the
		/// builder's label (0, 15, 5 or 2). On no match, m207856 gives the empty stream, a
		/// SymbolAtom exp is returned unchanged and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			switch (closureid)
			{

				case 1:
					result = MatchTemplateTop(args, env, globals);
					if (result != KStream.theEmptyStream)
					{

						if (exp != QuerySymbols.m207856)
						{

							return BuildTemplateForm(env.adjoin((Frame)result.getHead()), globals);

						}
						return result.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));

					}
					break;
				case 3:
					result = MatchFirstElement(args, env, globals);
					if (result != KStream.theEmptyStream)
					{

						if (exp != QuerySymbols.m207856)
						{

							return BuildRuleExpression(env.adjoin((Frame)result.getHead()), globals);

						}
						return result.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));

					}
					break;
				case 2:
					result = MatchRulesTop(args, env, globals);
					if (result != KStream.theEmptyStream)
					{

						if (exp != QuerySymbols.m207856)
						{

							return BuildRuleTemplate(env.adjoin((Frame)result.getHead()), globals);

						}
						return result.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));

					}
					break;
				case 0:
					result = MatchClauseTop(args, env, globals);
					if (result != KStream.theEmptyStream)
					{

						if (exp != QuerySymbols.m207856)
						{

							return RunRuleSetup(env.adjoin((Frame)result.getHead()), globals);

						}
						return result.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));

					}
					break;

			}

			// A closureid outside 0 to 3 leaves result null, which is not the empty stream, so
			// this branch is skipped and null is returned.
			if (!(result != KStream.theEmptyStream))
			{


				if (exp == QuerySymbols.m207856)
				{

					return KStream.theEmptyStream;

				}
				else if (exp is SymbolAtom)
				{

					return exp;

				}

				throw new OutOfTheLanguageException(exp);

			}

			return result;
		}
		/// <summary>
		/// Recreates the same rule bound to another environment, passing null for globals, which
		/// the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new RuleClosure(closureid, env, null);

		}
		/// <summary>
		/// Matcher used by MatchRuleCheck: it accepts an element that is either a z1207759 or an
		/// m207794 item whose single argument equals the value bound to z1207791.
		/// </summary>
		[System.Serializable()]
		public class SequenceMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}

			/// <summary>
			/// Tries the z1207759 form first and interleaves it with a promise (label 0) that tries
			/// the m207794 form, so both alternatives can yield frames; ocframe is the frame the
			/// second alternative starts from.
			/// </summary>
			public Flowable MatchAllSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				Frame ocframe = cframe;
				Flowable result = null;

				result = MatchSequenceHead(exp, cframe, env, globals);

				return result.interleave(new GenericPromise(this, 0, new object[] { exp, ocframe, env, globals }));

			}

			public Flowable MatchSequenceEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequenceCheck(exp, cframe, env, globals);
			}

			public Flowable MatchSequenceCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.m207794)) != null)
				{

					return MatchSequenceAtom(((Compound)exp).cdr, cframe, env, globals);

				}
				return KStream.theEmptyStream;

			}

			public Flowable MatchSequenceAtom(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires z1207791 to be bound in cframe, as SingleMatcher does earlier in the
				// same rule.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car)))
				{

					return cframe;

				}
				return KStream.theEmptyStream;

			}

			public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207759)) != null)
				{

					return MatchSequenceHeadAtom(((Compound)exp).cdr, cframe, env, globals);

				}
				return KStream.theEmptyStream;

			}

			public Flowable MatchSequenceHeadAtom(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car)))
				{

					return cframe;

				}
				return KStream.theEmptyStream;

			}

			/// <summary>
			/// Only label 0 exists, running the m207794 alternative; other labels return null.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{

				Flowable result = null;
				switch (label)
				{

					case 0:
						result = MatchSequenceEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);

						return result;

				}

				return result;

			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchAllSequence(exp, cframe, env, globals);
			}

		}
		/// <summary>
		/// Matcher used by MatchRuleItem: it accepts a z1207771 item with exactly one argument and
		/// binds that argument to z1207791.
		/// </summary>
		[System.Serializable()]
		public class SingleMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public SingleMatcher(Environment e)
			{
				env = e;
			}

			public Flowable MatchSingleEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{

				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)QuerySymbols.z1207771)) != null)
				{

					return MatchSingleAtom(((Compound)exp).cdr, cframe, env, globals);

				}
				return KStream.theEmptyStream;

			}

			public Flowable MatchSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{

					cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791, exp.car));
					return cframe;

				}
				return KStream.theEmptyStream;

			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSingleEntry(exp, cframe, env, globals);
			}

		}

	}

	#endregion
}
