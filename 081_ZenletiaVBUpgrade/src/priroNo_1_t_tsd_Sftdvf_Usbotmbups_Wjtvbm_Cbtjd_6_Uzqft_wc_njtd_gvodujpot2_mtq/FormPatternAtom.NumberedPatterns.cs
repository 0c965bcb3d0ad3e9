/*
 * Matches string atoms against fixed eight-character patterns, one numbered family per pattern,
 * and returns either the binding frame or the shared empty stream. A MatchString method accepts
 * only a StringAtom, turns it into a character list and hands it to MatchCharList, which starts
 * MatchSegment with the segment start and the scan position both at the list head. MatchSegment
 * binds Rest to a SegmentAtom covering the characters skipped so far, then tries MatchPattern at
 * each later position. The first success is interleaved with a deferred promise so that further
 * results are produced lazily. MatchPattern succeeds only when exactly eight elements remain and
 * each one equals its constant in order.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	public partial class FormPatternAtom : ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a list of exactly eight elements whose characters equal the constants
		/// below, in order. It returns cframe itself, unchanged, as the single result, and the
		/// empty stream on any length or character mismatch. Each check reads car and then steps
		/// exp to cdr, so the order of the checks is the order of the characters.
		/// </summary>
		public  Flowable MatchPattern63(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Testing the length first makes all eight car reads below land on real elements, and
			// it rejects longer lists, so a match must end exactly at the end of the list.
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					// A mismatch returns at once, so the later characters are not examined.
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit2Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit3Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit8Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharE))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit6Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharB))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// No binding is added here, so a match only confirms the frame it was given.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only a StringAtom can match; any other expression gives the empty stream without its
		/// contents being inspected.
		/// </summary>
		public  Flowable MatchString62(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList62(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The whole list is passed as both the segment start and the scan position, so the Rest
		/// segment begins empty.
		/// </summary>
		public  Flowable MatchCharList62(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegment62(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans forward through the list, trying MatchPattern62 at each position and treating the
		/// characters skipped so far as the Rest segment.
		/// </summary>
		public  Flowable MatchSegment62(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame as it was before Rest is bound; the deferred call below is given
			// this frame rather than the extended one.
			Frame a_cframe = cframe;
			Flowable tmp;
			// The segment spans from iseg to exp, and the loop keeps its end equal to the scan
			// position through setEnd.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// Rest is bound once, before the loop, to this segment object; later setEnd calls move
			// its end instead of adding new bindings.
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)seg));
			// Example: for a ten-character list, MatchPattern62 fails the length test at the first
			// two positions, so the segment grows to two characters; at the third position eight
			// remain and the characters are compared.
			while((exp != Compound.nil))
			{
				// Failure is detected by reference comparison with the shared empty-stream
				// instance, so a failing match must return exactly KStream.theEmptyStream.
				if ((tmp = MatchPattern62(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
					// Returns the first result now, interleaved with a GenericPromise that holds
					// this object, the id 62 and the arguments exp, iseg, the frame without Rest,
					// env and globals, so any further results are computed only when the stream is
					// forced.
					return tmp.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 62, new object[]{exp, iseg, a_cframe, env, globals}));
				}
				
				exp = exp.cdr;
				seg.setEnd(exp);
			}
		
			// Reached once the whole list is consumed with exp at nil; MatchPattern62 then fails
			// its eight-element length test, so this returns the empty stream.
			return MatchPattern62(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same shape as MatchPattern63 but with its own eight constants. MatchSegment62 applies it
		/// at each position, and because it needs exactly eight elements, only the position eight
		/// from the end can succeed.
		/// </summary>
		public  Flowable MatchPattern62(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit2Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit6Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharB))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit5Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit5Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point of family 61; it differs from family 62 only in calling MatchCharList61.
		/// </summary>
		public  Flowable MatchString61(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList61(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts family 61's scan with an empty Rest segment at the list head.
		/// </summary>
		public  Flowable MatchCharList61(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegment61(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as MatchSegment62, but it tests with MatchPattern61 and tags its deferred call
		/// with id 61, matching the method suffix.
		/// </summary>
		public  Flowable MatchSegment61(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a_cframe = cframe;
			Flowable tmp;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)seg));
			while((exp != Compound.nil))
			{
				if ((tmp = MatchPattern61(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
					return tmp.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 61, new object[]{exp, iseg, a_cframe, env, globals}));
				}
				
				exp = exp.cdr;
				seg.setEnd(exp);
			}
		
			return MatchPattern61(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Eight-element check for family 61; it returns cframe on a full match and the empty
		/// stream otherwise.
		/// </summary>
		public  Flowable MatchPattern61(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit8Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharB))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharC))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit8Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point of family 60; a non-string expression fails immediately.
		/// </summary>
		public  Flowable MatchString60(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList60(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts family 60's scan with an empty Rest segment at the list head.
		/// </summary>
		public  Flowable MatchCharList60(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegment60(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as the other segment methods, using MatchPattern60 and promise id 60; the
		/// final call after the loop sees nil and fails the length test.
		/// </summary>
		public  Flowable MatchSegment60(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a_cframe = cframe;
			Flowable tmp;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)seg));
			while((exp != Compound.nil))
			{
				if ((tmp = MatchPattern60(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
					return tmp.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 60, new object[]{exp, iseg, a_cframe, env, globals}));
				}
				
				exp = exp.cdr;
				seg.setEnd(exp);
			}
		
			return MatchPattern60(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Eight-element check for family 60, compared character by character in list order.
		/// </summary>
		public  Flowable MatchPattern60(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit9Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharA))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharA))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point of family 59; a non-string expression fails immediately.
		/// </summary>
		public  Flowable MatchString59(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList59(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts family 59's scan with an empty Rest segment at the list head.
		/// </summary>
		public  Flowable MatchCharList59(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegment59(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same scan as the other segment methods, using MatchPattern59 and promise id 59; the
		/// deferred call receives the frame without the Rest binding.
		/// </summary>
		public  Flowable MatchSegment59(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame a_cframe = cframe;
			Flowable tmp;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.Rest, (Flowable)seg));
			while((exp != Compound.nil))
			{
				if ((tmp = MatchPattern59(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
					return tmp.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 59, new object[]{exp, iseg, a_cframe, env, globals}));
				}
				
				exp = exp.cdr;
				seg.setEnd(exp);
			}
		
			return MatchPattern59(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Eight-element check for family 59; any length other than eight returns the empty stream
		/// before any character is read.
		/// </summary>
		public  Flowable MatchPattern59(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit7Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.CharF))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp)ConversionConstants.Digit0Char))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Entry point of family 58; a non-string expression fails immediately.
		/// </summary>
		public  Flowable MatchString58(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharList58(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts family 58's segment scan at the list head, as the other CharList methods do.
		/// </summary>
		public  Flowable MatchCharList58(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegment58(exp, exp, cframe, env, globals);
		}
	}
}
