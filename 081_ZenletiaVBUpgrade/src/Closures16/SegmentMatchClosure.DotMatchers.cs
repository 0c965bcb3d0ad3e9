using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.Closures16
{
	public partial class SegmentMatchClosure : ClosureAtom
	{
		public Flowable MatchAnyLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable value = null;
			Frame currentFrame = cframe;

			// Every element is accepted by MatchAnyElement, so this loop only walks to the end of
			// the list. A result with more than one frame is continued through case 24 so that the
			// rest of the list is still walked.
			while (!(exp == Compound.nil))
			{
				if ((value = MatchAnyElement(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (value.isSingletonStream())
					{
						currentFrame = (Frame)value.getHead();
					}
					else
					{
						return value.flatmap(new GenericInternalFunction(this, 24, exp, iseg, env, globals));
					}
				}
				else
				{
					// The failing frame is passed with exp not nil, so MatchEndOfList yields the
					// empty stream here.
					return MatchEndOfList(exp, cframe, env, globals);
				}
			}
			// The original cframe is returned, not currentFrame; MatchAnyElement never adds
			// bindings, so both carry the same bindings.
			return MatchEndOfList(exp, cframe, env, globals);
		}
		
		///<summary>
		/// A simple answer to the given goals, the rule body.
		///</summary>
		public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		///<summary>
		/// A simple answer to the given goals, the rule body.
		///</summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)) != null)
			{
				return MatchDotArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The second body predicate to test.
		///</summary>
		public Flowable MatchDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument of the dot expression has to equal the value already bound to
			// CurrControl, so MatchSegmentValue must bind CurrControl before this runs.
			if (exp != Compound.nil && cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Exactly one argument may remain after the control, and it must be the Id form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchIdExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The third body predicate to test.
		///</summary>
		public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)) != null)
			{
				return MatchIdArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The fourth body predicate to test.
		///</summary>
		public Flowable MatchIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The Id form takes a single argument, and it has to equal CompoundCache.MatchedId.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CompoundCache.MatchedId))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The second body predicate to test.
		///</summary>
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first element of the segment is bound as CurrControl, and every dot check later
			// in the rule compares against it.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.CurrControl, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// The segment must hold exactly two elements, the control and a Seq form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSequence(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The third body predicate to test.
		///</summary>
		public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null)
			{
				return MatchSequenceArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// Internal procedure for call simultaneous solution search.
		///</summary>
		public Flowable MatchSequenceArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The split search starts with an empty prefix, because the start and the end of the
			// segment are the same list.
			return SearchSequenceSplit(exp, exp, cframe, env, globals);
		}
		
		///<summary>
		/// Internal procedure for call simultaneous solution search.
		///</summary>
		public Flowable SearchSequenceSplit(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable answer = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.S0, (Flowable)(segment)));
			
			while (!(exp == Compound.nil))
			{
				if ((answer = MatchSequenceTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return answer.interleave(new GenericPromise(this, 23, exp, iseg, startFrame, env, globals));
				}
				
				exp = exp.cdr;
				// The same SegmentAtom is bound in the frame and only its end is moved here, so S0
				// always covers iseg up to the current candidate. For example, with statements a b
				// c, S0 is empty before a is tried and holds a alone before b is tried.
				segment.setEnd(exp);
			}
			// When exp is nil, MatchSequenceTail always returns the empty stream, because a split
			// needs at least a previous statement and an assignment.
			return MatchSequenceTail(exp, cframe, env, globals);
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// A statement for which IsLoggedEwi succeeds (one of type Ewi2064Logged) cannot
				// serve as the previous statement, so that split point yields no answer.
				if (IsLoggedEwi(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(RuleSymbols.Prev, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil)
			{
				// The statement right after Prev must be the assignment; the statements after it
				// are passed to case 22 so that they can be bound as S1.
				return MatchAssignment2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// Internal procedure for call simultaneous solution search.
		///</summary>
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		///<summary>
		/// Internal procedure for call simultaneous solution search.
		///</summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S1 spans from exp to the end of the list, so it holds every statement left after the
			// matched assignment, and it is empty when the assignment is the last statement.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.S1, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchAssignment2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable answer = null;
			answer = MatchAssignExpression(exp, cframe, env, globals);
			// The frames from the assignment match are continued by case 21 with the statement
			// itself, so that it can be bound as SortStat.
			return answer.flatmap(new GenericInternalFunction(this, 21, exp, env, globals));
		}
		
		///<summary>
		/// A simple answer to the given goals, the rule body.
		///</summary>
		public Flowable BindSortStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.SortStat, (Flowable)(exp)));
			return cframe;
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchAssignExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)) != null)
			{
				return MatchAssignArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The second body predicate to test.
		///</summary>
		public Flowable MatchAssignArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument of the assignment must be a ValInArray expression over the
				// current control's identifier; the arguments after it go to case 20, which checks
				// that exactly one remains.
				return MatchValInArrayExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// A simple answer to the given goals, the rule body.
		///</summary>
		public Flowable MatchSingleRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only when exactly one argument remains after the target does this succeed, as needed
			// for an assignment with one value.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchValInArrayExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ValInArray)) != null)
			{
				return MatchValInArrayArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The second body predicate to test.
		///</summary>
		public Flowable MatchValInArrayArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Arguments after the inner dot expression are handed to case 19, so that they can
				// be skipped whatever they hold.
				return MatchInnerDotExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// Internal procedure for call simultaneous solution search.
		///</summary>
		public Flowable SkipRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SkipRemainingLoop(exp, exp, cframe, env, globals);
		}
		
		///<summary>
		/// Internal procedure for call simultaneous solution search.
		///</summary>
		public Flowable SkipRemainingLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable value = null;
			Frame currentFrame = cframe;
			
			while (!(exp == Compound.nil))
			{
				// MatchAnyItem accepts every element, so this walks the rest of the list; a result
				// with several frames is continued through case 18.
				if ((value = MatchAnyItem(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (value.isSingletonStream())
					{
						currentFrame = (Frame)value.getHead();
					}
					else
					{
						return value.flatmap(new GenericInternalFunction(this, 18, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchEndOfItems(exp, cframe, env, globals);
				}
			}
			return MatchEndOfItems(exp, cframe, env, globals);
		}
		
		///<summary>
		/// A simple answer to the given goals, the rule body.
		///</summary>
		public Flowable MatchAnyItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		///<summary>
		/// A simple answer to the given goals, the rule body.
		///</summary>
		public Flowable MatchEndOfItems(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchInnerDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)) != null)
			{
				return MatchInnerDotArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The second body predicate to test.
		///</summary>
		public Flowable MatchInnerDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same rule as in the outer dot match applies here; CurrControl must already be
			// bound.
			if (exp != Compound.nil && cframe.getBinding(RuleSymbols.CurrControl).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchInnerIdExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The third body predicate to test.
		///</summary>
		public Flowable MatchInnerIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)) != null)
			{
				return MatchInnerIdArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The fourth body predicate to test.
		///</summary>
		public Flowable MatchInnerIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CompoundCache.MatchedId))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable IsLoggedEwi(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// This succeeds only for expressions of type Ewi2064Logged; its caller uses success to
			// reject the element.
			if (!(AMHelper.isType(RuleSymbols.Ewi2064Logged, exp, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		///<summary>
		/// The first body predicate to test.
		///</summary>
		public Flowable MatchSecondSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSecondSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
