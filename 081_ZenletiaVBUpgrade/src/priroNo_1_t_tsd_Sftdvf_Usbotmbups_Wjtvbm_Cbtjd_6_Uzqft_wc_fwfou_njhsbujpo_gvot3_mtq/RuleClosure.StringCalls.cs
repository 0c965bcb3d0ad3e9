/*
 * Matches parsed call expressions against fixed patterns and returns a Flowable of Frames, where
 * the empty stream means no match and a bare Frame is a single successful match. Each chain of
 * methods checks the functor, then the argument count, then converts a StringAtom to a character
 * list that is bound or scanned as segments. The scanning methods add a segment binding first and
 * then extend that segment object in place with setEnd while they walk the list. Multi-way results
 * are handed on through flatmap and interleave with GenericInternalFunction or GenericPromise
 * objects, each selected by an index together with the captured arguments.
 */
#pragma warning disable 109
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq { 
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	/// <summary>
	/// Accepts only an m137814 call with exactly one string argument and binds m138070 to that
	/// string's whole character list.
	/// </summary>
	public Flowable MatchStringCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A non-null result from the functor check is treated as the compound whose cdr holds the
		// argument list.
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null) {
			return MatchStringCallArguments((( Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchStringCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Exactly one argument is required; an empty list or two or more arguments give the empty
		// stream.
		if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
			return MatchStringCallArgument(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchStringCallArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			return MatchStringCallCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchStringCallCharacters(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindStringCallSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// The segment runs from exp to nil, so it covers every remaining character.
	/// </summary>
	public Flowable BindStringCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, new SegmentAtom(exp,  Compound.nil)));
	}
	/// <summary>
	/// Matches a z1138049 call whose first argument is a keyword-string call, then feeds each
	/// resulting frame to continuation 5 with the remaining arguments.
	/// </summary>
	public Flowable MatchOuterCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null) {
			return MatchOuterCallArguments((( Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchOuterCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil)) {
			return MatchKeywordStringCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Checks that a single string argument spells exactly the characters already bound to m138070.
	/// </summary>
	public Flowable MatchBoundStringArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
			return MatchBoundStringArgument(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchBoundStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			return MatchBoundStringCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchBoundStringCharacters(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchBoundSegmentPrefix(exp, cframe, env, globals);
	}
	public Flowable MatchBoundSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
		Compound end = null;
		Compound start = null;
		// Requires m138070 to be bound before this call; a binding that is not a SegmentAtom
		// throws instead of failing quietly.
		Sexp boundValue = ((Sexp) cframe.getBinding(PatternSymbols.m138070).firstValue());
		if (!(boundValue is SegmentAtom)) {
			throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
		} else {
			SegmentAtom segment = ( SegmentAtom) boundValue;
			end = ((SegmentAtom) segment).getEnd();
			start = ((SegmentAtom) segment).getStart();
		}
		// Walks the bound segment from start to end, consuming one input character per segment
		// element; a mismatch or running out of input fails. For a bound "ab", the input "ab"
		// leaves nil here and "abc" leaves "c".
		while (start != end) {
			if (!(exp == Compound.nil)) {
				if (!(exp.car.equalp(start.car))) {
					return KStream.theEmptyStream;
				}
			} else {
				return KStream.theEmptyStream;
			}
			start = (( Compound) start).cdr;
			exp = exp.cdr;
		}
		// Whatever input is left after the prefix must be empty, so the string must equal the
		// segment exactly, not merely start with it.
		return MatchBoundStringEnd(exp, cframe, env, globals);
	}
	public Flowable MatchBoundStringEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Same functor and arity checks as MatchStringCall, but the characters are split around a
	/// keyword element instead of being bound whole.
	/// </summary>
	public Flowable MatchKeywordStringCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null) {
			return MatchKeywordStringArguments((( Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchKeywordStringArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
			return MatchKeywordStringArgument(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchKeywordStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is StringAtom) {
			return MatchKeywordStringCharacters(((StringAtom) exp).toCharList(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchKeywordStringCharacters(Compound exp, Frame cframe, Environment env, Globals globals) {
		return ScanForKeyword(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m138070 to the characters before the keyword and m138060 to those after it. Trace with
	/// input a b K c d, where K is the keyword element: the segment starts empty, grows to "a b" as
	/// non-matching positions are skipped, and then MatchKeywordAt at K binds the rest "c d".
	/// </summary>
	public Flowable ScanForKeyword(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame baseFrame = cframe;
		Flowable f = null;
		// The segment starts empty because its end is the same cell as its start.
		SegmentAtom newSegment = new SegmentAtom(iseg, exp);
		// baseFrame keeps the frame without this binding so that the promise can restart from it.
		cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, newSegment));
		while (!(exp == Compound.nil)) {
			// On the first position where the keyword matches, the frames found so far are
			// interleaved with promise 4, which captures this position.
			if (!(( f = MatchKeywordAt(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
				return f.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, baseFrame, env, globals }));
			} else {
				exp = exp.cdr;
				// Moves the segment's end forward so that the bound prefix covers every skipped
				// character.
				newSegment.setEnd(exp);
			}
		}
		// Reached only when exp is nil, where MatchKeywordAt returns the empty stream.
		return MatchKeywordAt(exp, cframe, env, globals);
	}
	/// <summary>
	/// The current element must equal SyntaxConstants.z1138055; it is skipped and belongs to
	/// neither bound segment.
	/// </summary>
	public Flowable MatchKeywordAt(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil) && exp.car.equalp(SyntaxConstants.z1138055)) {
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return MatchRestWithoutKeyword(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds m138060 to the characters after the keyword and succeeds only when none of them is
	/// another keyword element.
	/// </summary>
	public Flowable MatchRestWithoutKeyword(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable f = null;
		Frame baseFrame = cframe;
		SegmentAtom newSegment = new SegmentAtom(iseg, exp);
		// The element tests below use baseFrame, which lacks this new binding; cframe carries it
		// to the result.
		cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, newSegment));
		while (!(exp == Compound.nil)) {
			// MatchNonKeyword succeeds, returning the frame it was given, only when the element is
			// not the keyword.
			if (!(( f = MatchNonKeyword(exp.car, baseFrame, env, globals)) == KStream.theEmptyStream)) {
				exp = exp.cdr;
				// A stream with several frames is handed to continuation 3 with the rest of the
				// input; a single frame becomes the base frame for the next element.
				if (!( f).isSingletonStream()) {
					return f.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
				} else {
					baseFrame = (( Frame) (( Flowable) f).getHead());
				}
			} else {
				// A second keyword leaves exp non-nil, so this end check fails the whole match.
				return MatchCharactersEnd(exp, cframe, env, globals);
			}
			// Grows the bound segment to include the element just accepted.
			newSegment.setEnd(exp);
		}
		return MatchCharactersEnd(exp, cframe, env, globals);
	}
	/// <summary>
	/// Inverts MatchKeywordElement, so success and failure are swapped.
	/// </summary>
	public Flowable MatchNonKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(MatchKeywordElement(exp, cframe, env, globals) == KStream.theEmptyStream)) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	public Flowable MatchCharactersEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchKeywordElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp.equalp(SyntaxConstants.z1138055))) {
			return KStream.theEmptyStream;
		} else return cframe;
	}
	/// <summary>
	/// Splits the segment held in variable z1137827 into its first element and the rest, then
	/// returns the lookup of the first element. For a segment (3 4 5), z1137829 is bound to 3 and
	/// m137764 to (4 5).
	/// </summary>
	public Flowable EvaluateFirstDimension(Environment env, Globals globals) {
		Sexp currentDimensions = ((Sexp) env.lookupVariable(PatternSymbols.z1137827).getHead());
		Flowable f = null;
		Frame preFrame = ( Frame)PairFrame.nil;
		// The match starts from the empty PairFrame, so only the bindings made here are adjoined.
		if (!(( f = MatchDimensionSegment(currentDimensions, preFrame, env, globals)) == KStream.theEmptyStream)) {
			env = env.adjoin(( Frame) ( ( Flowable) f).getHead());
			return env.lookupVariable(PatternSymbols.z1137829);
		} else {
			// When the value is not a SegmentAtom or is empty, an empty frame is adjoined and the
			// original z1137827 value is returned unchanged.
			f = ( Flowable)PairFrame.nil;
			env = env.adjoin(( Frame) ( ( Flowable) f).getHead());
			return env.lookupVariable(PatternSymbols.z1137827);
		}
	}
	public Flowable MatchDimensionSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (exp is SegmentAtom) {
			return BindFirstDimension(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// An empty segment fails, so z1137829 is only bound when there is a first element.
	/// </summary>
	public Flowable BindFirstDimension(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil)) {
			cframe = cframe.addBinding(new Binding(PatternSymbols.z1137829, exp.car));
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		return BindRemainingDimensions(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// The rest can be nil, which gives an empty but still successful m137764 segment.
	/// </summary>
	public Flowable BindRemainingDimensions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(PatternSymbols.m137764, new SegmentAtom(exp,  Compound.nil)));
	}
	/// <summary>
	/// Matches an m137822 call whose first argument is a z1137817 call that wraps exactly one
	/// m137814 call; each frame from that inner match goes to continuation 2 with the remaining
	/// arguments.
	/// </summary>
	public Flowable MatchWrappedCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137822)) != null) {
			return MatchWrappedCallArguments((( Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchWrappedCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil)) {
			return MatchInnerCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchWrappedCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindWrappedCallRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Binds z1137819 to every argument after the first, possibly none.
	/// </summary>
	public Flowable BindWrappedCallRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		return cframe = cframe.addBinding(new Binding(PatternSymbols.z1137819, new SegmentAtom(exp,  Compound.nil)));
	}
	public Flowable MatchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1137817)) != null) {
			return MatchInnerCallArguments((( Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchInnerCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!(exp == Compound.nil) && exp.cdr == Compound.nil) {
			return MatchHeadCall(exp.car, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The m137814 call's own argument list goes to EvaluateHead unchecked, so its arity is not
	/// tested here.
	/// </summary>
	public Flowable MatchHeadCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if ((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null) {
			return EvaluateHead((( Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
	}
}
}
