/*
 * Resumes the pattern-matching and evaluation steps of a closure by numeric label, and applies
 * that closure to arguments by its closure id. The `call` method gets a label, a positional
 * `state` array and an incoming value, which is usually the `Frame` from the previous step. It
 * unpacks `state` by position and forwards to one step method. Some cases chain further steps by
 * passing a `GenericInternalFunction` to `flatmap`, or a `GenericPromise` to `interleave`, each
 * pointing back at this same object with a new label. `apply` picks a binder by `closureid`,
 * extends the environment with the first frame the binder produces, and runs the body; `getcopy`
 * rebuilds the closure with the same id over another environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class PatternMatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Continuation entry point. The label selects the step, `state` holds the values saved
		/// when the continuation was built, and `arg` is the value the stream delivered. Each
		/// case's casts fix the `state` layout it expects, so the code that builds a continuation
		/// for a label must store values in exactly that order and count.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  arg)  {
			// Stays null when no case matches the label, so an unknown label makes `call` return
			// null rather than a stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rval = null;
			
			// Labels run from 60 down to 0 with no gaps. In most three-slot cases `state` is
			// [pattern or expression, `Environment`, `Globals`]. In most four-slot cases it is
			// [`Compound`, `Compound`, `Environment`, `Globals`]. In both, `arg` is cast to
			// `Frame`.
			switch (label) {
				case 60: 
				{
					// `arg` is the frame from the previous match step; the pattern, environment
					// and globals come from the saved state.
					rval = ProveTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 59: 
				{
					rval = ReturnFrameIfSingleTrue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 58: 
				{
					rval = ExpandTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 57: 
				{
					// Filter continuation: any value other than `Globals.FALSE` lets the saved
					// flowable in `state[0]` through, and `FALSE` drops the branch. Cases 54 and
					// 37 use the same body.
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						rval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					} else
					{
						// Returns at once instead of breaking, so `rval` is skipped and the empty
						// stream signals that this branch produced no results.
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 56: 
				{
					// Same layout as case 60, forwarding the frame in `arg` to `ExpandRepeated`.
					rval = ExpandRepeated((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 55: 
				{
					// Four-slot layout: two `Compound` values first, then environment and globals,
					// with `arg` as the frame.
					rval = MatchRepeatedItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 54: 
				{
					// Same filter as case 57: `state[0]` is passed on unless `arg` is
					// `Globals.FALSE`.
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						rval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					} else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 53: 
				{
					rval = ExpandRepeatTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 52: 
				{
					// `state[0]` and `state[1]` are both `Compound`, for example a list of pattern
					// items and a list of items to match them against.
					rval = MatchLiteralItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 51: 
				{
					rval = MatchElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 50: 
				{
					rval = EvaluateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 49: 
				{
					// Ignores `arg` entirely. It takes the cdr of `state[0]`, and the frame comes
					// from `state[2]` rather than from the delivered value, so this label uses a
					// five-slot layout.
					rval = EvaluateSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				case 48: 
				{
					// Passes the closure's own inherited `env` field, not a saved environment.
					// `state` has only three slots here: two `Compound` values and globals.
					rval = MatchSegmentElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 47: 
				{
					// Five-slot layout: [pattern list, `Compound`, `Frame`, `Environment`,
					// `Globals`]. Only the head of the pattern list is matched now, against the
					// saved frame in `state[2]`; `arg` is not read.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowedResult = MatchOptionalPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					PatternMatchClosure dcRef = this;
					int nextLabel = 46;
					// The continuation carries the rest of the pattern list, `state[1]` and the
					// globals, so label 46 gets a three-slot state. For a list (p q r),
					// `MatchOptionalPattern` sees p and each resulting frame reaches label 46 with
					// (q r). The saved environment in `state[3]` is not carried forward.
					rval = flowedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(dcRef, nextLabel, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4])));
					break;
				}
				case 46: 
				{
					// Continuation of case 47: `state[0]` is the remaining pattern list and `arg`
					// is one frame from the optional match. As in case 48, the environment is the
					// closure's inherited `env` field.
					rval = MatchSegmentElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], env, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 45: 
				{
					// Cases 45 and 44 both forward to `MatchRepeatedBinding` with the same
					// four-slot layout.
					rval = MatchRepeatedBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 44: 
				{
					rval = MatchRepeatedBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 43: 
				{
					// Does not read `arg`; all four inputs, including the frame, come from
					// `state`, so this label can run with any delivered value. Case 42 has the
					// same shape.
					rval = MatchSymbolAlternate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 42: 
				{
					// Calls `MatchExpressionDelegate` with the saved expression, frame,
					// environment and globals; `arg` is unused.
					rval = MatchExpressionDelegate((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 41: 
				{
					// Three-slot layout with the frame taken from `arg`, as in case 60.
					rval = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 40: 
				{
					rval = MatchSegmentEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 39: 
				{
					// Four-slot layout with `arg` as the frame. `EvaluateAndSequence` receives
					// both saved `Compound` values.
					rval = EvaluateAndSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 38: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedureFlowable = null;
					// Extends the saved environment with the delivered frame before evaluation, so
					// the applied procedure sees that frame's bindings. `state` is [`Environment`,
					// `Globals`].
					procedureFlowable = ApplyToEmptySegment(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					// No results at all means the test failed for every outcome, so the frame is
					// dropped.
					if (procedureFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						rval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} else
					{
						// With a single result, the flowable itself is compared with
						// `Globals.FALSE`. Any other value returns the frame in `arg` directly,
						// without building a continuation.
						if (procedureFlowable.isSingletonStream()) {
							if (procedureFlowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
								return arg;
							}
							// A single `FALSE` result fails the match for this frame.
							rval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						} else
						{
							// The continuation is attached to procedureFlowable, and the saved
							// state is the frame from arg, so each passing result yields that frame.
							global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowedResult = procedureFlowable;
							PatternMatchClosure dcRef = this;
							int nextLabel = 37;
							// Returns at once; the `break` below is reached only when `rval` holds
							// the empty stream.
							return flowedResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(dcRef, nextLabel, arg));
						}
					}
					
					break;
				}
				case 37: 
				{
					// Case 38 builds its continuation with label 37 and the frame as its only
					// extra value, which this case reads back as `state[0]`. So every non-`FALSE`
					// result yields that same frame, and a `FALSE` result yields nothing.
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
						rval = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					} else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 36: 
				{
					// Three-slot layout: the `Compound` of alternatives in `state[0]` is evaluated
					// under the frame in `arg`.
					rval = EvaluateOr((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 35: 
				{
					// Four-slot layout, forwarding both saved `Compound` values and the delivered
					// frame to `EvaluateOrSequence`.
					rval = EvaluateOrSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 34: 
				{
					rval = BindExpression2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 33: 
				{
					// `DispatchSecondKeyword` runs now with the four saved values, and `arg` is
					// not read.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftFlowable = DispatchSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					PatternMatchClosure dcRef = this;
					int nextLabel = 32;
					// The first-keyword branch is wrapped in a promise with label 32 and the same
					// four values, so it runs only when `interleave` asks for it. Results of the
					// two branches are then mixed in the order `interleave` produces them, rather
					// than all of one before the other.
					rval = leftFlowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(dcRef, nextLabel, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])));
					break;
				}
				case 32: 
				{
					// Promise target from case 33: it rebuilds the deferred branch from the four
					// saved values and ignores `arg`.
					rval = DispatchFirstKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 31: 
				{
					rval = DispatchFirstSyntax((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 30: 
				{
					// Here `arg` is not a frame. It is passed as the first value to bind, while
					// the frame comes from `state[0]`. Cases 28, 26, 18, 16 and 14 follow the same
					// layout: [`Frame`, `Environment`, `Globals`].
					rval = BindPrimaryExpression(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 29: 
				{
					// Dispatch step with the delivered frame; it pairs with case 28, which binds a
					// value under a saved frame.
					rval = DispatchSecondSyntax((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 28: 
				{
					rval = BindSecondaryExpression(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 27: 
				{
					// Same dispatch layout as cases 31 and 29, here for `DispatchThirdSyntax`.
					rval = DispatchThirdSyntax((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 26: 
				{
					rval = BindTertiaryExpression(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 25: 
				{
					// The three-parameter `EvaluateSequence` overload, unlike the four-slot call
					// in case 50.
					rval = EvaluateSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 24: 
				{
					rval = EvaluateBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 23: 
				{
					// Four-slot layout; each frame from the previous step moves `EvaluateSegments`
					// on over the two saved `Compound` values.
					rval = EvaluateSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 22: 
				{
					// Adds a binding for the saved expression in `state[0]` to the frame delivered
					// in `arg`.
					rval = AddBindingToFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 21: 
				{
					// Same scheme as case 33: the second-tag branch runs eagerly, and the
					// first-tag branch is deferred behind a promise with label 20 that carries the
					// same four saved values.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftFlowable = DispatchSecondTag((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					PatternMatchClosure dcRef = this;
					int nextLabel = 20;
					rval = leftFlowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(dcRef, nextLabel, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])));
					break;
				}
				case 20: 
				{
					// Promise target from case 21; it reads only `state`, so the delivered value
					// is irrelevant.
					rval = DispatchFirstTag((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 19: 
				{
					// Three-slot dispatch with the frame from `arg`. Together with cases 18, 17,
					// 16, 15 and 14 it alternates between dispatching and binding a value.
					rval = DispatchExtendedEnvironment((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 18: 
				{
					rval = BindFirstValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 17: 
				{
					rval = DispatchSecondExtension((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 16: 
				{
					rval = BindSecondValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 15: 
				{
					rval = DispatchThirdExtension((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 14: 
				{
					rval = BindThirdValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 13: 
				{
					// Binds under the saved expression in `state[0]` using the frame in `arg`.
					rval = BindFrameWithKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 12: 
				{
					// Four-slot state with the frame in `state[1]`, and `arg` is unused. Case 8
					// has the same shape.
					rval = DispatchFunctorCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 11: 
				{
					// Entry into segment evaluation for the frame delivered in `arg`.
					rval = EvaluateSegmentsEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 10: 
				{
					// Loop step over two saved `Compound` values; each incoming frame advances the
					// loop once.
					rval = EvaluateSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 9: 
				{
					rval = BindSegmentValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 8: 
				{
					// Calls `DispatchSegmentCheck` with the saved expression, frame, environment
					// and globals, ignoring `arg`.
					rval = DispatchSegmentCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 7: 
				{
					// Cases 7 down to 0 handle comprehensions. Three-slot cases save one
					// `Compound` or `Sexp`, four-slot cases save two `Compound` values, and all of
					// them take the frame from `arg`.
					rval = EvaluateComprehensionEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 6: 
				{
					rval = EvaluateComprehensionBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 5: 
				{
					rval = EvaluateComprehensionRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 4: 
				{
					rval = BindComprehensionValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 3: 
				{
					rval = EvaluateComprehensionTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 2: 
				{
					rval = BindComprehensionItem((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				case 1: 
				{
					rval = EvaluateComprehensionStep((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
				case 0: 
				{
					// Lowest label, using the standard four-slot layout.
					rval = EvaluateComprehension((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				}
			}
			// `rval` is null if no case matched; cases that returned early have already left the
			// method.
			return rval;
		}
		/// <summary>
		/// Selects which binder and body `apply` uses, from 0 to 3. `getcopy` copies it so that a
		/// copy behaves the same.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The `globals` parameter is not stored or read, so the null passed by `getcopy` has no
		/// effect here.
		/// </summary>
		public PatternMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Applies the closure to `args`. A binder chosen by `closureid` tries to build a frame
		/// from `args`. On success, only the first frame of its stream is added to `env` and the
		/// body runs there. On failure, `exp` decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rval = null;
			// Declared outside the switch so the failure check after it can see which binder
			// result was produced.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = null;
			switch (closureid) {
				case 3: 
				{
					// For id 3, `BindPairFrame` matches `args`; a non-empty stream means at least
					// one frame was found.
					arg = BindPairFrame(args, env, globals);
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Only `getHead()` is used, so any further frames in the binder's stream
						// do not affect the result of `RunQuery`.
						rval = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					break;
				}
				case 2: 
				{
					// For id 2, `MakePairFrame` builds the frame and `ExecuteStatement` runs in
					// `env` extended with its first frame.
					arg = MakePairFrame(args, env, globals);
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						rval = ExecuteStatement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					break;
				}
				case 1: 
				{
					// For id 1, `BindOperand` binds the arguments and `Evaluate` runs with the
					// first frame adjoined.
					arg = BindOperand(args, env, globals);
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						rval = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					break;
				}
				case 0: 
				{
					// For id 0, `BindSingleVariable` binds the arguments and `RunBody` runs with
					// the first frame adjoined.
					arg = BindSingleVariable(args, env, globals);
					if (arg != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						rval = RunBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()), globals);
					}
					break;
				}
			}
			// Reached only when the selected binder returned the empty stream, meaning `args` did
			// not fit. `rval` is still null at this point.
			if (arg == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// When `exp` is `SymbolCatalog.CallxOperator`, the failure becomes an empty result
				// stream rather than an error.
				if (exp == SymbolCatalog.CallxOperator) {
					rval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else
				{
					// A symbol in `exp` is returned unchanged as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
						rval = exp;
					} else
					{
						// Any other `exp` with a failed binding raises
						// `OutOfTheLanguageException`, carrying that expression.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			
			return rval;
		}
		
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// Keeps the same `closureid` over the new environment. Passing null for globals is
			// harmless because the constructor ignores that parameter.
			return new PatternMatchClosure(closureid, env, null);
		}

	}
}
