/*
 * Matches strings and nested terms against fixed patterns that split a character list at a marker
 * which no later marker follows, returning streams of binding frames where KStream.theEmptyStream
 * means no match. Each matcher returns either its input frame, which acts as a single-solution
 * stream, or the empty stream. It then chains into the next matcher with the remaining list and
 * the frame. Segment bindings hold a SegmentAtom whose end is moved in place while scanning, so an
 * earlier frame sees the final extent. ApplyMatchRule uses only the first solution, and
 * InstallMatchRules updates variables in a fixed order, forcing each result.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
	public partial class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a StringAtom, whose characters are matched as a list; any other
		/// expression yields the empty stream.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchCompound(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			#line 35
			Compound exp_1 = exp;
            // The list is both segment start and scan position, so the leading segment starts
            // empty.
            return MatchStarSegment(exp_1, exp_1, cframe, env, globals);
		}
		/// <summary>
		/// Tries every split of exp, with m138070 bound to the segment from iseg to the current
		/// position. Example with [a, M, b], M the marker: at [a, M, b] the rest fails, so the end
		/// moves to [M, b] and the segment becomes [a]; MatchRestOfPattern then succeeds with
		/// m138060 bound to [b].
		/// </summary>
		public Flowable MatchStarSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the m138070 binding; the promise below receives it
			// instead of the bound frame.
			Frame frame = cframe;
			Flowable result = null;
			SegmentAtom p1_3 = new SegmentAtom(iseg, exp);
			// The binding holds p1_3 itself, so later setEnd calls change what this frame sees for
			// m138070.
			cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, p1_3));
			while(exp != Compound.nil)
			{
				if((result = MatchRestOfPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable lhs = result;
					// After the first successful split, this loop stops scanning. The promise
					// carries the position, segment start and earlier frame, and interleave merges
					// its stream with result.
					return lhs.interleave(new GenericPromise(this, 23, new object[] { exp, iseg, frame, env, globals }));
				}
				p1_3.setEnd(exp= exp.cdr);
			}
			// With the whole list consumed, nothing is left for the marker, so MatchRestOfPattern
			// yields the empty stream.
			return MatchRestOfPattern(exp, cframe, env, globals);
		}
		public Flowable MatchRestOfPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element at the split must equal z1138055; it is consumed and belongs to neither
			// segment.
			if(exp != Compound.nil && exp.car.equalp(SyntaxConstants.z1138055))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds m138060 to the remainder and requires that none of its elements equals z1138055.
		/// Example: [b] accepts b, extends the segment to [b] and returns the bound frame at nil,
		/// while [b, M, c] stops at M and fails.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame frame = cframe;
			SegmentAtom p1_5 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, p1_5));
			while(exp != Compound.nil)
			{
				// Elements are tested against frame, which lacks the m138060 binding; cframe,
				// which carries it, is what gets returned.
				if((result = MatchMarkerOrFail(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(result.isSingletonStream())
					{
						frame = (Frame) result.getHead();
					}
					else
					{
						Flowable lhs = result;
						// A multi-solution result is continued by internal function 22 with the
						// remaining list and segment start instead of this loop.
						return lhs.flatmap(new GenericInternalFunction(this, 22, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// Reached on a marker; exp is not nil here, so this returns the empty stream.
					return MatchEndOfList(exp, cframe, env, globals);
				}
				// Extends the bound segment over the element just accepted.
				p1_5.setEnd(exp);
			}
			return MatchEndOfList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame exactly when exp is not z1138055.
		/// </summary>
		public Flowable MatchMarkerOrFail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(MatchMarkerAtom(exp, cframe, env, globals) == KStream.theEmptyStream)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchMarkerAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(SyntaxConstants.z1138055))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// If the head of z1137827 is a non-empty segment, returns z1137829 from env extended with
		/// the first solution frame; otherwise adjoins PairFrame.nil and returns z1137827 itself.
		/// </summary>
		public Flowable ApplyMatchRule(Environment env, Globals globals)
		{
			#line 39

			Sexp DSSexp = env.lookupVariable(PatternSymbols.z1137827).getHead();
			Flowable firstSolution = null;
			Frame Mf = PairFrame.nil;
			if((firstSolution = MatchSegmentAtom(DSSexp, Mf, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the solution stream is used; any further solutions are ignored.
				env = env.adjoin((Frame) firstSolution.getHead());
				return env.lookupVariable(PatternSymbols.z1137829);
			}
			else
			{
				firstSolution = PairFrame.nil;
				env = env.adjoin((Frame) firstSolution.getHead());
				return env.lookupVariable(PatternSymbols.z1137827);
			}
		}
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return MatchSingleElement(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds z1137829 to the first element and the rest to m137764; an empty list fails.
		/// Example: [x, y, z] gives z1137829 = x and m137764 = [y, z].
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(PatternSymbols.z1137829, exp.car));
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
			// SegmentAtom(exp, nil) spans from exp to the list end, so the whole remainder is
			// bound; iseg is not read.
			return cframe = cframe.addBinding(new Binding(PatternSymbols.m137764, new SegmentAtom(exp, Compound.nil)));
		}

		#line 40 

		public Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the helper means the functor did not match; otherwise exp is used as a
			// compound whose cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1137863)) != null)
			{
				return MatchFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable lhs = MatchSeqCall(exp.car, cframe, env, globals);
				// Each solution for the first argument is continued by internal function 21 with
				// the remaining arguments; no arguments means failure.
				return lhs.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentVariable2(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentVariable2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds z1137819 to a segment over the whole list and always succeeds, even for nil.
			return cframe = cframe.addBinding(new Binding(PatternSymbols.z1137819, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Accepts only a z1137817 term with exactly one argument, itself an m137814 term with one
		/// string argument whose characters go to the marker split.
		/// </summary>
		public Flowable MatchSeqCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1137817)) != null)
			{
				return MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument means a non-empty list whose tail is nil.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSingleAlternative(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null)
			{
				return MatchSingleTail2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleTail2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStringLiteral(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return MatchStringCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchStringCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStringSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split as MatchStarSegment, with z1137809 for the leading segment, m137794 as
		/// marker, z1137799 for the remainder and promise index 20.
		/// </summary>
		public Flowable MatchStringSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable result = null;
			SegmentAtom p1_10 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(PatternSymbols.z1137809, p1_10));
			while(exp != Compound.nil)
			{
				if((result = MatchSkipMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable lhs = result;
					return lhs.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, frame, env, globals }));
				}
				p1_10.setEnd(exp= exp.cdr);
			}
			return MatchSkipMarker(exp, cframe, env, globals);
		}
		public Flowable MatchSkipMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.car.equalp(SyntaxConstants.m137794))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentRest2(exp, exp, cframe, env, globals);
		}
		public Flowable MatchSegmentRest2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame frame = cframe;
			SegmentAtom p1_12 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(PatternSymbols.z1137799, p1_12));
			while(exp != Compound.nil)
			{
				// Fails on any m137794 in the remainder, so only a marker followed by no other
				// marker yields a match.
				if((result = MatchElementOrFail(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if(result.isSingletonStream())
					{
						frame = (Frame) result.getHead();
					}
					else
					{
						Flowable lhs = result;
						// A multi-solution result is continued by internal function 19 instead of
						// this loop.
						return lhs.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return MatchEndOfSegment(exp, cframe, env, globals);
				}
				p1_12.setEnd(exp);
			}
			return MatchEndOfSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame exactly when exp is not m137794.
		/// </summary>
		public Flowable MatchElementOrFail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(MatchLiteralMarker(exp, cframe, env, globals) == KStream.theEmptyStream)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchEndOfSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchLiteralMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(SyntaxConstants.m137794))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Each update reads its inputs before writing, and forceAllSolutions evaluates every
		/// applied result now rather than lazily, so later lines see the new values.
		/// </summary>
		public Flowable InstallMatchRules(Environment env, Globals globals)
		{
			#line 44
			// z1137819 is replaced by applying z1138041 to crossCons of its current value with
			// nil.
			env.setVariable(PatternSymbols.z1137819, env.lookupVariable(PatternSymbols.z1138041).apply(env.lookupVariable(PatternSymbols.z1137819).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// z1137783 and m137784 come from applying m137832 to crossAppend of z1137809 and
			// z1137799, the names the string split binds.
			env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			((Sexp) env.defineVariable(PatternSymbols.m137824, z1138043(env, globals))).forceAllSolutions();

			// Returns whatever m138048 yields once the variables are set.
			return m138048(env, globals);
		}

		#line 46
	}
}
