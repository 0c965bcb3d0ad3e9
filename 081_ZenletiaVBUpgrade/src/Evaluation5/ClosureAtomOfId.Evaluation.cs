/*
 * Matches s-expression patterns by returning streams of frames: theEmptyStream means no match, and
 * returning the incoming frame means one success with no new bindings. EvaluateBooleanQuery takes
 * the head of the Elements variable, which must be a SegmentAtom, and InterleaveSegment walks that
 * segment's list, binding E1 to the elements skipped so far. At each position an element must be a
 * VbPropKeyword form whose arguments start with StyleName and continue with an argument tested
 * against IntegerAtom0, with other alternatives deferred. Later steps are chained through
 * GenericInternalFunction and GenericPromise objects, chosen by small integer indices and carrying
 * captured arguments, and joined by flatmap and interleave. The EvaluateForm and
 * CheckSingleLiteral pairs each test a functor form whose one argument must equal a fixed literal.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class ClosureAtomOfId: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	{

		/// <summary>
		/// Succeeds with the incoming frame unchanged only for a form whose functor is IdAmpersand
		/// and whose sole argument equalp VsOcxLibName; anything else yields the empty stream. env
		/// and globals are passed along but not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				// wfeFunctorCheckExpression returns null when exp is not headed by the functor; a
				// non-null result is cast to Compound and its cdr, the argument list, is handed
				// on.
				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.IdAmpersand)) != null)
						return CheckSingleLiteralOne (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLiteralOne (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The negated condition passes only when the list is non-empty, has no second element,
			// and its first element equalp the literal: (X) with X equal to VsOcxLibName returns
			// cframe, while (), (X Y) or (Z) fall through to the empty stream.
			if (! (exp == Compound.nil ||
				exp.cdr != Compound.nil ||
				!exp.car.equalp (SExpressionAtoms.VsOcxLibName)))
					return cframe;
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as EvaluateFormOne, with TypeAmpersand as functor and VideoSoftElasticName as
		/// the required sole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormTwo (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.TypeAmpersand)) != null)
						return CheckSingleLiteralTwo (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLiteralTwo (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Same one-element test as CheckSingleLiteralOne; success adds no binding and just
			// returns cframe.
			if (! (exp == Compound.nil ||
				exp.cdr != Compound.nil ||
				!exp.car.equalp (SExpressionAtoms.VideoSoftElasticName)))
					return cframe;
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a TypeDotKeyword form; unlike the other EvaluateForm methods its arguments go to
		/// FlatMapArguments, which handles them one after another instead of demanding a single
		/// literal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormThree (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.TypeDotKeyword)) != null)
						return FlatMapArguments (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The first argument must be an IdAmpersand form accepted by EvaluateFormFive; each
			// frame it produces is fed through flatmap into internal function 5, which receives
			// the remaining arguments plus env and globals. An empty argument list yields the
			// empty stream, so a TypeDotKeyword form with no arguments never matches.
			if (exp != Compound.nil)
				return  EvaluateFormFive (exp.car, cframe, env, globals)
						.flatmap (new Kablok.Runtime.utils.GenericInternalFunction (this, 5, new object[] { exp.cdr, env, globals }));
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument: the negated test rejects both nil and lists with a second
		/// element, so (A) goes on to EvaluateFormFour with A while (A B) returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
				return EvaluateFormFour (exp.car, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// IdAmpersand form whose sole argument must equalp VsElasticName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormFour (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.IdAmpersand)) != null)
						return CheckSingleLiteralFour (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLiteralFour (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp == Compound.nil ||
				exp.cdr != Compound.nil ||
				!exp.car.equalp (SExpressionAtoms.VsElasticName)))
					return cframe;
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// IdAmpersand again, here with VsOcx6LibCtlName; the functor alone does not tell this
		/// apart from EvaluateFormOne and EvaluateFormFour, only the literal does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormFive (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.IdAmpersand)) != null)
						return CheckSingleLiteralFive (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLiteralFive (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp == Compound.nil ||
				exp.cdr != Compound.nil ||
				!exp.car.equalp (SExpressionAtoms.VsOcx6LibCtlName)))
					return cframe;
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// TypeAmpersand with VsElasticName as the literal, the same literal EvaluateFormFour
		/// requires under IdAmpersand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormSix (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.TypeAmpersand)) != null)
						return CheckSingleLiteralSix (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleLiteralSix (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp == Compound.nil ||
				exp.cdr != Compound.nil ||
				!exp.car.equalp (SExpressionAtoms.VsElasticName)))
					return cframe;
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reduces the search to a yes/no answer: it matches the head of the Elements value
		/// starting from the empty PairFrame and returns Globals.TRUE as soon as the result is
		/// anything other than theEmptyStream, without walking further into it. A head that is not
		/// a SegmentAtom gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBooleanQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// getHead takes the first value of what lookupVariable returns for Elements.
				Kablok.Runtime.parser.sexpressions.Sexp closureVar = env.lookupVariable (MigrationSymbols.Elements).getHead ();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
				// Starting from PairFrame.nil means the match sees no bindings from the caller.
				Kablok.Runtime.evaluator.environments.Frame myFrame = 
						Kablok.Runtime.evaluator.environments.PairFrame.nil;

				if ((value = EvaluateSegmentAtom (closureVar, myFrame, env, globals)) != KStream.theEmptyStream)
						return Kablok.Runtime.evaluator.Globals.TRUE;
				value = Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Only SegmentAtom values can match; segmentValue gives the list the segment covers, which
		/// is then scanned position by position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentAtom (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return EvaluateSegment (((SegmentAtom)exp).segmentValue (), cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// The same list is passed twice: once as the moving scan position and once as
				// iseg, the fixed start of the E1 segment.
				return InterleaveSegment (exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches the list for a position that FlatMapSegmentElements accepts, with E1 bound to a
		/// segment from iseg up to that position. For (a b c) where only b matches: the attempt at
		/// (a b c) fails, exp moves to (b c) and seg's end follows, then the attempt at (b c)
		/// succeeds and its stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// outerFrame is taken before E1 is added, so the promise built below restarts from the
			// caller's frame and not from one already holding E1.
			Kablok.Runtime.evaluator.environments.Frame outerFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (iseg, exp);

			// The seg object given to this binding is the same one setEnd changes inside the loop;
			// no new binding is added per step.
			cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.E1, seg));

			while (exp != Compound.nil) {
				// The first non-empty result is returned at once, interleaved with promise 4,
				// which captures the current position, iseg, outerFrame, env and globals for the
				// remaining alternatives.
				if ((value = FlatMapSegmentElements (exp, cframe, env, globals)) != KStream.theEmptyStream)
					return value.interleave (new Kablok.Runtime.utils.GenericPromise (this, 4, new object[] { exp, iseg, outerFrame, env, globals }));
				// Skipping an element that did not match moves seg's end past it, growing the E1
				// segment by one element.
				exp = exp.cdr;
				seg.setEnd (exp);
			}
			// The loop ends only when exp is nil, and FlatMapSegmentElements returns the empty
			// stream for nil, so reaching here means no position matched.
			return FlatMapSegmentElements (exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSegmentElements (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The element at the current position must be a VbPropKeyword form accepted by
			// EvaluateSequenceHead; each resulting frame goes through flatmap to internal function
			// 3 together with the rest of the list after that element.
			if (exp != Compound.nil)
				return EvaluateSequenceHead (exp.car, cframe, env, globals)
						.flatmap (new Kablok.Runtime.utils.GenericInternalFunction (this, 3, new object[] { exp.cdr, env, globals }));
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds E2 to a segment running from exp to the end of the list, given as nil, and returns
		/// the extended frame as a one-frame result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return AddSegmentBinding (exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.E2, 
						new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// VbPropKeyword functor check; the argument list goes to EvaluateSequenceTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

				if ( (exp = WfeHelper.wfeFunctorCheckExpression (exp, MigrationSymbols.VbPropKeyword)) != null)
						return EvaluateSequenceTail (((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The first argument must equalp StyleName and is consumed here; a missing or
			// different first argument fails the match.
			if (exp != Compound.nil && exp.car.equalp (SExpressionAtoms.StyleName))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;

			// After StyleName at least one more argument is needed; it goes to
			// EvaluateInterleavedHead, and each frame from that passes via flatmap to internal
			// function 2 with the arguments after it. So a VbPropKeyword form holding only
			// StyleName yields the empty stream.
			if (exp != Compound.nil) 
				return EvaluateInterleavedHead (exp.car, cframe, env, globals)
						.flatmap (new Kablok.Runtime.utils.GenericInternalFunction (this, 2, new object[] { exp.cdr, env, globals }));
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds P to the segment from exp to the end of the list, in the same way BindSegment
		/// binds E2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return AddRemainingSegmentBinding (exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRemainingSegmentBinding (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				return cframe = cframe.addBinding (new Kablok.Runtime.evaluator.environments.Binding (MigrationSymbols.P, 
						new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Offers two sources of results for one argument: an immediate test against IntegerAtom0
		/// through CheckLiteralMatchThird, interleaved with promise 1, which captures the argument
		/// and the unchanged outerFrame. The promise is attached whether or not the literal test
		/// succeeded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedHead (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Kablok.Runtime.evaluator.environments.Frame outerFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;

			value = CheckLiteralMatchThird (exp, cframe, env, globals);
			return value.interleave (new Kablok.Runtime.utils.GenericPromise (this, 1, new object[] { exp, outerFrame, env, globals }));
		}
		/// <summary>
		/// Succeeds with cframe unchanged only when exp equalp IntegerAtom4; no bindings are added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralMatchFirst (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp.equalp (SExpressionAtoms.IntegerAtom4)))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same check against IntegerAtom3, returning cframe on a match and the empty stream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralMatchSecond (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp.equalp (SExpressionAtoms.IntegerAtom3)))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Same check against IntegerAtom0; EvaluateInterleavedHead uses it as its immediate
		/// alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralMatchThird (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (! (exp.equalp (SExpressionAtoms.IntegerAtom0)))
				return KStream.theEmptyStream;
			return cframe;
		}
	}
}
