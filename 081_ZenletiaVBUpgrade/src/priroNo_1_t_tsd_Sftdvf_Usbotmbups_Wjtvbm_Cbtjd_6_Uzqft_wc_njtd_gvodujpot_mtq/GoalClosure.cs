/*
 * Implements four list-rewriting rules in one closure, with closureid choosing the rule. Each rule
 * takes a single segment argument, scans it for one element of a set shape, and binds the parts
 * around that element in a Frame. Rules 3, 1 and 0 then rebuild the list and pass it to
 * StubsRemoveRefAndOutParameters; rule 2 instead makes three setter calls on a matched VbArgument
 * and yields nil. Matching is lazy: a segment search returns its first success interleaved with a
 * GenericPromise that resumes one position later, and multi-step matches chain through
 * GenericInternalFunction continuations. Both continuation kinds call back into call with an
 * integer label, so each label and the state array built for it must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	
	/// <summary>
	/// Each instance serves the one rule picked by closureid; the env field inherited from
	/// ClosureAtom is the environment every match frame is adjoined to.
	/// </summary>
	[Serializable]
	public class GoalClosure : ClosureAtom
	{
		/// <summary>
		/// Entry match for rule 3, starting from the empty frame PairFrame.nil. The condition
		/// accepts only an argument list of exactly one element: (x) goes on with x, while () and
		/// (x y) yield the empty stream.
		/// </summary>
		public Flowable EvaluateFirstGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSegmentGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom argument is searched; its segmentValue is the list walked by the
			// split search.
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the split search at the head: iseg and exp are the same cell, so S1 begins as the
		/// empty prefix.
		/// </summary>
		public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentStream(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split point in turn: S1 is bound to the prefix from iseg up to exp, and the
		/// element at exp must satisfy EvaluateGoalSequence. For (a b c) it tries S1=() with a,
		/// then S1=(a) with b, then S1=(a b) with c. On the first success it returns those
		/// solutions interleaved with a promise (label 16). That promise restarts at exp.cdr from
		/// cframe_bak, the frame without S1, so later splits are produced only on demand.
		/// </summary>
		public Flowable EvaluateSegmentStream(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_bak = cframe;
			Flowable m;
			SegmentAtom sat = new SegmentAtom(iseg,exp);
			// The same sat object is bound here and then moved by setEnd in the loop, so while
			// searching the S1 binding covers iseg up to the current exp.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1,sat));
			while ( exp != Compound.nil )
			{
				if ((m = EvaluateGoalSequence(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					// Returning here, rather than looping on, leaves sat unchanged in the frames
					// just yielded; the resumed search builds its own SegmentAtom for later
					// splits.
					return m.interleave(new GenericPromise(this,16,exp,iseg,cframe_bak,env,globals));
				}
				exp = exp.cdr;
				sat.setEnd(exp);
			}
			// Reached with exp nil after every split failed, and EvaluateGoalSequence yields the
			// empty stream for nil.
			return EvaluateGoalSequence(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at the split point, then sends each resulting frame to label 15,
		/// which binds S2 to everything after that element.
		/// </summary>
		public Flowable EvaluateGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateFunctorGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,15,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentGoal(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg is not read. S2 is bound to the whole tail from exp to the end of the list, and the
		/// extended frame is returned as the one solution.
		/// </summary>
		public Flowable BindSegmentGoal(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// The element must be a form headed by SymbolAtoms.AmpArg; a null from the check means no
		/// match. Its arguments after the head are matched next.
		/// </summary>
		public Flowable EvaluateFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.AmpArg)) != null)
			{
				return EvaluateFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The AmpArg form's first argument must match EvaluateSecondFunctor; each frame from that
		/// goes to label 14, which checks the arguments that follow.
		/// </summary>
		public Flowable EvaluateFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,14,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly three remaining arguments. The first must pass AMHelper.isType against
		/// SymbolAtoms.Type and is bound to VbType; the second and third are bound to ArgName and
		/// IsDefaultValueQ without checks. A list of two or four elements yields the empty stream.
		/// </summary>
		public Flowable BindTripleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp.Length() == 3)) 
			{
				return KStream.theEmptyStream;
			}
			if (AMHelper.isType(SymbolAtoms.Type,exp.car,env,globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.VbType,exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgName,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolAtoms.IsDefaultValueQ,exp.car));
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Matches a form headed by SymbolAtoms.AmpOptional; EndOfArgumentList then requires that
		/// nothing follows its head.
		/// </summary>
		public Flowable EvaluateSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.AmpOptional)) != null)
			{
				return EndOfArgumentList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// On success the frame itself is the single solution; any leftover argument fails the
		/// match.
		/// </summary>
		public Flowable EndOfArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
		/// Rebuilds rule 3's list from the bindings: S1 spliced in, then a new AmpArg form, then S2
		/// spliced in. The AmpArg form's arguments are the AmpOptional form, an added AmpByVal
		/// form, VbType, ArgName and IsDefaultValueQ. The rebuilt list goes through Segment, is
		/// wrapped as the only argument, and is handed to StubsRemoveRefAndOutParameters, whose
		/// result is returned.
		/// </summary>
		public Flowable BuildRuleQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply
				(env.lookupVariable(SymbolAtoms.Segment).apply(
					env.lookupVariable(SymbolAtoms.S1)
						.crossAppend(env.lookupVariable(SymbolAtoms.AmpArg).apply(
							env.lookupVariable(SymbolAtoms.AmpOptional).apply(
								Compound.nil,null,globals
							).crossCons(env.lookupVariable(SymbolAtoms.AmpByVal).apply(
								Compound.nil,null,globals
							).crossCons(env.lookupVariable(SymbolAtoms.VbType).crossCons(env.lookupVariable(SymbolAtoms.ArgName).crossCons(env.lookupVariable(SymbolAtoms.IsDefaultValueQ).crossCons(Compound.nil)))))
							,null,globals
						).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Compound.nil)))
					,null,globals
				).crossCons(Compound.nil)
				,null,globals
			);
		}
		/// <summary>
		/// Entry match for rule 2, with the same one-element rule and empty starting frame as
		/// EvaluateFirstGoal.
		/// </summary>
		public Flowable EvaluateFirstSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The split search starts with an empty S1 prefix.
		/// </summary>
		public Flowable EvaluateSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentPairs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as EvaluateSegmentStream, except that each element is tested by
		/// EvaluateTypedGoals and the promise resumes through label 12.
		/// </summary>
		public Flowable EvaluateSegmentPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_bak = cframe;
			Flowable m;
			SegmentAtom sat = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1,sat));
			while ( exp != Compound.nil )
			{
				if ((m = EvaluateTypedGoals(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return m.interleave(new GenericPromise(this,12,exp,iseg,cframe_bak,env,globals));
				}
				exp = exp.cdr;
				sat.setEnd(exp);
			}
			return EvaluateTypedGoals(exp,cframe,env,globals);
		}
		/// <summary>
		/// The element must be bound by BindIfTyped and survive ProcessMatchResult before label 11
		/// binds S2 to the tail after it. ProcessMatchResult runs during matching, so its setter
		/// calls happen as the search proceeds and not in the final result step.
		/// </summary>
		public Flowable EvaluateTypedGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ProcessMatchResult(BindIfTyped(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this,11,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTypedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Filters a match frame by evaluating TestNegatedMatch in the environment extended with
		/// that frame. An empty match stays empty. A single-valued test keeps the frame unless the
		/// value is Globals.FALSE. A multi-valued test is flatmapped through label 10, which keeps
		/// the frame for each value that is not Globals.FALSE.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			// The cast relies on a non-empty matchresult being a Frame, which is what BindIfTyped
			// returns on success.
			result = TestNegatedMatch(env.adjoin((Frame) matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this,10,matchresult));
				}
			}
			return result;
		}
		/// <summary>
		/// Evaluates RunCleanupQueries and reads its head, which makes the setter calls happen
		/// before a value is chosen.
		/// </summary>
		public Flowable TestNegatedMatch(Environment env, Globals globals)
		{
			Flowable result;
			if (RunCleanupQueries(env, globals).getHead() != Globals.FALSE) result = Globals.FALSE; else result = Globals.FALSE;
			return result;
		}
		/// <summary>
		/// Succeeds only for an element that AMHelper.isType accepts as a VbArgument, and binds it
		/// to TheArgument for RunCleanupQueries to look up.
		/// </summary>
		public Flowable BindIfTyped(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolAtoms.VbArgument,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TheArgument,exp));
				return cframe;
			}
		}
		/// <summary>
		/// Calls SetIsInParam, SetIsOutParam and SetIsPtrParam on the bound TheArgument, each with
		/// the one-element argument list (FALSE). forceAllSolutions drives each lazy result to
		/// completion so the calls take effect here. The return value is always Globals.TRUE.
		/// </summary>
		public Flowable RunCleanupQueries(Environment env, Globals globals)
		{
			// UpgradeConstants.CompoundSlot19 holds that argument list: the first call creates it,
			// and the later calls reuse the same Compound.
			MUtils.the_sexecuting(SymbolAtoms.SetIsInParam,env.lookupVariable(SymbolAtoms.TheArgument))
				.apply(UpgradeConstants.CompoundSlot19 != null ? UpgradeConstants.CompoundSlot19 : (UpgradeConstants.CompoundSlot19 = new Compound(Globals.FALSE,Compound.nil)),null, globals)
				.forceAllSolutions();
			MUtils.the_sexecuting(SymbolAtoms.SetIsOutParam,env.lookupVariable(SymbolAtoms.TheArgument))
				.apply(UpgradeConstants.CompoundSlot19 != null ? UpgradeConstants.CompoundSlot19 : (UpgradeConstants.CompoundSlot19 = new Compound(Globals.FALSE,Compound.nil)),null, globals)
				.forceAllSolutions();
			MUtils.the_sexecuting(SymbolAtoms.SetIsPtrParam,env.lookupVariable(SymbolAtoms.TheArgument))
				.apply(UpgradeConstants.CompoundSlot19 != null ? UpgradeConstants.CompoundSlot19 : (UpgradeConstants.CompoundSlot19 = new Compound(Globals.FALSE,Compound.nil)),null, globals)
				.forceAllSolutions();

			return Globals.TRUE;
		}
		/// <summary>
		/// Rule 2's result is always Compound.nil; env and globals are not read.
		/// </summary>
		public Flowable ReturnNilGoal(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Entry match for rule 1, using the same one-element rule as EvaluateFirstGoal.
		/// </summary>
		public Flowable EvaluateSingleGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateSingleSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateSegmentBindings(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSegmentBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentChain(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Outer split search for rule 1, resumed through label 8; each element is tried with
		/// EvaluateChainGoals.
		/// </summary>
		public Flowable EvaluateSegmentChain(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_bak = cframe;
			Flowable m;
			SegmentAtom sat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1,sat));
			while ( exp != Compound.nil )
			{
				if ((m = EvaluateChainGoals(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return m.interleave(new GenericPromise(this,8,exp,iseg,cframe_bak,env,globals));
				}
				exp = exp.cdr;
				sat.setEnd(exp);
			}
			return EvaluateChainGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element must match EvaluateChainFunctor; label 7 then binds S2 to the rest of the
		/// outer list.
		/// </summary>
		public Flowable EvaluateChainGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateChainFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateChainHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindChainSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindChainSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// The element must be a form headed by SymbolAtoms.PercentVariable; its arguments after
		/// the head are searched by a second, nested split.
		/// </summary>
		public Flowable EvaluateChainFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.PercentVariable)) != null)
			{
				return EvaluateChainArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateChainArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateChainPairs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Nested split over the PercentVariable form's arguments. It binds V1 to the prefix
		/// instead of S1 and resumes through label 6. The incoming frame already holds S1, so each
		/// solution carries bindings from two independent searches.
		/// </summary>
		public Flowable EvaluateChainPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_bak = cframe;
			Flowable m;
			SegmentAtom sat = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.V1,sat));
			while ( exp != Compound.nil )
			{
				if ((m = EvaluateChainTail(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return m.interleave(new GenericPromise(this,6,exp,iseg,cframe_bak,env,globals));
				}
				exp = exp.cdr;
				sat.setEnd(exp);
			}
			return EvaluateChainTail(exp,cframe,env,globals);
		}
		/// <summary>
		/// The argument at the split must be a bare PercentOut form; label 5 then binds V2 to the
		/// arguments after it.
		/// </summary>
		public Flowable EvaluateChainTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateChainCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 5 once the PercentOut argument has matched.
		/// </summary>
		public Flowable EvaluateChainStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindChainStart(exp, exp, cframe, env, globals);
		}
		public Flowable BindChainStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.V2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Matches a form headed by SymbolAtoms.PercentOut; EndOfChain rejects it if it has any
		/// further arguments.
		/// </summary>
		public Flowable EvaluateChainCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.PercentOut)) != null)
			{
				return EndOfChain(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
		/// Rebuilds rule 1's list as S1, then a PercentVariable form whose arguments are V1
		/// followed by V2, then S2, so the matched PercentOut argument is dropped. For example, a
		/// PercentVariable form with arguments a, a PercentOut form, b becomes one with arguments
		/// a, b. The result is then passed to StubsRemoveRefAndOutParameters, as in rule 3.
		/// </summary>
		public Flowable BuildChainQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply
				(env.lookupVariable(SymbolAtoms.Segment).apply(
					env.lookupVariable(SymbolAtoms.S1)
						.crossAppend(env.lookupVariable(SymbolAtoms.PercentVariable).apply(
							env.lookupVariable(SymbolAtoms.V1)
								.crossAppend(env.lookupVariable(SymbolAtoms.V2)
								.crossAppend(Compound.nil))
							,null,globals
						).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Compound.nil)))
					,null,globals
				).crossCons(Compound.nil)
				,null,globals
			);
		}
		/// <summary>
		/// Entry match for rule 0, using the same one-element rule as the other entries.
		/// </summary>
		public Flowable EvaluateHeadGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateHeadSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateHeadSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return EvaluateHeadSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateHeadSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateHeadPairs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Outer split search for rule 0, resumed through label 3.
		/// </summary>
		public Flowable EvaluateHeadPairs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_bak = cframe;
			Flowable m;
			SegmentAtom sat = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1,sat));
			while ( exp != Compound.nil )
			{
				if ((m = EvaluateHeadTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return m.interleave(new GenericPromise(this,3,exp,iseg,cframe_bak,env,globals));
				}
				exp = exp.cdr;
				sat.setEnd(exp);
			}
			return EvaluateHeadTail(exp, cframe, env, globals);
		}
		public Flowable EvaluateHeadTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 2; binds S2 to the outer list after the matched PercentVariable
		/// form.
		/// </summary>
		public Flowable EvaluateHeadStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindHeadSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.S2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// As in rule 1, the element must be a PercentVariable form, and its arguments are split
		/// again with V1 and V2.
		/// </summary>
		public Flowable EvaluateHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.PercentVariable)) != null)
			{
				return EvaluateHeadArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateHeadSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Nested split over those arguments, resumed through label 1.
		/// </summary>
		public Flowable EvaluateHeadSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_bak = cframe;
			Flowable m;
			SegmentAtom sat = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.V1,sat));
			while ( exp != Compound.nil )
			{
				if ((m = EvaluateHeadGoals(exp,cframe,env,globals)) != KStream.theEmptyStream)
				{
					return m.interleave(new GenericPromise(this,1,exp,iseg,cframe_bak,env,globals));
				}
				exp = exp.cdr;
				sat.setEnd(exp);
			}
			return EvaluateHeadGoals(exp,cframe,env,globals);
		}
		public Flowable EvaluateHeadGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateLeadingFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through label 0; binds V2 to the arguments after the matched PercentByRef form.
		/// </summary>
		public Flowable EvaluateLeadingGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLeadingSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.V2,new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// The argument at the split must be a PercentByRef form with nothing after its head.
		/// </summary>
		public Flowable EvaluateLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.PercentByRef)) != null)
			{
				return EndOfLeadingGoals(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EndOfLeadingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
		/// Rebuilds rule 0's list with the matched PercentByRef argument replaced by a new
		/// PercentByVal form in the same place between V1 and V2. It then applies
		/// StubsRemoveRefAndOutParameters, as the other rebuilding rules do.
		/// </summary>
		public Flowable BuildHeadQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply
			( 
				env.lookupVariable(SymbolAtoms.Segment).apply
				(
					env.lookupVariable(SymbolAtoms.S1)
						.crossAppend( env.lookupVariable(SymbolAtoms.PercentVariable).apply
							(
								env.lookupVariable(SymbolAtoms.V1)
									.crossAppend( env.lookupVariable(SymbolAtoms.PercentByVal).apply(Compound.nil,null,globals)
									.crossCons(env.lookupVariable(SymbolAtoms.V2)
									.crossAppend(Compound.nil))
									)
							,null,globals
							).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(Compound.nil))
						)
						,null,globals
				).crossCons(Compound.nil),null,globals);

		}

        /// <summary>
        /// Resumes lazy work by label. Labels 16, 12, 8, 6, 3 and 1 come from GenericPromise and
        /// restart a split search at state[0].cdr with the saved iseg, pre-split frame, env and
        /// globals. Labels 15, 14, 11, 7, 5, 2 and 0 come from GenericInternalFunction and continue
        /// a match with the frame passed as arg. Label 10 filters ProcessMatchResult values, and
        /// labels 17, 13, 9 and 4 turn each full match into a rule result.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 17:
                    {
                            // Adjoins the solution's head frame to this closure's env field. The
                            // extended environment is stored in the static
                            // InternalFunction.addjoinresult and read straight back.
                            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = BuildRuleQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    }
                
                case 16:
                    {
                    result = EvaluateSegmentStream(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    }

                case 15:
                    {
                    result = EvaluateRemainingGoals((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }

                case 14:
                    {
                    result = BindTripleArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }

                case 13:
                    {
                            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = ReturnNilGoal(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    }
                
                case 12:
                    {
                    result = EvaluateSegmentPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    }

                case 11:
                    {
                    result = BindTypedTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }

                case 10:
                    {
                    // Keeps the match frame stored in state[0] when the test value is not FALSE; a
                    // FALSE value adds no solution.
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable) state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                    }

                case 9:
                    {
                            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = BuildChainQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    }
                
                case 8:
                    {
                    result = EvaluateSegmentChain(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    }

                case 7:
                    {
                    result = EvaluateChainHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }

                case 6:
                    {
                    result = EvaluateChainPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    }

                case 5:
                    {
                    result = EvaluateChainStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }

                case 4:
                    {
                            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = BuildHeadQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    }
                
                case 3:
                    {
                    result = EvaluateHeadPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    }

                case 2:
                    {
                    result = EvaluateHeadStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }

                case 1:
                    {
                    result = EvaluateHeadSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    }

                case 0:
                    {
                    result = EvaluateLeadingGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    }
                
                
            }
            // A label that no case handles leaves result null.
            return result;
        }
        
	
		/// <summary>
		/// Picks the rule that apply runs (3, 2, 1 or 0); the constructor sets it and getcopy
		/// copies it.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env is passed on to ClosureAtom.
		/// </summary>
		public GoalClosure(int cid, Environment env, Globals globals) : base(env) 
		{
			closureid = cid;
		}


	    /// <summary>
	    /// Runs the rule chosen by closureid on args. When exp is not CallXOperator, only the first
	    /// solution is used: it is adjoined to env and turned into the result directly. When exp is
	    /// CallXOperator, every solution is mapped lazily through that rule's label (17, 13, 9 or
	    /// 4).
	    /// </summary>
	    public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
	        Flowable result = null;
	        Flowable matched = null;
	        switch (closureid)
	        {
	            case 3:
	                {
	                    matched = EvaluateFirstGoal(args, env, globals);
	                    if (matched != KStream.theEmptyStream)
	                    {
	                        if (exp != SymbolAtoms.CallXOperator)
	                        {
	                            // getHead takes only the first solution, so the later splits held
	                            // behind the interleaved promises need not be searched.
	                            result = BuildRuleQuery(env.adjoin((Frame) matched.getHead()), globals);
	                        }
	                        else
	                        {
	                            result = matched.flatmap(new GenericInternalFunction(this,17,globals));
	                        }
	                    }
	                    break;
	                }

	            case 2:
	                {
	                    matched = EvaluateFirstSegment(args, env, globals);
	                    if (matched != KStream.theEmptyStream)
	                    {
	                        if (exp != SymbolAtoms.CallXOperator)
	                        {
	                            result = ReturnNilGoal(env.adjoin((Frame) matched.getHead()), globals);
	                        }
	                        else
	                        {
	                            result = matched.flatmap(new GenericInternalFunction(this,13,globals));
	                        }
	                    }
	                    break;
	                }

	            case 1:
	                {
	                    matched = EvaluateSingleGoal(args, env, globals);
	                    if (matched != KStream.theEmptyStream)
	                    {
	                        if (exp != SymbolAtoms.CallXOperator)
	                        {
	                            result = BuildChainQuery(env.adjoin((Frame) matched.getHead()), globals);
	                        }
	                        else
	                        {
	                            result = matched.flatmap(new GenericInternalFunction(this,9,globals));
	                        }
	                    }
	                    break;
	                }

	            case 0:
	                {
	                    matched = EvaluateHeadGoal(args, env, globals);
	                    if (matched != KStream.theEmptyStream)
	                    {
	                        if (exp != SymbolAtoms.CallXOperator)
	                        {
	                            result = BuildHeadQuery(env.adjoin((Frame) matched.getHead()), globals);
	                        }
	                        else
	                        {
	                            result = matched.flatmap(new GenericInternalFunction(this,4,globals));
	                        }
	                    }
	                    break;
	                }

	        }
	        // With no match, CallXOperator yields no solutions; otherwise a SymbolAtom exp is
	        // returned as the fallback value, and anything else raises OutOfTheLanguageException.
	        // A closureid other than 0 to 3 leaves matched and result null, so null is returned.
	        if (matched == KStream.theEmptyStream)
	        {
	            if (exp == SymbolAtoms.CallXOperator)
	            {
	                result = KStream.theEmptyStream;
	            }
	            else
	            {
	                if (exp is SymbolAtom)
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
	    /// Copies only the rule id and binds the copy to the given env; null is passed for globals,
	    /// which the constructor does not keep.
	    /// </summary>
	    public override ClosureAtom getcopy(Environment env)
        {
		    return new GoalClosure(closureid, env, null);
        }

	}
}
