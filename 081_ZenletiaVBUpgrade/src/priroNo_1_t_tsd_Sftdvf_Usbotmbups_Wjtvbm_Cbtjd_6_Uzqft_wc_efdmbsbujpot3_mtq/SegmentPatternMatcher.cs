/*
 * Matches a list expression against a fixed sequence of sub-patterns and returns a stream of
 * frames, each holding the bindings of one successful match, with the empty stream meaning no
 * match. match starts from an empty frame and chains these steps in order: a greedy run of
 * elements accepted by MatchElement, one element bound as it is plus one element checked by
 * MatchWfeFunctorThree, a run of MatchLoopItem elements, a run of MatchGroupItem elements, and
 * finally the remaining elements. Each run binds a SegmentAtom before scanning and widens its end
 * in place, so the bound segment spans the elements accepted so far. When an element check yields
 * several frames, the run passes its position to flatmap with a GenericInternalFunction, and call
 * maps that numeric label back to the method that resumes the scan. Register and the constructor
 * bind the instance into an environment, and execbody adds three methods through RuleClosure4.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{

	[Serializable]
	public class SegmentPatternMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Creates a matcher for env and globals and defines functor in env as that instance. The
		/// constructor also defines SymbolCatalog.z182999 in the same env, so one Register call
		/// adds two variables.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Register (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable (functor, new SegmentPatternMatcher (env, globals));
		}

		/// <summary>
		/// Defines three methods on env through RuleClosure4 with labels 0, 1 and 4, but only when
		/// env.IsInitialized() returns false; once it returns true, a call defines nothing.
		/// </summary>
		public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) { if (!(env.IsInitialized ())) {

		env.defineMethod (SymbolCatalog.m82292, new RuleClosure4 (0, env, globals));
		env.defineMethod (SymbolCatalog.m82402, new RuleClosure4 (1, env, globals));
		env.defineMethod (SymbolCatalog.m82296, new RuleClosure4 (4, env, globals));
}
}

		/// <summary>
		/// Starts from the empty PairFrame.nil so no earlier bindings carry in, and passes exp
		/// twice because the first segment both begins and is scanned from the head of the list.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentSequence (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy scan of the leading run. iseg is where the run began and exp is the current
		/// position. When resumed through call label 4 the two differ, so the segment still starts
		/// at the original head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			// The segment starts empty, with start and end both at exp, and is bound under m83434
			// before any element is read. Because the binding holds this same object, each later
			// setEnd widens the bound segment.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			// Only cframe gets the segment binding; nframe keeps the frame without it, and each
			// element check sees nframe.
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.m83434, newSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// An element is accepted when MatchElement returns anything but the empty stream;
				// the first rejected element ends the run and becomes the start of the tail.
				if (!((res = MatchElement (exp.car, nframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					exp = exp.cdr;
					// A single resulting frame is taken over and the loop goes on; with several
					// frames, each alternative has to be resumed on its own.
					if (res.isSingletonStream ()) {
						nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead ();
					} else {
						// Carries exp, already past the accepted element, and iseg. Call label 4
						// re-enters this method for each frame in res and binds a new segment from
						// iseg to exp in that frame.
						return res.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 4, exp, iseg, env, globals));
					}
				} else {
					// The tail continues from cframe, the incoming frame plus the segment binding,
					// not from nframe.
					return MatchSequenceTail (exp, cframe, env, globals);
				}
				// Moves the segment end past the element just accepted. Example: for (s1 s2 y t),
				// after s1 is accepted the bound segment covers (s1).
				newSeg.setEnd (exp);
			}
			// Reached when every element passed; MatchSequenceTail then sees nil and returns the
			// empty stream, so a list made only of accepted elements does not match.
			return MatchSequenceTail (exp, cframe, env, globals);
		}

		/// <summary>
		/// Element check for the leading run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSimpleFunctor (exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs at least two elements after the leading run. The first is bound unchanged under
		/// z183431. The second must pass MatchWfeFunctorThree, and for each frame that yields, call
		/// label 3 continues with the rest in MatchSegmentList. Example: for (y t u), y is bound, t
		/// is checked and (u) is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.z183431, exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// With exactly one element left, there is no element to check, so the match fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return MatchWfeFunctorThree (exp.car, cframe, env, globals).flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, exp.cdr, env, globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Starts the second greedy run at the head of the given list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentLoop (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same scan as MatchSegmentSequence, with MatchLoopItem as the check, z182363 as the
		/// segment name and label 2 for resuming. Here nframe carries the frame from one item into
		/// the next, so a binding made by the first item, such as m82346 in MatchBoundOrFresh,
		/// constrains the later ones.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.z182363, newSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (!((res = MatchLoopItem (exp.car, nframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (res.isSingletonStream ()) {
						nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead ();
					} else {
						// Label 2 resumes MatchSegmentLoop for each frame, with exp past the
						// accepted item and the original iseg.
						return res.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, exp, iseg, env, globals));
					}
				} else {
					// Stops at the first item that fails and passes that position, with cframe, to
					// the third run; a run of zero items is allowed.
					return MatchLoopTail (exp, cframe, env, globals);
				}
				newSeg.setEnd (exp);
			}
			return MatchLoopTail (exp, cframe, env, globals);
		}

		/// <summary>
		/// Item check for the second run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchWfeFunctorTwo (exp, cframe, env, globals);
		}

		/// <summary>
		/// Starts the third run at the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchGroupSequence (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Third greedy run, same shape: MatchGroupItem as the check, m83428 as the segment name
		/// and label 1 for resuming. Unlike the first run, reaching the end of the list is not a
		/// failure, because MatchGroupEnd then binds an empty rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.m83428, newSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (!((res = MatchGroupItem (exp.car, nframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					exp = exp.cdr;
					if (res.isSingletonStream ()) {
						nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead ();
					} else {
						// Label 1 resumes MatchGroupSequence for each frame with the same exp and
						// iseg.
						return res.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 1, exp, iseg, env, globals));
					}
				} else {
					// The first rejected element and everything after it become the rest.
					return MatchGroupEnd (exp, cframe, env, globals);
				}
				newSeg.setEnd (exp);
			}
			return MatchGroupEnd (exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchWfeFunctorOne (exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGroupEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindGroupRest (exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Binds z182391 to a segment from exp to nil, which covers all remaining elements;
			// when exp is already nil the segment is empty. The frame itself is returned as the
			// one result.
			return cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.z182391, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Accepts exp when WfeHelper.wfeFunctorCheckExpression returns non-null for m83424. The
		/// returned value is cast to Compound, and its cdr, the argument list, must pass
		/// MatchTripleForm. A null result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m83424)) == null)) {
				return MatchTripleForm (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an argument list of exactly three elements and returns the frame unchanged, so
		/// this check adds no bindings. Example: (a b c) yields cframe, while (a b) and (a b c d)
		/// yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleForm (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp.Length () == 3) {
				exp = exp.cdr;
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Item check of the second run: after the WfeHelper check against m82350, the argument
		/// list goes to MatchBoundOrFresh.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorTwo (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.m82350)) == null)) {
				return MatchBoundOrFresh (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Chooses by whether m82346 already has a value in cframe. When it is unset, this item
		/// binds it; when it is set, the item must repeat the bound argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundOrFresh (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(cframe.getValue (SymbolCatalog.m82346) == null)) {
				return MatchBoundSegment (exp, cframe, env, globals);
			} else {
				return MatchFreshSegment (exp, exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Binds m82346 to a segment starting at iseg and widens it one element per pass until exp
		/// reaches nil, and then MatchEmptyEnd returns the frame. Example: for arguments (a b) the
		/// bound segment ends up spanning (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFreshSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newSeg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.m82346, newSeg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if (!((res = MatchEmptyEnd (exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					return res.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 0, exp, iseg, nframe, env, globals));
				} else {
					exp = exp.cdr;
					newSeg.setEnd (exp);
				}
			}
			return MatchEmptyEnd (exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares exp element by element with equalp against the segment bound under m82346,
		/// walking from its start until it reaches its end by reference. A mismatch or running out
		/// of exp gives the empty stream, and MatchEndOfBoundSegment rejects extra elements.
		/// Example: with (a b) bound, (a b) matches, while (a), (a c) and (a b c) do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound elements_end = null, elements = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp v = cframe.getBinding (SymbolCatalog.m82346).firstValue ();
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom oseg;
			// The binding must hold a SegmentAtom; any other value throws a System.Exception
			// rather than returning the empty stream.
			if (v is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				oseg = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)v;
				elements_end = oseg.getEnd ();
				elements = oseg.getStart ();
			} else {throw new System.Exception ("Matcher evaluation error #3055: Invalid binding of segment");}
			while (elements != elements_end ) {
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
					if (!(exp.car.equalp (elements.car))) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				elements = elements.cdr;
				exp = exp.cdr;
			}
			return MatchEndOfBoundSegment (exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the bound segment used up all of exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfBoundSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only at the end of the list, returning the frame as a single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Check for the element after the one bound as it is: it must pass the WfeHelper check
		/// against z183401, and then its argument list is bound through MatchPairTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeFunctorThree (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.z183401)) == null)) {
				return MatchPairTail (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindEmptySegment (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds m83398 to a segment from exp to nil, which is the whole argument list; any
		/// argument list, including an empty one, is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEmptySegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolCatalog.m83398, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Check for the leading run: after the WfeHelper check against z183395, MatchNilEnd
		/// accepts the element only if its argument list is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSimpleFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.z183395)) == null)) {
				return MatchNilEnd (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilEnd (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Resumes a scan that was split across several frames. label is the number given to
		/// GenericInternalFunction or GenericPromise, state holds the values given after it in the
		/// same order, and arg is the frame being continued. An unknown label returns null. A
		/// change to what a method stores needs the matching case here updated.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
			switch (label) { 
				// Label 4, from MatchSegmentSequence: state holds exp, iseg, env and globals.
				case 4:
					 returnValue = MatchSegmentSequence ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [2], (Zenletia.Kablok.Runtime.evaluator.Globals) state [3]);
					break;
				// Label 3, from MatchSequenceTail: the list after the checked element, then env
				// and globals.
				case 3:
					 returnValue = MatchSegmentList ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [1], (Zenletia.Kablok.Runtime.evaluator.Globals) state [2]);
					break;
				case 2:
					 returnValue = MatchSegmentLoop ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [2], (Zenletia.Kablok.Runtime.evaluator.Globals) state [3]);
					break;
				case 1:
					 returnValue = MatchGroupSequence ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [2], (Zenletia.Kablok.Runtime.evaluator.Globals) state [3]);
					break;
				case 0:
					 // Label 0 takes its frame from state[2] rather than arg and restarts
					 // MatchFreshSegment one element further, using the cdr of the stored
					 // position.
					 returnValue = MatchFreshSegment (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state [1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state [2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state [3], (Zenletia.Kablok.Runtime.evaluator.Globals) state [4]);
					break;
			}
			return returnValue;
		}

		/// <summary>
		/// Passes SymbolCatalog.OutputKey to the base constructor, sets the env, globals and type
		/// fields, and defines z182999 in e as this instance.
		/// </summary>
		public SegmentPatternMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :base (SymbolCatalog.OutputKey) {
			env = e;
			globals = g;
			type = SymbolCatalog.z182999;
			e.defineVariable (SymbolCatalog.z182999, this);
		}

	}

}
