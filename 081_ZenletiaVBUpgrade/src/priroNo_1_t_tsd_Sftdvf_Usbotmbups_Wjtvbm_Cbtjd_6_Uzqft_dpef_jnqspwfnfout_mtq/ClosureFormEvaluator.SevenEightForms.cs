/*
 * Tests s-expressions against fixed shapes, and each test yields a stream of frames. When the
 * shape fits, the result is the incoming frame cframe, unchanged; when it does not, the result is
 * KStream.theEmptyStream. The Eight, Seven and Third chains each start by unwrapping a
 * SegmentAtom, require its value to be a one-element list, and hand that element to an
 * alternatives method. That method joins one direct test with a GenericPromise by interleave.
 * Call-shaped tests check the head symbol with WfeHelper.wfeFunctorCheckExpression, then match the
 * argument list, and the coerce tests chain the first argument to the rest through flatmap. The
 * env and globals arguments are only passed along and never read here.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
	public partial class ClosureFormEvaluator: 
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Accepts exactly a one-element list whose element equalp VbNameMappings.NineText. It adds
		/// no bindings, so a match just lets the caller's frame through.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNineTextArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The negated expression reduces to three conditions: exp is not nil, exp.cdr is nil,
			// and exp.car equalp NineText. For example, (NineText) passes; (), (NineText NineText)
			// and a one-element list holding any other value all fail.
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.NineText)))) {
				// Success is the incoming frame itself, with nothing new bound.
				return cframe;
			} else {
				// An empty stream means no match, so a flatmap or interleave that consumes this
				// result gets nothing from this branch.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom can match; any other Sexp, atom or compound, fails at once without
		/// looking inside. The segment's segmentValue() list then has to hold exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The value passed on is the Compound from segmentValue(), not the atom, so the
			// singleton check sees the segment's contents.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				/* TAIL CALL */
				return MatchEightSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
				/* END TAIL CALL */
			} else {
				// Non-segment input fails here, before any of the deeper tests run.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the single element of a one-element list to the alternatives, not the list
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The negated test is true only when exp is non-nil and its cdr is nil. For example, a
			// segment value (S) sends S on, while () or (S T) returns the empty stream.
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				/* TAIL CALL */
				return MatchEightAlternatives(exp.car, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				// Empty and longer lists both end here.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Joins two result sources with interleave. The first is MatchEightInt's equality test on
		/// exp, which yields either cframe or the empty stream. The second is a GenericPromise that
		/// holds this evaluator, the number 44 and the same four arguments, and it supplies
		/// whatever stream that promise yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The number 44 and the argument order in the object array go together into the
			// promise, so changing either changes what the promise receives.
			return MatchEightInt(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 44, new object[]{exp, cframe, env, globals}));
		}
		/// <summary>
		/// Forwards all four arguments unchanged to MatchEightCoerce and returns that stream as it
		/// is, with the same signature as the other alternative methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightCoerceAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return MatchEightCoerce(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
		/// <summary>
		/// Forwards all four arguments unchanged to MatchEightDblCall and returns its stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightDblAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return MatchEightDblCall(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
		/// <summary>
		/// Forwards all four arguments unchanged to MatchEightSngCall and returns its stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightSngAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return MatchEightSngCall(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
		/// <summary>
		/// Matches only when exp equalp VbNameMappings.EightText. The comparison goes through
		/// equalp, unlike the nil checks in this class, which compare references.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightText(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// On a mismatch no frame comes back, so this test contributes nothing to an
			// interleave.
			if (!exp.equalp(VbNameMappings.EightText)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Matches only when exp equalp VbNameMappings.EightInt; on a match the caller's frame
		/// comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightInt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(VbNameMappings.EightInt)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Requires exp to pass the AmpCoerce head check, then matches the list after its first
		/// element against MatchEightCoerceArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightCoerce(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression returns null on failure. Otherwise its result replaces
			// exp, and the cast below relies on that result being a Compound whose cdr is the
			// argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null) {
				/* TAIL CALL */
				return MatchEightCoerceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				// A wrong head or a non-call expression ends the match here.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument must pass
		/// MatchEightIntegerCall. Each frame that test yields goes through flatmap to a
		/// GenericInternalFunction holding this evaluator, the number 40, the remaining arguments,
		/// env and globals. cframe is not stored there because flatmap supplies each frame itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightCoerceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The reference comparison with Compound.nil is the only emptiness test, so exp.car
			// and exp.cdr below are read only on a non-nil list.
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				/* TAIL CALL */
				return MatchEightIntegerCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[]{exp.cdr, env, globals}));
				/* END TAIL CALL */
			} else {
				// A coerce call with no arguments at all yields no match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the one-element test of MatchNineTextArgs, but against VbNameMappings.EightText.
		/// (EightText) returns cframe; an empty, longer or different list returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightCoerceRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This condition is true only for a non-nil list with a nil cdr and a first element
			// equalp EightText.
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.EightText)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires AmpInteger as the head and, through MatchEightEmptyArgs, nothing after it. So
		/// (AmpInteger) matches, while (AmpInteger Z) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightIntegerCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// As in MatchEightCoerce, exp is reassigned to the checked result, which is then read
			// as a Compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null) {
				/* TAIL CALL */
				return MatchEightEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the argument list is the shared Compound.nil instance, tested by
		/// reference; any element at all makes it fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires head AmpDblValue, with an argument list of exactly one element equalp
		/// VbNameMappings.EightHashText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightDblCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The head check and its cast follow the same pattern as MatchEightCoerce; only the
			// expected symbol differs.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null) {
				/* TAIL CALL */
				return MatchEightHashTextArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the same negated one-element check against VbNameMappings.EightHashText.
		/// (EightHashText) matches; (EightHashText EightHashText) fails because its cdr is not nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightHashTextArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.EightHashText)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires head AmpSngValue, and its single argument must equalp EightText, the same value
		/// that MatchEightText and MatchEightCoerceRestArgs compare against.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightSngCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null) {
				/* TAIL CALL */
				return MatchEightSngArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the same test as MatchEightCoerceRestArgs: exactly one element, and that element
		/// equalp VbNameMappings.EightText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEightSngArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.EightText)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The Seven chain mirrors the Eight chain step by step. Only the compared values
		/// (SevenText, SevenInt, SevenHashText) and the numbers 39 and 35 given to the promise and
		/// function differ, so a shape change made in one chain must be repeated in the other if
		/// both are to accept the same forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Only a SegmentAtom moves on; its segmentValue() list goes to the one-element check.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				/* TAIL CALL */
				return MatchSevenSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Forwards the single element of a one-element segment value, so (S) sends S on, while ()
		/// and (S T) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				/* TAIL CALL */
				return MatchSevenAlternatives(exp.car, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Interleaves MatchSevenInt's equality result with a GenericPromise holding this
		/// evaluator, the number 39 and the same four arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSevenInt(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 39, new object[]{exp, cframe, env, globals}));
		}
		/// <summary>
		/// Forwards all four arguments unchanged to MatchSevenCoerce.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenCoerceAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return MatchSevenCoerce(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
		/// <summary>
		/// Forwards all four arguments unchanged to MatchSevenDblCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenDblAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return MatchSevenDblCall(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
		/// <summary>
		/// Forwards all four arguments unchanged to MatchSevenSngCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenSngAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return MatchSevenSngCall(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
		/// <summary>
		/// Matches only when exp equalp VbNameMappings.SevenText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenText(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(VbNameMappings.SevenText)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Matches only when exp equalp VbNameMappings.SevenInt; on a match the caller's frame
		/// comes back unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenInt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!exp.equalp(VbNameMappings.SevenInt)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Requires the AmpCoerce head, then passes the arguments after it to MatchSevenCoerceArgs;
		/// a null check result means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenCoerce(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null) {
				/* TAIL CALL */
				return MatchSevenCoerceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first argument with MatchSevenIntegerCall and, through flatmap, hands each
		/// resulting frame to a GenericInternalFunction holding the number 35, the remaining
		/// arguments, env and globals. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenCoerceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				/* TAIL CALL */
				return MatchSevenIntegerCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[]{exp.cdr, env, globals}));
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one element equalp VbNameMappings.SevenText; for example (SevenText)
		/// matches, while (SevenText SevenText) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenCoerceRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.SevenText)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires head AmpInteger with no arguments after it, checked by MatchSevenEmptyArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenIntegerCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null) {
				/* TAIL CALL */
				return MatchSevenEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on the shared Compound.nil instance, compared by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires head AmpDblValue with a single argument equalp VbNameMappings.SevenHashText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenDblCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null) {
				/* TAIL CALL */
				return MatchSevenHashTextArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs the one-element check against VbNameMappings.SevenHashText; any other length or
		/// value yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenHashTextArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.SevenHashText)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires head AmpSngValue with a single argument equalp SevenText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenSngCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null) {
				/* TAIL CALL */
				return MatchSevenSngArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same test as MatchSevenCoerceRestArgs: exactly one element, and it equalp
		/// VbNameMappings.SevenText.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenSngArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object) exp.cdr != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbNameMappings.SevenText)))) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same SegmentAtom unwrapping and one-element rule as the Eight and Seven
		/// chains, and the element reaches MatchThirdAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
				/* TAIL CALL */
				return MatchThirdSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A non-nil list with a nil cdr passes its only element on; empty or longer lists fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				/* TAIL CALL */
				return MatchThirdAlternatives(exp.car, cframe, env, globals);
				/* END TAIL CALL */
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Interleaves the stream from m163054 on exp with a GenericPromise holding this evaluator,
		/// the number 34 and the same four arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return m163054(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, new object[]{exp, cframe, env, globals}));
		}
		/// <summary>
		/// Forwards all four arguments unchanged to z1163051 and returns its stream as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForwardAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			/* TAIL CALL */
			return z1163051(exp, cframe, env, globals);
			/* END TAIL CALL */
		}
	}
}
