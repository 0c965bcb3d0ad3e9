/*
 * Pattern matchers over S-expressions, and a closure that runs one of four clauses with them.
 * ContinuationClosure.apply uses closureid to pick a clause, whose matcher turns the call
 * arguments into a stream of binding frames. Each matcher method checks one shape, either a
 * functor form through WfeHelper.wfeFunctorCheckExpression or a list of an exact length. It
 * answers with a Frame as its single result, or with KStream.theEmptyStream for no match. Lists
 * are matched head first, and each frame found for the head is passed with the rest of the list to
 * a GenericInternalFunction step through flatmap; alternatives are joined with interleave.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
	using System;
	using System.Runtime.Remoting;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	public partial class ContinuationClosure : ClosureAtom
	{
		/// <summary>
		/// Values of closureid, each selecting one clause in apply. Each continuation id below goes
		/// with the clause of the same number and tells GenericInternalFunction which step to run
		/// for every matched frame.
		/// </summary>
		const int ClauseOne = 0;
		const int ClauseTwo = 1;
		const int ClauseThree = 2;
		const int ClauseFour = 3;
		const int ClauseOneContinuation = 46;
		const int ClauseTwoContinuation = 93;
		const int ClauseThreeContinuation = 114;
		const int ClauseFourContinuation = 140;
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public ContinuationClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// The matcher of the chosen clause turns args into a stream of frames. For an ordinary
		/// call only the head frame is used: it is adjoined to the closure environment and the
		/// clause body is evaluated once. When exp is RdoSymbols.CallXOperator, every frame goes on
		/// through flatmap, so the caller gets a stream of results. A closureid outside 0 to 3
		/// matches no case, which leaves match_stream null and returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retValue = null;
			Flowable match_stream = null;
			switch (closureid)
			{
				case ClauseFour:
				{
					match_stream = m8444(args, env, globals);
					if ((match_stream != KStream.theEmptyStream))
					{
						if ((exp != RdoSymbols.CallXOperator))
						{
							retValue = m8438(env.adjoin(((Frame) match_stream.getHead())), (globals));
						}
						else
						{
							// Globals travels in the argument array of the continuation, which is
							// applied to each frame of the match stream in turn.
							retValue = match_stream.flatmap(new GenericInternalFunction(this, ClauseFourContinuation, new object[]{globals}));
						}
					}
				}
				break;
				case ClauseThree:
				{
					match_stream = m8218(args, env, globals);
					if ((match_stream != KStream.theEmptyStream))
					{
						if ((exp != RdoSymbols.CallXOperator))
						{
							retValue = m8216(env.adjoin(((Frame) match_stream.getHead())), (globals));
						}
						else
						{
							retValue = match_stream.flatmap(new GenericInternalFunction(this, ClauseThreeContinuation, new object[]{globals}));
						}
					}
				}
				break;
				case ClauseTwo:
				{
					match_stream = m7964(args, env, globals);
					if ((match_stream != KStream.theEmptyStream))
					{
						if ((exp != RdoSymbols.CallXOperator))
						{
							retValue = m7958(env.adjoin(((Frame) match_stream.getHead())), (globals));
						}
						else
						{
							retValue = match_stream.flatmap(new GenericInternalFunction(this, ClauseTwoContinuation, new object[]{globals}));
						}
					}
				}
				break;
				case ClauseOne:
				{
					match_stream = m7706(args, env, globals);
					if ((match_stream != KStream.theEmptyStream))
					{
						if ((exp != RdoSymbols.CallXOperator))
						{
							retValue = m7700(env.adjoin(((Frame) match_stream.getHead())), (globals));
						}
						else
						{
							retValue = match_stream.flatmap(new GenericInternalFunction(this, ClauseOneContinuation, new object[]{globals}));
						}
					}
				}
				break;
			}
			// On no match, stream mode answers with the empty stream. Otherwise a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (match_stream == KStream.theEmptyStream)
			{
				if (exp == RdoSymbols.CallXOperator)
				{
					retValue = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					retValue = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
		/// <summary>
		/// A copy keeps the clause id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ContinuationClosure(closureid, env, null);
		}
		[Serializable]
		public class EnvironmentMatcher : SchMatcherFunc
		{
			Environment env = null;
			public EnvironmentMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A non-null result is treated as a Compound, and its cdr, the arguments after the
				// functor, goes to MatchTail.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
				{
					return MatchTail(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts exactly one argument. With arguments (foo) and a frame lacking MsrdcName,
			/// the frame comes back with MsrdcName bound to foo. If the frame already binds it to
			/// bar, bar.equalp(foo) is false and the empty stream is returned, so repeated names
			/// within one match must agree. (Id) and (Id a b) both give the empty stream.
			/// </summary>
			public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					if ((cframe.getValue(RdoSymbols.MsrdcName) != null))
					{
						if ((cframe.getBinding(RdoSymbols.MsrdcName).firstValue().equalp(exp.car) == false))
						{
							return KStream.theEmptyStream;
						}
						exp = exp.cdr;
					}
					else
					{
						cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcName, exp.car));
						exp = exp.cdr;
					}
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Override of SchMatcherFunc.match; it delegates with the frame unchanged.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}
		}
		[Serializable]
		public partial class SequenceMatcher : SchMatcherFunc
		{
			/// <summary>
			/// Ids handed with this matcher to GenericInternalFunction or GenericPromise; each one
			/// names the step that handles the rest of a list or the second alternative.
			/// </summary>
			const int MatchIndexedItemsContinuation = 13;
			const int MatchInterleavedItemContinuation = 15;
			const int MatchSequenceItemsContinuation = 16;
			const int MatchSequenceItemContinuation = 17;
			const int MatchItemListContinuation = 18;
			const int MatchEachItemContinuation = 19;
			const int MatchInterleavedContinuation = 20;
			Environment env = null;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Results of z18521 are interleaved with those of the promise keyed by
			/// MatchInterleavedContinuation. The promise gets the original exp and the frame as it
			/// was before the first alternative ran, so both alternatives start from the same
			/// bindings.
			/// </summary>
			public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame _sframe = cframe;
				Flowable o1_stream = null;
				o1_stream = z18521(exp, cframe, env, globals);
				return o1_stream.interleave(new GenericPromise(this, MatchInterleavedContinuation, new object[]{exp, _sframe, env, globals}));
			}
			/// <summary>
			/// Has no alternative of its own and matches only through MatchHeadForm.
			/// </summary>
			public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchHeadForm(exp, cframe, env, globals);
			}
			public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.EqualOp)) != null)
				{
					return MatchEachItem(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The head must be a Dot form, and each frame it yields is passed with the remaining
			/// arguments to the MatchEachItemContinuation step. An empty list is not a match, so
			/// (EqualOp) with no arguments yields the empty stream.
			/// </summary>
			public Flowable MatchEachItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchItemForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, MatchEachItemContinuation, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds only on a one-element list whose element equals Globals.FALSE, returning
			/// the frame unchanged with no new binding.
			/// </summary>
			public Flowable MatchEmptyOrFalse(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(Globals.FALSE))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchItemForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Dot)) != null)
				{
					return MatchItemList(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Same head-then-rest scheme one level down: the head goes through MatchSequenceItem,
			/// and the rest goes to the MatchItemListContinuation step.
			/// </summary>
			public Flowable MatchItemList(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchSequenceItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, MatchItemListContinuation, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one element, which must be an Id form whose single argument equals
			/// RdoLabels.EofLabel; no binding is added.
			/// </summary>
			public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					return MatchSingleForm(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSingleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
				{
					return MatchEmptyOrOtherLiteral(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEmptyOrOtherLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(RdoLabels.EofLabel))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The continuation receives the whole item exp, not only its arguments, so the later
			/// step has the full form at hand.
			/// </summary>
			public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable o1_stream = null;
				o1_stream = MatchSequenceForm(exp, cframe, env, globals);
				return o1_stream.flatmap(new GenericInternalFunction(this, MatchSequenceItemContinuation, new object[]{exp, env, globals}));
			}
			/// <summary>
			/// Always succeeds, returning the frame with RdoSymbols.MsrdcRs bound to exp as given.
			/// </summary>
			public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcRs, exp));
				return cframe;
			}
			public Flowable MatchSequenceForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Dot)) != null)
				{
					return MatchSequenceItems(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The head is matched by MatchInterleavedItem, which can yield several frames, and
			/// each is continued with the remaining items; an empty list fails.
			/// </summary>
			public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchInterleavedItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, MatchSequenceItemsContinuation, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Mirrors MatchSingleItem, except the Id argument must equal RdoLabels.ResultsetLabel.
			/// </summary>
			public Flowable MatchSoleItem(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					return MatchSoleForm(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSoleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
				{
					return MatchEmptyOrTrueLiteral(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchEmptyOrTrueLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(RdoLabels.ResultsetLabel))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Works like MatchInterleaved, with m8528 as the first alternative and the
			/// MatchInterleavedItemContinuation promise as the second, both starting from the same
			/// frame.
			/// </summary>
			public Flowable MatchInterleavedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame _sframe = cframe;
				Flowable o1_stream = null;
				o1_stream = m8528(exp, cframe, env, globals);
				return o1_stream.interleave(new GenericPromise(this, MatchInterleavedItemContinuation, new object[]{exp, _sframe, env, globals}));
			}
			public Flowable MatchUnorderedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchBindingForm(exp, cframe, env, globals);
			}
			public Flowable MatchOrderedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchIndexedForm(exp, cframe, env, globals);
			}
			public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null)
				{
					return BindSingleValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Unlike EnvironmentMatcher.MatchTail, this adds the MsrdcName binding without looking
			/// for an existing one.
			/// </summary>
			public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcName, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Matches a Call form. Its first argument goes to z18531, and every resulting frame
			/// continues with the remaining arguments through MatchIndexedItemsContinuation; a Call
			/// with no arguments fails.
			/// </summary>
			public Flowable MatchIndexedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Call)) != null)
				{
					return MatchIndexedItems(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchIndexedItems(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return z18531(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, MatchIndexedItemsContinuation, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Passes the sole element to m8534; lists of any other length give the empty stream.
			/// </summary>
			public Flowable MatchLeadingExpression(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				{
					return m8534(exp.car, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}
	}
}
