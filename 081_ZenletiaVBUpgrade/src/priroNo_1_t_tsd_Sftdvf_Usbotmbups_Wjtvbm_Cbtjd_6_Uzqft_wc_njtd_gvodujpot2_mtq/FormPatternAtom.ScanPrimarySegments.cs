/*
 * Tests whether a string's character list ends in one of several fixed eight-character sequences,
 * and yields a stream of matching frames or the shared empty stream. Each DispatchXAtom accepts
 * only a StringAtom, turns it into a character list and passes it through ScanXAtom to the
 * Segments scanner of the next stage, so DispatchPrimaryAtom ends in MatchSecondaryPattern and
 * DispatchQuaternaryAtom ends in MatchQuinaryPattern. Each Segments scanner binds Rest to a
 * SegmentAtom that starts at the list head, then walks the list and tries its Match method at
 * every remaining suffix. Every Match method requires exactly eight remaining items, so only the
 * last eight characters can succeed. On success, the match stream is interleaved with a
 * GenericPromise that holds the current position and the caller's frame.
 */
using Zenletia.Kablok.Runtime;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
	public partial class FormPatternAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Walks exp one cell at a time and returns at the first position where MatchPrimaryPattern
		/// gives a non-empty result. iseg marks where the Rest segment starts, so passing the same
		/// list for both arguments starts with an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPrimarySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame as the caller passed it, before the Rest binding below is added.
			// This unextended frame, not cframe, is the one stored in the promise.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			// The segment runs from iseg to exp. It is created once, before the loop, and its end
			// is moved as exp advances, so it always covers the elements skipped so far.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// addBinding's result replaces cframe, so every match attempt below, and any frame a
			// match returns, carries the Rest binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, segmentAtom));
			// The walk ends when exp is the Compound.nil instance, compared by reference.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Failure is detected by reference comparison with the single
				// KStream.theEmptyStream object, so a match method must return exactly that object
				// to mean no match.
				if ((flowable = MatchPrimaryPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The scan stops at the first success. The match stream is interleaved with a
					// promise built from this object, an integer code, the current exp, iseg and
					// the saved frame, so positions after exp are not tried in this call.
					return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 77, new object[]
					{
						exp,
						iseg,
						frame,
						env,
						globals
					}));
				}
				// Moving exp on one cell also widens the Rest segment by that element. For a
				// ten-character list, the third attempt sees eight items left and a segment
				// holding the first two.
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			// Reached only when no position matched. One final attempt is made with exp at nil,
			// the empty remainder after the last element.
			return MatchPrimaryPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only for a list of exactly eight items whose elements equal, by equalp and in
		/// order, the eight ConversionConstants characters checked below. It returns the frame it
		/// received, which serves as the result Flowable, or the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checking the length first ensures the eight fixed cdr steps below never run past the
			// end of the list. This check is also what limits a successful scan to the last eight
			// items.
			if (exp.Length() == 8)
			{
				// After each check passes, exp moves one cell on. The first element that differs
				// returns the empty stream at once, and later elements are not examined.
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharF))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharF))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharC))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// All eight elements matched. No binding is added here, so the result is the
				// scanner's frame, which already holds Rest.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for a whole string expression. Only a StringAtom is handled, and its
		/// toCharList result is handed to ScanPrimaryAtom, which runs ScanSecondarySegments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchPrimaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ScanPrimaryAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			// Any other expression, including a list of characters, yields the empty stream rather
			// than an error.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the character list as both the starting position and the segment start, so Rest
		/// begins as an empty segment at the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPrimaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is a plain tail call with no binding of its own. Everything observable comes
			// from ScanSecondarySegments.
			return ScanSecondarySegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same walk as ScanPrimarySegments, but it tests MatchSecondaryPattern at each position. A
		/// seven-character string reaches nil without any attempt seeing eight items, so the result
		/// is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondarySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Rest is rebound on each call to this scanner. Whatever Rest the incoming frame held
			// is shadowed in the frames tried below, assuming the lookup finds the newest binding
			// first.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, segmentAtom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((flowable = MatchSecondaryPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise stores the same five values as the other scanners' promises. It
					// differs only in its integer code and in being built by this stage.
					return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 76, new object[]
					{
						exp,
						iseg,
						frame,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				// The segment object was already placed in cframe's binding, so its end is moved
				// in place rather than rebinding Rest at each step.
				segmentAtom.setEnd(exp);
			}
			return MatchSecondaryPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Fixed eight-item check with the same structure as MatchPrimaryPattern. It shares the
		/// first three constants with that pattern, so a list can pass three checks here and still
		/// fail on the fourth.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A list of nine or more items fails here without any element being compared. The
			// scanner reaches the length-eight suffix only after stepping past the extra items.
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharC))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit4Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharD))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit2Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// Success returns the caller's frame unchanged. Its Rest segment is whatever
				// ScanSecondarySegments had skipped before this position.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Like DispatchPrimaryAtom, it rejects anything that is not a StringAtom. A string is
		/// routed through ScanSecondaryAtom into the tertiary scanner.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ScanSecondaryAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the tertiary scan at the list head with an empty Rest segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanTertiarySegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same walk as the other Segments scanners, testing MatchTertiaryPattern. Because the
		/// pattern needs exactly eight items, a twelve-character list is compared only at its fifth
		/// cell, with Rest holding the first four.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTertiarySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, segmentAtom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((flowable = MatchTertiaryPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// As with the other scanners, the promise keeps iseg so that the segment start
					// is preserved alongside the position where the match occurred.
					return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 75, new object[]
					{
						exp,
						iseg,
						frame,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchTertiaryPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Eight-item check that shares only the first three constants with the primary and
		/// secondary patterns. It returns the scanner's frame on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTertiaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requiring an exact length means an exact eight-character string can match only at
			// the very first position, with an empty Rest segment.
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit7Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit8Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharD))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharE))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Handles only a StringAtom, which is sent through ScanTertiaryAtom into the quaternary
		/// scanner. Any other expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchTertiaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ScanTertiaryAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts the quaternary scan with both position and segment start at the head of the
		/// character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanTertiaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanQuaternarySegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan pattern, testing MatchQuaternaryPattern. The frame stored in the promise is
		/// the one passed in, not the one with Rest added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanQuaternarySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, segmentAtom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((flowable = MatchQuaternaryPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Interleaving with the promise keeps the matches found at this position first
					// in the combined stream, without computing further alternatives here.
					return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 74, new object[]
					{
						exp,
						iseg,
						frame,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchQuaternaryPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Eight-item check that agrees with the earlier patterns only in the first two constants.
		/// A list whose third element differs from those is rejected by this method at the third
		/// comparison.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuaternaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any remainder shorter or longer than eight items gives the empty stream without
			// inspecting its elements.
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharA))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharD))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharD))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharE))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharF))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharF))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				// A successful match returns the frame as received. The cdr walk leaves cframe
				// unchanged.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rejects every expression that is not a StringAtom. A string's characters go through
		/// ScanQuaternaryAtom into the quinary scanner.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQuaternaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ScanQuaternaryAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Begins the quinary scan at the head of the list, with an empty Rest segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanQuaternaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanQuinarySegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same walk as the other scanners, trying MatchQuinaryPattern at every cell and then once
		/// at nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanQuinarySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, segmentAtom));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((flowable = MatchQuinaryPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise is created only on success. When no position matches, the method
					// returns the result of the final attempt at nil without building one.
					return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 73, new object[]
					{
						exp,
						iseg,
						frame,
						env,
						globals
					}));
				}
				exp = exp.cdr;
				segmentAtom.setEnd(exp);
			}
			return MatchQuinaryPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Eight-item check whose first two constants are shared with every other pattern here. The
		/// remaining six decide whether it matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuinaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Because the length is tested first, the eight element comparisons below only ever
			// run on a remainder of exactly eight cells.
			if (exp.Length() == 8)
			{
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit0Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharB))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit3Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharD))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharE))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.CharF))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if (!exp.car.equalp(ConversionConstants.Digit5Char))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point for the quinary stage. Only a StringAtom is converted to a character list
		/// and passed to ScanQuinaryAtom; every other expression returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQuinaryAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return ScanQuinaryAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
