/*
 * Matches a list of items against a fixed series of segments and returns the variable bindings of
 * each match as a stream of frames. First comes a greedy run of &renames-to forms (Renames), then
 * VbAttribute-typed items (Attributes), then &default-prop forms with no arguments (IsDefault),
 * then VbModifier-typed items (Modifiers). Last comes a Type segment followed by exactly a Name
 * and one &arg-list form (Args). Each stage binds a SegmentAtom into the frame and extends that
 * same object's end in place as items are consumed, then hands the rest of the list to the next
 * stage. When a test yields more than one frame, matching resumes through flatmap or interleave
 * continuations that re-enter the stage methods through call with a numeric label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {

	/// <summary>
	/// Matcher object for the AmpSubDecl functor; the constructor registers it under VbDeclaration
	/// in the given environment.
	/// </summary>
	[System.Serializable()]
	public class SegmentMatcher :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
		/// <summary>
		/// Binds a new matcher under the given functor symbol in env and returns what
		/// defineVariable returns; the constructor also binds the same instance under
		/// VbDeclaration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateInstance (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.defineVariable (functor, new SegmentMatcher (env, globals));
		}
		/// <summary>
		/// Prepares the environment before this matcher's body runs. Methods are registered only
		/// the first time, but the three variables are reset on every call.
		/// </summary>
		public override void execbody (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The IsInitialized guard keeps repeated runs from registering the methods again; the
			// number given to each closure picks which body it dispatches to within its closure
			// type.
			if (! env.IsInitialized ()) {
				env.defineMethod (MigrationSymbols.GetStr, new FrameProcedure (0, env, globals));
				env.defineMethod (MigrationSymbols.IsInnerSubDecl, new FrameProcedure (1, env, globals));
				env.defineMethod (MigrationSymbols.SetInnerSubDecl, new FrameProcedure (2, env, globals));
				env.defineMethod (MigrationSymbols.GetRenamedName, new FrameProcedure (3, env, globals));
				env.defineMethod (MigrationSymbols.RenamesToName, new SpecialFormClosure2 (0, env, globals));
				env.defineMethod (MigrationSymbols.GetSubSignature, new SpecialFormClosure2 (1, env, globals));
				env.defineMethod (MigrationSymbols.CheckCaseSensitiveName, new SpecialFormClosure2 (2, env, globals));
				env.defineMethod (MigrationSymbols.SkeletonEval, new SpecialFormClosure2 (3, env, globals));
				env.defineMethod (MigrationSymbols.ToRes, new RuleClosure2 (0, env, globals));
			}
			// Reset to FALSE and nil on each run, so values left by an earlier run are cleared.
			env.defineVariable (MigrationSymbols.InnerSubDecl, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			env.defineVariable (MigrationSymbols.RenamedName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			env.defineVariable (MigrationSymbols.SubSignature, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		/// <summary>
		/// Entry point: matching starts with an empty frame, and the whole list is both the current
		/// position and the start of the first segment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentSequence (exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Greedy Renames stage. Consumes leading items for as long as each is a &amp;renames-to
		/// form. The consumed prefix from iseg up to the first failing item is bound to Renames,
		/// and the rest goes to MatchRemainingItems.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// aframe carries the bindings made by item tests from one item to the next. cframe
			// keeps the incoming frame plus the Renames binding and is the frame handed to the
			// next stage.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			// Start and end are the same cell at first, so the segment is empty until an item is
			// consumed.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom prev_segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			// The binding is added before the loop, and it holds the same SegmentAtom that setEnd
			// later moves. So the frame sees the final extent without being rebuilt.
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Renames, prev_segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The test runs against aframe, so an earlier &renames-to item's S binding
				// constrains later ones.
				if ((stream = MatchItemExpression (exp.car, aframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single result frame simply becomes the frame for the next item, and the
					// loop goes on.
					if (stream.isSingletonStream ()) {
						aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead ();
					} else {
						// With several result frames, each one restarts this stage at the item
						// after the consumed one, keeping iseg as the segment start; label 5 in
						// call performs the restart with that frame as cframe.
						return stream.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 5, exp, iseg, env, globals));
					}
				} else {
					// No backtracking: the first item that fails ends the segment, and that item
					// is where the next stage begins.
					return MatchRemainingItems (exp, cframe, env, globals);
				}												
				// Moves the segment end past the consumed item. For (a b c) where a and b match
				// and c does not, Renames ends up spanning a b and (c) is passed on.
				prev_segment.setEnd(exp);
			}
			// Reached when every item was consumed; the next stage then receives nil.
			return MatchRemainingItems (exp, cframe, env, globals);
		}
		/// <summary>
		/// An item qualifies for the Renames segment only as a &amp;renames-to form whose arguments
		/// pass the S check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchFunctorForm (exp, cframe, env, globals);
		}
		/// <summary>
		/// Opens the Attributes stage at the current position, using that position as the new
		/// segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingItems (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentTail (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same greedy scheme as MatchSegmentSequence, binding Attributes and accepting only items
		/// of type VbAttribute. Its flatmap continuation uses label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom prev_segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Attributes, prev_segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((stream = RequireFirstType (exp.car, aframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					if (stream.isSingletonStream ()) {
						aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead ();
					} else {
						return stream.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 4, exp, iseg, env, globals));
					}
				} else {
					// The first non-attribute item begins the IsDefault stage.
					return MatchAfterFirst (exp, cframe, env, globals);
				}												
				prev_segment.setEnd(exp);
			}
			return MatchAfterFirst (exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the unchanged frame as the single result when the item has type VbAttribute, and
		/// the empty stream otherwise, so no bindings are added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFirstType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (Zenletia.Kablok.Runtime.matcher.AMHelper.isType (MigrationSymbols.VbAttribute, exp, env, globals)) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens the IsDefault stage at the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterFirst (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSecondSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy stage binding IsDefault: consumes items that are &amp;default-prop forms with an
		/// empty argument list. Its flatmap continuation uses label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom prev_segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.IsDefault, prev_segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((stream = MatchSecondItem (exp.car, aframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					if (stream.isSingletonStream ()) {
						aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead ();
					} else {
						return stream.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 3, exp, iseg, env, globals));
					}
				} else {
					// The first item that is not an argument-less &default-prop form begins the
					// Modifiers stage.
					return MatchFromThird (exp, cframe, env, globals);
				}												
				prev_segment.setEnd(exp);
			}
			return MatchFromThird (exp, cframe, env, globals);
		}
		/// <summary>
		/// Item test for the IsDefault stage.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return CheckWfeFunctor (exp, cframe, env, globals);
		}
		/// <summary>
		/// Opens the Modifiers stage at the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromThird (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchThirdSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy stage binding Modifiers to the leading items of type VbModifier. Its flatmap
		/// continuation uses label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom prev_segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Modifiers, prev_segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((stream = RequireSecondType (exp.car, aframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					exp = exp.cdr;
					if (stream.isSingletonStream ()) {
						aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead ();
					} else {
						return stream.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 2, exp, iseg, env, globals));
					}
				} else {
					// What is left after the modifiers goes to the Type and Name matching.
					return MatchFourthSegment (exp, cframe, env, globals);
				}												
				prev_segment.setEnd(exp);
			}
			return MatchFourthSegment (exp, cframe, env, globals);
		}
		/// <summary>
		/// Type test for the Modifiers stage; like RequireFirstType, it passes the frame through
		/// unchanged or returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireSecondType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (Zenletia.Kablok.Runtime.matcher.AMHelper.isType (MigrationSymbols.VbModifier, exp, env, globals)) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Opens the Type stage at the current position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchInterleavedSegments (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Non-greedy Type stage. Starting with an empty Type segment, it tries the tail match at
		/// each position and grows Type by one item after each failure. So Type takes whatever sits
		/// before the last two items. For (Integer Foo (&amp;arg-list x y)), the first try fails at
		/// Integer; then Type is (Integer), Name is Foo and Args is (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			// The untouched incoming frame is kept so that the later alternative can rebind Type
			// to a fresh SegmentAtom instead of sharing this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom prev_segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Type, prev_segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The tail test gets cframe, which holds Type with its current end, so a success
				// records the split reached so far.
				if ((stream = MatchInterleavedRest (exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Returns this match first, interleaved with a promise (label 1) that resumes
					// the search one item further on.
					return stream.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 1, exp, iseg, aframe, env, globals));
				} else {
					// No match at this split: the item joins the Type segment.
					exp = exp.cdr;
				}												
				prev_segment.setEnd(exp);
			}
			// With the list used up, the tail test sees nil and returns the empty stream, so an
			// exhausted search yields no match.
			return MatchInterleavedRest (exp, cframe, env, globals);
		}
		/// <summary>
		/// Tail test: binds Name to the first remaining item, then requires exactly one more item,
		/// which must be an &amp;arg-list form. Empty input, or anything other than exactly two
		/// items, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Name, exp.car));
				exp = exp.cdr;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Needs a non-nil rest whose cdr is nil, that is, a single item after the name.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				return CheckFunctorExpression (exp.car, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// When the helper returns a non-null expression for an &amp;arg-list form, its cdr is
		/// taken as that form's argument list; otherwise there is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.AmpArgList)) != null) {
				return MatchFunctorArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the argument list on as both the position and the start of the Args segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindArgumentSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Args to a segment running from the first argument to nil, so it covers every
		/// argument, including none at all. The extended frame is itself the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.Args, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only &amp;default-prop forms, and their argument list must then be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.AmpDefaultProp)) != null) {
				return MatchEmptyArguments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when no arguments remain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only &amp;renames-to forms and passes their arguments on to the S check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.AmpRenamesTo)) != null) {
				return MatchWithCurrentBinding (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first &amp;renames-to form binds S to its arguments. A later one, seeing S already
		/// bound in the frame, must repeat exactly those arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithCurrentBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((cframe.getValue (MigrationSymbols.S) != null)) {
				return MatchSegmentLiteral (exp, cframe, env, globals);
			} else {
				return MatchSegmentPrefix (exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds S over the arguments and advances through them. The tail test passes only on nil,
		/// and inside the loop exp is never nil, so S always ends up spanning every argument and
		/// the single result comes from the call after the loop.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPrefix (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom prev_segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.S, prev_segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				if ((stream = MatchEmptyTail (exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Label 0 in call would resume the search one argument further on, starting
					// again from the saved frame.
					return stream.interleave (new Zenletia.Kablok.Runtime.utils.GenericPromise (this, 0, exp, iseg, aframe, env, globals));
				} else {
					exp = exp.cdr;
				}												
				prev_segment.setEnd(exp);
			}
			// Here exp is nil, so this returns cframe with S covering the whole argument list.
			return MatchEmptyTail (exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the current arguments item by item, using equalp, with the list cells bound in
		/// S. It then requires that no arguments are left over.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iend = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = null;
			// S must hold a SegmentAtom; any other value raises the exception below instead of
			// returning a non-match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = cframe.getBinding (MigrationSymbols.S).firstValue ();
			if (value is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)value;
				iend = segment.getEnd ();
				iseg = segment.getStart ();
			} else {
				throw new System.Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}			
			// The walk stops when iseg reaches the segment's end cell, so the comparison covers
			// exactly the bound elements. With S bound to (x y): (x y) matches, while (x) and (x
			// z) fail; (x y z) gets past the loop but fails the remainder check.
			while (iseg != iend) {
				if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp (iseg.car)) {
					iseg = iseg.cdr;
					exp = exp.cdr;
				} else {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Arguments left after the bound segment make the match fail.
			return MatchEmptyRemainder (exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when the list is exhausted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRemainder (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same nil test, used as the tail check for the S segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Re-entry point for the continuation objects created above. The label chooses the stage
		/// method, and state holds the values captured when that continuation was built.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
				// Labels 5 to 2 come from flatmap. state holds position, segment start, env and
				// globals, and the frame produced by the item test arrives as arg and becomes the
				// stage's cframe.
				case 5 : 
					result = MatchSegmentSequence ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 4 : 
					result = MatchSegmentTail ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 3 : 
					result = MatchSecondSegment ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 2 : 
					result = MatchThirdSegment ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				// Labels 1 and 0 come from interleave promises. state[0] is the position that had
				// just matched, so its cdr resumes one item further on, and state[2] is the frame
				// saved before that stage's binding.
				case 1 : 
					result = MatchInterleavedSegments (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
				case 0 : 
					result = MatchSegmentPrefix (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Uses AmpSubDecl as the functor for the base type and sets type to VbDeclaration.
		/// </summary>
		public SegmentMatcher (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(MigrationSymbols.AmpSubDecl) {
			env = e; globals = g; type = MigrationSymbols.VbDeclaration;
			// Registers this instance under VbDeclaration in the environment it was built with, in
			// addition to any binding made by CreateInstance.
			e.defineVariable (MigrationSymbols.VbDeclaration, this);
		}
	}
}
