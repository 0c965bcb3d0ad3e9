/*
 * Matching steps for CondAtom that test the shape of an s-expression and produce binding frames,
 * with KStream.theEmptyStream meaning no match. Functor checks for WithJokerType, CallType and
 * DotType strip a head and hand its argument list to list walkers. Each walker binds a list
 * element to Form and keeps the frame only if the IsAncestor rule, applied to
 * ControlNameTable.VbFormKey and the complete name derived from that element's type name,
 * succeeds. Multi-valued rule results and the remaining list tails go to this atom's numbered
 * GenericInternalFunction steps through flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
	public partial class CondAtom : ClosureAtom
	{

		/// <summary>
		/// Handles a non-empty list: the first element is bound to Form and filtered by
		/// ContinueHeadMatch. The result is flatmapped with internal function 12, which is given
		/// the tail, env and globals. An empty list gives the empty stream, so nil never matches
		/// here.
		/// </summary>
		public Flowable MatchHeadSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				return ContinueHeadMatch(BindHeadElement(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list. For (a) it binds XSymbol to a and returns the frame
		/// from addBinding. For () or (a b) the condition fails and the empty stream is returned.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Filters one candidate frame. The rule is evaluated in env extended with that frame, so
		/// it sees the Form binding just made.
		/// </summary>
		public Flowable ContinueHeadMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tmpPair373 = null;
			// A failed binding step arrives as the empty stream and is passed on unchanged.
			if (!((object)matchresult == (object)KStream.theEmptyStream))
			{
				tmpPair373 = null;
				tmpPair373 = BuildHeadRuleCall(env.adjoin((Frame)(object)matchresult), globals);
				if (!((object)tmpPair373 == (object)KStream.theEmptyStream))
				{
					// A result with several values is not judged here. It is flatmapped with
					// internal function 11, which is given the original frame.
					if (!tmpPair373.isSingletonStream())
					{
						return tmpPair373.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
					}
					else
					{
						// A single value counts as success unless it is Globals.FALSE, compared by
						// reference. On success the frame itself is returned, not the rule's
						// value.
						if (!((object)tmpPair373 == (object)Globals.FALSE))
						{
							return matchresult;
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Inner to outer: the Form value is wrapped as (form) and passed to the executor that
		/// MUtils.the_sexecuting builds from GetTypeName and the SymbolTableName value. Its result
		/// is wrapped again and passed to the GetCompleteName executor. IsAncestor is then applied
		/// to (VbFormKey completeName).
		/// </summary>
		public Flowable BuildHeadRuleCall(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsAncestor).apply(((Sexp)(ControlNameTable.VbFormKey)).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds Form to the element under test and returns the frame from addBinding, which the
		/// caller hands straight to ContinueHeadMatch.
		/// </summary>
		public Flowable BindHeadElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Form, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Entry for the WithJokerType shape. wfeFunctorCheckExpression gives null when exp lacks
		/// that functor; otherwise it gives the compound whose cdr holds the arguments.
		/// </summary>
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpPair375 = null;
			if ((tmpPair375 = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.WithJokerType))) != null)
			{
				return MatchFirstElement(((Compound)(object)tmpPair375).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one argument. For (x), x goes on to the DotType check; () or (x y)
		/// fails with the empty stream.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				return MatchSecondFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The single argument must itself carry the DotType functor, and its own arguments are
		/// then walked element by element.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpPair377 = null;
			if ((tmpPair377 = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType))) != null)
			{
				return MatchSequenceTail(((Compound)(object)tmpPair377).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same walk as MatchHeadSequence, but the element is filtered by ContinueFirstMatch and
		/// the tail goes to internal function 10.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				return ContinueFirstMatch(BindFirstElement(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds XSymbol only for a one-element list; any other length gives the empty stream.
		/// </summary>
		public Flowable BindSingleFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same filtering as ContinueHeadMatch, except that multi-valued results go to internal
		/// function 9 with the original frame.
		/// </summary>
		public Flowable ContinueFirstMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tmpPair378 = null;
			if (!((object)matchresult == (object)KStream.theEmptyStream))
			{
				tmpPair378 = null;
				tmpPair378 = BuildFirstRuleCall(env.adjoin((Frame)(object)matchresult), globals);
				if (!((object)tmpPair378 == (object)KStream.theEmptyStream))
				{
					if (!tmpPair378.isSingletonStream())
					{
						return tmpPair378.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
					}
					else
					{
						if (!((object)tmpPair378 == (object)Globals.FALSE))
						{
							return matchresult;
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the same IsAncestor call as BuildHeadRuleCall, using whatever Form is bound to in
		/// env.
		/// </summary>
		public Flowable BuildFirstRuleCall(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsAncestor).apply(((Sexp)(ControlNameTable.VbFormKey)).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds Form so that BuildFirstRuleCall can read it through env.adjoin.
		/// </summary>
		public Flowable BindFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Form, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Entry for the CallType shape. Its arguments go to MatchThirdSequence, and anything else
		/// fails.
		/// </summary>
		public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpPair380 = null;
			if ((tmpPair380 = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.CallType))) != null)
			{
				return MatchThirdSequence(((Compound)(object)tmpPair380).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must have the DotType functor and is matched by MatchFourthFunctor.
		/// Its results are flatmapped with internal function 8, which is given the tail.
		/// </summary>
		public Flowable MatchThirdSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				return MatchFourthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts a segment at the head of exp, passing exp both as the list and as the segment
		/// start.
		/// </summary>
		public Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to a SegmentAtom built from exp and nil, so the whole list is captured as
			// one segment in a single frame.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// A DotType check whose argument list is walked by MatchFourthSequence.
		/// </summary>
		public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpPair382 = null;
			if ((tmpPair382 = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType))) != null)
			{
				return MatchFourthSequence(((Compound)(object)tmpPair382).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The element is bound by BindFourthElement and filtered by ContinueFourthMatch. The tail
		/// goes to internal function 7.
		/// </summary>
		public Flowable MatchFourthSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				return ContinueFourthMatch(BindFourthElement(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One-element lists only. XSymbol is bound to the sole element, and other lengths fail.
		/// </summary>
		public Flowable BindSingleFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same filtering pattern as ContinueHeadMatch, with multi-valued results sent to internal
		/// function 6.
		/// </summary>
		public Flowable ContinueFourthMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tmpPair383 = null;
			if (!((object)matchresult == (object)KStream.theEmptyStream))
			{
				tmpPair383 = null;
				tmpPair383 = BuildFourthRuleCall(env.adjoin((Frame)(object)matchresult), globals);
				if (!((object)tmpPair383 == (object)KStream.theEmptyStream))
				{
					if (!tmpPair383.isSingletonStream())
					{
						return tmpPair383.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
					}
					else
					{
						if (!((object)tmpPair383 == (object)Globals.FALSE))
						{
							return matchresult;
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the same IsAncestor test as the other Build methods, reading Form from the
		/// adjoined frame.
		/// </summary>
		public Flowable BuildFourthRuleCall(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.IsAncestor).apply(((Sexp)(ControlNameTable.VbFormKey)).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Binds Form for BuildFourthRuleCall.
		/// </summary>
		public Flowable BindFourthElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Form, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// A DotType check whose arguments go to MatchFifthSequence.
		/// </summary>
		public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpPair385 = null;
			if ((tmpPair385 = (WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)ParserSymbols.DotType))) != null)
			{
				return MatchFifthSequence(((Compound)(object)tmpPair385).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFifthSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil))
			{
				// Here the element is bound by z1224819 instead of a Bind method and then filtered
				// by ContinueFifthMatch. The tail goes to internal function 5.
				return ContinueFifthMatch(z1224819(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds XSymbol for a one-element list; () and longer lists give the empty stream.
		/// </summary>
		public Flowable BindSingleFifth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)Compound.nil || !((object)exp.cdr == (object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ContinueFifthMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tmpPair386 = null;
			if (!((object)matchresult == (object)KStream.theEmptyStream))
			{
				tmpPair386 = null;
				// The test is m224818, evaluated in env extended with the frame. The empty,
				// singleton and FALSE handling matches the other Continue methods, and
				// multi-valued results go to internal function 4.
				tmpPair386 = m224818(env.adjoin((Frame)(object)matchresult), globals);
				if (!((object)tmpPair386 == (object)KStream.theEmptyStream))
				{
					if (!tmpPair386.isSingletonStream())
					{
						return tmpPair386.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
					}
					else
					{
						if (!((object)tmpPair386 == (object)Globals.FALSE))
						{
							return matchresult;
						}
						else
						{
							return KStream.theEmptyStream;
						}
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
