/*
 * Matches a list expression headed by a given functor against a fixed pattern and yields the
 * frames of bindings that satisfy it, as a Flowable: a Frame returned directly stands for a single
 * match and KStream.theEmptyStream for none. EvaluateMatchList checks the functor and passes its
 * arguments through a chain of steps: a leading segment of elements matched one by one, an
 * optional item, a segment of type-checked elements, and a single final element. Each step adds
 * bindings to the frame it received and calls the next, so the order of the calls fixes which
 * names are bound when the final test runs. Where a step yields more than one frame, the rest of
 * the work is handed to numbered continuations on this closure through flatmap or interleave. The
 * other methods test single forms of pattern, such as a functor with exactly three arguments or
 * one that splits its arguments into two named values and a rest segment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq
{
	public partial
	class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only when exp is a form whose functor is SymbolDimension; the functor is
		/// dropped via cdr and only the argument list is matched.
		/// </summary>
		public Flowable EvaluateMatchList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpMatch0;
			if ((tmpMatch0 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolDimension)) != null)
			{
				return MatchSegmentsFrom(((Compound) tmpMatch0).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolRenamesP to a segment starting at iseg and greedily extends its end over
		/// each leading element that MatchElement accepts; the first element that fails, or the end
		/// of the list, starts MatchRemainder. Example: for arguments (e1 e2 t) where only e1 and
		/// e2 match, the segment ends at (t) and MatchRemainder gets (t).
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpMatch1 = null;
			// oframe collects the bindings made by each element match, while cframe holds the
			// segment binding and is the frame that MatchRemainder receives.
			Frame oframe = cframe;
			SegmentAtom tmpVar0 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolRenamesP, tmpVar0));
			while (!(exp == Compound.nil))
			{
				if (((tmpMatch1 = MatchElement(exp.car, oframe, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single result frame lets the loop continue inline; several frames cannot,
					// so each is handed to continuation 22 along with the rest of the list and the
					// segment start.
					if ((tmpMatch1.isSingletonStream()))
					{
						oframe = (Frame) tmpMatch1.getHead();
					}
					else
					{
						return tmpMatch1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchRemainder(exp, cframe, env, globals);
				}
				
				// The end is moved only after an element is consumed, so the segment never covers
				// the element that failed.
				tmpVar0.setEnd(exp);
			}
			return MatchRemainder(exp, cframe, env, globals);
		}
		
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalFunctor(exp, cframe, env, globals);
		}
		
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternatives(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The first element is optional: when it is the SymbolWithEvents form, continuation 21
		/// handles the frames that consume it, interleaved with the branch that leaves the list
		/// untouched and binds SymbolWithEventsP to FALSE.
		/// </summary>
		public Flowable MatchAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpReturn2;
			if (Compound.nil == exp)
			{
				// Wrapping exp as (FALSE . exp) lets MatchHeadBinding bind FALSE without consuming
				// an element; for an empty list this path reaches MatchTail with nil and so yields
				// no match.
				return MatchHeadBinding(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				Flowable tmpVar0 = MatchSingleItem(exp.car, cframe, env, globals);
				if ((tmpVar0 != KStream.theEmptyStream))
				{
					return (tmpReturn2 = tmpVar0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new Object[]{exp, env, globals}))).interleave((Forzable) MatchHeadBinding(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return MatchHeadBinding(new Compound((Sexp) Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		
		public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchEmptyFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds SymbolWithEventsP to the first element and matches the rest; an empty list fails
		/// at once.
		/// </summary>
		public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolWithEventsP, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRestSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same greedy segment scheme as MatchSegmentLoop, binding SymbolTypeP to the run of
		/// leading elements that pass CheckIsType and sending the rest to MatchTail; several frames
		/// go to continuation 20.
		/// </summary>
		public Flowable MatchRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpMatch4 = null;
			Frame oframe = cframe;
			SegmentAtom tmpVar1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolTypeP, tmpVar1));
			while (!(exp == Compound.nil))
			{
				if (((tmpMatch4 = CheckIsType(exp.car, oframe, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if ((tmpMatch4.isSingletonStream()))
					{
						oframe = (Frame) tmpMatch4.getHead();
					}
					else
					{
						return tmpMatch4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchTail(exp, cframe, env, globals);
				}
				
				tmpVar1.setEnd(exp);
			}
			return MatchTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Only tests the element with isType against SymbolVbType; no binding is added, so success
		/// returns the frame unchanged.
		/// </summary>
		public Flowable CheckIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolTableAtoms.SymbolVbType, exp, env, globals)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element, since nil or a list with a second element
		/// fails; that element is bound to SymbolName and the frame is then checked by
		/// ProcessMatchResult.
		/// </summary>
		public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return ProcessMatchResult(BindMatchedValue(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The frame is adjoined to env so the predicate sees the new bindings. A single result
		/// accepts the frame unless it is Globals.FALSE; several results are passed with the frame
		/// to continuation 19.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable tmpVar2;
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable tmpReturn5;
				tmpReturn5 = null;
				// matchresult comes from BindMatchedValue, which returns a Frame, so the cast
				// holds on this path.
				if (((tmpVar2 = ApplyMatchResult(env.adjoin((Frame) matchresult), globals)) != KStream.theEmptyStream))
				{
					if (!tmpVar2.isSingletonStream())
					{
						tmpReturn5 = tmpVar2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new Object[]{matchresult}));
					}
					else if ((tmpVar2 != Globals.FALSE))
					{
						tmpReturn5 = matchresult;
					}
					else
					{
						tmpReturn5 = KStream.theEmptyStream;
					}
				}
				else
				{
					tmpReturn5 = KStream.theEmptyStream;
				}
				return tmpReturn5;
			}
		}
		
		/// <summary>
		/// Looks up the function bound to SymbolEqualP and applies it to a two-element list of the
		/// values of SymbolName and SymbolObjectName, so both names must be bound in env.
		/// </summary>
		public Flowable ApplyMatchResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.SymbolEqualP).apply(env.lookupVariable(SymbolTableAtoms.SymbolName).crossCons(env.lookupVariable(SymbolTableAtoms.SymbolObjectName).crossCons(Compound.nil)), null, globals);
		}
		
		public Flowable BindMatchedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Matches only a SymbolWithEvents form with no arguments, because CheckEndOfList rejects
		/// any argument.
		/// </summary>
		public Flowable MatchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpMatch6;
			if ((tmpMatch6 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolWithEvents)) != null)
			{
				return CheckEndOfList(((Compound) tmpMatch6).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		public Flowable MatchOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpMatch7;
			if ((tmpMatch7 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolRenamesTo)) != null)
			{
				return MatchSegmentOrOne(((Compound) tmpMatch7).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// If SymbolS is already bound, the arguments must repeat that segment exactly; otherwise a
		/// new segment is bound.
		/// </summary>
		public Flowable MatchSegmentOrOne(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((cframe.getValue(SymbolTableAtoms.SymbolS) != null))
			{
				return MatchSegmentElements(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentInterleave(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// CheckSequenceEnd succeeds only on nil, so the loop walks to the end of the list and
		/// SymbolS ends up covering all of it. Example: for (a b) the end moves to (b), then nil,
		/// and the final check returns cframe with the segment (a b).
		/// </summary>
		public Flowable MatchSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpReturn8;
			Frame oframe = cframe;
			SegmentAtom tmpVar3 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolS, tmpVar3));
			while (!(exp == Compound.nil))
			{
				Flowable tmpVar4 = CheckSequenceEnd(exp, cframe, env, globals);
				if ((tmpVar4 != KStream.theEmptyStream))
				{
					return (tmpReturn8 = tmpVar4).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new Object[]{exp, iseg, oframe, env, globals}));
				}
				exp = exp.cdr;
				
				tmpVar3.setEnd(exp);
			}
			return CheckSequenceEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Compares the arguments one by one with equalp against the bound segment from its start
		/// up to its end, then requires the arguments to be used up. Example: bound (a b) matches
		/// (a b) but not (a c) or (a b c), and a shorter list fails at nil.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound last = null;
			Compound current = null;
			Sexp matchedSoFar = cframe.getBinding(SymbolTableAtoms.SymbolS).firstValue();
			if ((matchedSoFar is SegmentAtom))
			{
				SegmentAtom seg = (SegmentAtom) matchedSoFar;
				last = seg.getEnd();
				current = seg.getStart();
			}
			else
			{
				// A SymbolS binding that is not a segment cannot be compared, so matching stops
				// with an exception rather than a failed match.
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			
			while (current != last)
			{
				if ((exp != Compound.nil))
				{
					if (!(exp.car.equalp(current.car)))
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				
				current = current.cdr;
				exp = exp.cdr;
			}
			return CheckSegmentEnd(exp, cframe, env, globals);
		}
		
		public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		
		public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Tests for a SymbolRubyObject form and passes its argument list to BindCollectedPair.
		/// </summary>
		public Flowable MatchCollectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpMatch9;
			if ((tmpMatch9 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolRubyObject)) != null)
			{
				return BindCollectedPair(((Compound) tmpMatch9).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least two arguments: the first is bound to SymbolType, the second to
		/// SymbolObjectName, and whatever follows to SymbolRest. Example: arguments (x y z w) give
		/// Type x, ObjectName y and Rest the segment (z w).
		/// </summary>
		public Flowable BindCollectedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolObjectName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment runs from the current position to nil, so it takes every remaining
			// argument, possibly none.
			cframe = cframe.addBinding(new Binding(SymbolTableAtoms.SymbolRest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable MatchCountFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpMatch10;
			if ((tmpMatch10 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolEventInterfaceInfo)) != null)
			{
				return CheckThreeElements(((Compound) tmpMatch10).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when there are exactly three arguments; the cdr steps just advance a local
		/// and add no bindings.
		/// </summary>
		public Flowable CheckThreeElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 3))
			{
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmpMatch12;
			if ((tmpMatch12 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTableAtoms.SymbolRenamesTo)) != null)
			{
				return MatchPairBody(((Compound) tmpMatch12).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatches on whether SymbolS is already bound, as MatchSegmentOrOne does, for the same
		/// SymbolRenamesTo form that MatchPairFunctor tests.
		/// </summary>
		public Flowable MatchPairBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((cframe.getValue(SymbolTableAtoms.SymbolS) != null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchSegmentVariable(exp, exp, cframe, env, globals);
			}
		}
	}
}
