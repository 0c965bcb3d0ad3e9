/*
 * Matches a list of characters against five fixed eight-character tails and returns a stream of
 * frames, one for each way a pattern fits. For each pattern there is a scanner (EvaluateFrom or an
 * Evaluate…CharsFrom method) and a Match method. The scanner walks every suffix of the list while
 * a single SegmentAtom, bound to Rest in the frame, spans from the list's start to the current
 * position. The Match method accepts a suffix only when it is exactly the eight expected
 * characters. So a list can match only when it ends with that tail, and Rest then covers
 * everything before it. Patterns two to five also have an Atom entry that accepts only a
 * StringAtom, turns it into a character list and hands it to the Chars scanner.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	public partial class FormPatternAtom : ClosureAtom
	{
		/// <summary>
		/// Entry for the first pattern, which takes a list directly and has no StringAtom entry;
		/// the same list is passed as both the start and the current position.
		/// </summary>
		public Flowable Evaluate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// For example, with (x y 0 0 8 2 0 0 4 B) the suffixes of length 10 and 9 fail, the suffix
		/// of length 8 matches, and the frame returned has Rest spanning from x up to that suffix.
		/// </summary>
		public Flowable EvaluateFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame as it was before the Rest binding below, so it can go into the
			// promise.
			Frame lastFrame = cframe;
			Flowable myResult = null;
			// This one SegmentAtom stays inside the bound frame and is moved with setEnd, so Rest
			// in that frame always reflects the current scan position.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, sa));

			while(exp != Compound.nil)
			{
				// Any result other than the shared empty stream counts as a match.
				if ((myResult = MatchFirstForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return (myResult).interleave(new GenericPromise(this, 110, new object[]{exp, iseg, lastFrame, env, globals}));
				exp = exp.cdr;
				// Moves the end of Rest forward to the next suffix, so it now includes the element
				// just skipped.
				sa.setEnd(exp);
			}
			// After the loop exp is the empty list, so this last attempt fails the length check.
			return MatchFirstForm(exp, cframe, env, globals);
}
		/// <summary>
		/// Returns cframe itself as the result when all eight elements match, and the shared empty
		/// stream otherwise. It never adds bindings of its own.
		/// </summary>
		public Flowable MatchFirstForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requiring exactly eight elements means that only the last eight elements of the
			// scanned list can match, and that every car below exists.
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit2Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit4Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				// On success the frame already carries the Rest binding set by the scanner.
				return cframe;
			}
			else return KStream.theEmptyStream;
}
		/// <summary>
		/// Any Sexp that is not a StringAtom, such as a symbol or a list, yields no matches instead
		/// of an error.
		/// </summary>
		public Flowable EvaluateSecondAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return EvaluateSecondChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
}
		public Flowable EvaluateSecondChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSecondCharsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works the same way as EvaluateFrom, but tests each suffix with MatchSecondForm and gives
		/// its promise a different fixed number.
		/// </summary>
		public Flowable EvaluateSecondCharsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastFrame = cframe;
			Flowable myResult = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, sa));

			while(exp != Compound.nil)
			{
				if ((myResult = MatchSecondForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return (myResult).interleave(new GenericPromise(this, 109, new object[]{exp, iseg, lastFrame, env, globals}));
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			// Gets the empty list here, so it cannot match, as at the end of EvaluateFrom.
			return MatchSecondForm(exp, cframe, env, globals);
}
		/// <summary>
		/// Compares the characters in order against the second fixed tail and stops at the first
		/// one that differs.
		/// </summary>
		public Flowable MatchSecondForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharE))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit2Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit2Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharA))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
}
		/// <summary>
		/// Same entry pattern as EvaluateSecondAtom, leading to the third tail.
		/// </summary>
		public Flowable EvaluateThirdAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return EvaluateThirdChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
}
		public Flowable EvaluateThirdChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateThirdCharsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same as the other scanners, but it uses MatchThirdForm and its own number in the
		/// promise.
		/// </summary>
		public Flowable EvaluateThirdCharsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastFrame = cframe;
			Flowable myResult = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, sa));

			while(exp != Compound.nil)
			{
				if ((myResult = MatchThirdForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return (myResult).interleave(new GenericPromise(this, 108, new object[]{exp, iseg, lastFrame, env, globals}));
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchThirdForm(exp, cframe, env, globals);
}
		/// <summary>
		/// Checks the third fixed tail in the same eight-step, stop-at-first-difference way.
		/// </summary>
		public Flowable MatchThirdForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharD))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit7Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit9Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit3Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
}
		/// <summary>
		/// Accepts only a StringAtom; anything else gives the empty stream.
		/// </summary>
		public Flowable EvaluateFourthAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return EvaluateFourthChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
}
		public Flowable EvaluateFourthChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFourthCharsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same as the other scanners, but it uses MatchFourthForm and its own number in the
		/// promise.
		/// </summary>
		public Flowable EvaluateFourthCharsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastFrame = cframe;
			Flowable myResult = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, sa));

			while(exp != Compound.nil)
			{
				if ((myResult = MatchFourthForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return (myResult).interleave(new GenericPromise(this, 107, new object[]{exp, iseg, lastFrame, env, globals}));
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchFourthForm(exp, cframe, env, globals);
}
		/// <summary>
		/// Checks the fourth tail. Its second four characters repeat its first four, yet each
		/// position is still compared on its own.
		/// </summary>
		public Flowable MatchFourthForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
}
		/// <summary>
		/// Accepts only a StringAtom and leads to the fifth tail.
		/// </summary>
		public Flowable EvaluateFifthAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
				return EvaluateFifthChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
}
		public Flowable EvaluateFifthChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFifthCharsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same as the other scanners, but it uses MatchFifthForm and its own number in the
		/// promise.
		/// </summary>
		public Flowable EvaluateFifthCharsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame lastFrame = cframe;
			Flowable myResult = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, sa));

			while(exp != Compound.nil)
			{
				if ((myResult = MatchFifthForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return (myResult).interleave(new GenericPromise(this, 106, new object[]{exp, iseg, lastFrame, env, globals}));
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return MatchFifthForm(exp, cframe, env, globals);
}
		/// <summary>
		/// Checks the fifth tail, which is made up only of the characters used for 0 and 8.
		/// </summary>
		public Flowable MatchFifthForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				// As in the other Match methods, success returns the scanner's frame unchanged.
				return cframe;
			}
			else return KStream.theEmptyStream;
}
	}
}
