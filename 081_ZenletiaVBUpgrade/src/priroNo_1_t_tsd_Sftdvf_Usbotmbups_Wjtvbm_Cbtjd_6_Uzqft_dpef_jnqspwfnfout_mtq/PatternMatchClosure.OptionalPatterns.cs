/*
 * Matches list-shaped s-expressions against fixed element tests and returns a Flowable of Frames:
 * the empty stream means no match, and a Frame returned directly is one successful match. Segment
 * bindings are made by creating a SegmentAtom at a start position, binding it once, then moving
 * its end forward in place as a loop walks the list with cdr. When a sub-match succeeds, or yields
 * more than one frame, the remaining work is handed on through flatmap or interleave to a numbered
 * GenericPromise or GenericInternalFunction that carries the current arguments. TestPatternMatch
 * reads P from the environment and turns any match into Globals.TRUE or Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{	  
	public partial class PatternMatchClosure : ClosureAtom
	{
		public Flowable EvaluateSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The unextended frame is kept so that continuation 49 restarts from a frame without
			// the S1 binding.
			Frame first = cframe;
			Flowable first_1 = null;
			SegmentAtom x = new SegmentAtom(iseg, exp);
			// S1 is bound to the same x object that the loop later extends with setEnd, so the
			// binding grows as the scan moves. For example, with (a b H c) the CharH test first
			// succeeds at H, when S1 covers the run from a up to H.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, x));
			while (exp != Compound.nil)
			{
				// The first position where a CharH element starts the tail wins. Its results are
				// interleaved with continuation 49, which receives this position and the original
				// frame.
				if ((first_1 = SkipDotsMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable r = first_1;
					PatternMatchClosure s = this;
					int i = 49;
					Object[] y = new Object[]{exp, iseg, first, env, globals};
					return r.interleave(new GenericPromise(s, i, y));
				}
				exp = exp.cdr;
				x.setEnd(exp);
			}
			// At nil SkipDotsMarker returns the empty stream, so a list with no CharH element
			// yields no match.
			return SkipDotsMarker(exp, cframe, env, globals);
		}

		public Flowable SkipDotsMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The tail must start with CharH. The marker is dropped, and the rest is both the scan
			// position and the segment start for MatchSegmentElements.
			if (exp != Compound.nil && exp.car.equalp(VbNameMappings.CharH))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentElements(exp, exp, env, cframe, globals);
		}

		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable first = null;
			Frame first_1 = cframe;
			Flowable result_x = cframe;
			SegmentAtom x = new SegmentAtom(iseg, exp);
			first_1 = first_1.addBinding(new Binding(SymbolCatalog.Letters, x));
			while (exp != Compound.nil)
			{
				// At each position the rest is first tried as a CharM-led sequence. If that
				// succeeds, continuation 47 is interleaved with the results.
				if ((first = MatchSequenceElements(exp, first_1, env, globals)) != KStream.theEmptyStream)
				{
					Flowable r = first;
					PatternMatchClosure s = this;
					int i = 47;
					Object[] y = new Object[]{exp, iseg, cframe, env, globals};
					return r.interleave(new GenericPromise(s, i, y));
				}
				// The current element joins the Letters segment only when MatchOptionalPattern
				// succeeds. Any element it rejects ends the whole match with the empty stream.
				if ((result_x = MatchOptionalPattern(exp.car, (Frame)result_x, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// One frame lets the loop continue in place. Several frames are passed to
					// function 48 along with the advanced position.
					if (result_x.isSingletonStream())
					{
						result_x = (Frame)result_x.getHead();
					}
					else
					{
						Flowable r = result_x;
						PatternMatchClosure s = this;
						int i = 48;
						Object[] y = new Object[]{exp, iseg, globals};
						return r.flatmap(new GenericInternalFunction(s, i, y));
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				x.setEnd(exp);
			}
			// Once every element has been consumed, MatchSequenceElements receives nil and returns
			// the empty stream.
			return MatchSequenceElements(exp, first_1, env, globals);
		}

		/// <summary>
		/// Works as negation: the input frame is returned unchanged only when
		/// MatchPatternWithInterleave finds nothing, and any bindings that match would have made
		/// are dropped.
		/// </summary>
		public Flowable MatchOptionalPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (MatchPatternWithInterleave(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The head must equal CharM. Each resulting frame then goes to function 45 with the tail
		/// and the list itself. An empty list fails.
		/// </summary>
		public Flowable MatchSequenceElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable r = MatchLeadingEllipsis(exp.car, cframe, env, globals);
				PatternMatchClosure s = this;
				int i = 45;
				Object[] y = new Object[]{exp.cdr, exp, env, globals};
				return r.flatmap(new GenericInternalFunction(s, i, y));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRepeatedBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable first = null;
			Frame first_1 = cframe;
			SegmentAtom x = new SegmentAtom(iseg, exp);
			// Ms is bound in cframe, while the loop's tests run on first_1, which lacks that
			// binding.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Ms, x));
			while (exp != Compound.nil)
			{
				// Leading elements equal to CharM are consumed, and the loop stops at the first
				// other element. For example, (M M a b) leaves Ms over (M M) and passes (a b) on
				// to be bound as S2.
				if ((first = MatchEllipsisSymbol(exp.car, first_1, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (first.isSingletonStream())
					{
						first_1 = (Frame)first.getHead();
					}
					else
					{
						// More than one frame is handed to function 44 with the advanced position.
						Flowable r = first;
						PatternMatchClosure s = this;
						int i = 44;
						Object[] y = new Object[]{exp, iseg, env, globals};
						return r.flatmap(new GenericInternalFunction(s, i, y));
					}
				}
				else
				{
					break;
				}
				x.setEnd(exp);
			}
			return BindRemainingSegment(exp, cframe, env, globals);
		}

		public Flowable MatchEllipsisSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.CharM))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchLeadingEllipsis(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.CharM))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable BindRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Always succeeds with one frame: S2 is bound to a segment from exp to the end of the
			// list.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchPatternWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame result_x = cframe;
			Flowable first = null;
			// A CharY element matches here. Continuation 43 is interleaved with the result as a
			// further alternative, using the frame from before the test.
			first = MatchSymbolVariant(exp, cframe, env, globals);
			Flowable r = first;
			PatternMatchClosure s = this;
			int i = 43;
			Object[] y = new Object[]{exp, result_x, env, globals};
			return r.interleave(new GenericPromise(s, i, y));
		}

		public Flowable MatchSymbolAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.CharD))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchSymbolVariant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.CharY))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable TestPatternMatch(Environment env, Globals globals)
		{
			// Only the first value of P's stream is matched, starting from an empty frame. A match
			// yields TRUE and no match yields FALSE.
			Sexp exp = env.lookupVariable(SymbolCatalog.P).getHead();
			Flowable first = null;
			Frame cframe = PairFrame.nil;
			if ((first = MatchPatternAgainst(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				first = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		public Flowable MatchPatternAgainst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame first = cframe;
			Flowable first_1 = null;
			// The AmpId test is tried first, and continuation 42 is interleaved with the original
			// frame.
			first_1 = MatchFlaggedFunctor(exp, cframe, env, globals);
			Flowable r = first_1;
			PatternMatchClosure s = this;
			int i = 42;
			Object[] y = new Object[]{exp, first, env, globals};
			return r.interleave(new GenericPromise(s, i, y));
		}

		public Flowable MatchExpressionDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchWrappedExpression(exp, cframe, env, globals);
		}

		public Flowable MatchWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a Compound whose cdr holds the operands. A null
			// result means the form is absent.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return MatchExpressionTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchExpressionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must pass MatchCheckedFunctor. Each resulting frame then goes
				// to function 41 with the remaining operands.
				Flowable r = MatchCheckedFunctor(exp.car, cframe, env, globals);
				PatternMatchClosure s = this;
				int i = 41;
				Object[] y = new Object[]{exp.cdr, env, globals};
				return r.flatmap(new GenericInternalFunction(s, i, y));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element list is accepted. Both nil and lists of two or more fail.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return MatchWrappedSingle(exp.car, cframe, env, globals);
			}
		}

		public Flowable MatchWrappedSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{
				// The AmpParamList form must have no operands, which MatchEmptyTail checks.
				return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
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

		public Flowable MatchCheckedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts an AmpId form whose operands are exactly one element equal to TimeName.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return MatchFlagTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFlagTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one operand. Both an empty operand list and extra operands fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameMappings.TimeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFlaggedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Performs the same AmpId and TimeName check as MatchCheckedFunctor. This one is the
			// first step of MatchPatternAgainst.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return MatchFlagEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFlagEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(VbNameMappings.TimeName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything other than a SegmentAtom fails. For a SegmentAtom, the elements it spans
			// are matched as a list.
			if (exp is SegmentAtom)
			{
				return MatchSegmentPrefix(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// P is bound to the first element. Lists with fewer than two elements fail.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The second element is passed to EvaluateAtom. Its frames go through function 38
				// and then function 40, which receives the elements after the second.
				Flowable r = EvaluateAtom(exp.car, cframe, env, globals);
				PatternMatchClosure s = this;
				int i = 38;
				Object[] y = new Object[]{env, globals};
				Flowable r_1 = r.flatmap(new GenericInternalFunction(s, i, y));
				PatternMatchClosure s_1 = this;
				int i_1 = 40;
				Object[] y_1 = new Object[]{exp.cdr, env, globals};
				return r_1.flatmap(new GenericInternalFunction(s_1, i_1, y_1));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSegmentEntry(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list is passed as both the scan position and the segment start.
			return EvaluateAndSequence(exp, exp, cframe, env, globals);
		}
	}
}
