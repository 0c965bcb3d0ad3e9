/*
 * Resumes suspended matching and evaluation steps for this closure. GenericInternalFunction and
 * GenericPromise objects hold this closure, an integer label and a saved state array, and they
 * call back into call, which switches on the label, unpacks the array in the order it was packed
 * and runs the step for that label. Most labels continue with the frame arriving as arg, while
 * others ignore arg and take their frame from the saved state. Some labels keep or drop a frame
 * according to a condition stream, and others chain alternative strategies lazily through
 * interleave and promises.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching3 {
	public partial class FormulaClosure : ClosureAtom {
		/// <summary>
		/// Every cast assumes state was packed with exactly the types and order this case reads, so
		/// a mismatched array throws InvalidCastException. Casts of arg to Frame go through object
		/// so the compiler accepts the conversion however Sexp and Frame are related.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			// retVal starts as null, so a label with no case returns null rather than a stream.
			Flowable retVal = null;
			Flowable temp = null;
			bool tempBool;
			switch(label) {
				case 0:
					// Labels of this shape resume after a match step: arg is the frame built so
					// far, and state holds the expression still to handle, then the environment,
					// then globals.
					retVal = MatchClause((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					// arg is ignored here because the frame was saved as state[1] when this step
					// was deferred.
					retVal = MatchClauseBody((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 2:
					retVal = MatchCompoundHead((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					retVal = BindClauseResult((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					retVal = ReduceClauseCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 5:
					retVal = ReduceClauseConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 6:
					// Flatmap function for label 7: each element of a condition stream arrives as
					// arg. Globals.FALSE drops it by returning the empty stream, and any other
					// value yields the Flowable saved in state[0]. For a condition stream of [a,
					// FALSE, b], the saved frame comes out twice.
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 7:
					temp = null;
					// The condition runs in the saved environment extended with the incoming
					// frame, so it can see the variables bound so far.
					temp = MatchExecuting(((Environment) state[0]).adjoin((Frame)(object) arg), (Globals) state[1]);
					// An empty condition stream rejects the frame outright and needs no further
					// work.
					tempBool = (temp != KStream.theEmptyStream);
					if(!tempBool){
						retVal = KStream.theEmptyStream;
					} else {
						// A singleton stream is decided at once, while a longer stream has to be
						// filtered element by element.
						tempBool = !temp.isSingletonStream();
						if(!tempBool){
							// A singleton that is the same reference as Globals.FALSE yields the
							// empty stream, and any other singleton passes the incoming frame
							// through unchanged.
							tempBool = (temp == Globals.FALSE);
							if(!tempBool){
								return arg;
							}
							retVal = KStream.theEmptyStream;
						} else {
							// The multi-element condition stream is flatmapped through step 6, with
							// the incoming frame as saved state.
							return temp.flatmap(new GenericInternalFunction(this, 6, new object[] { arg }));
						}
					}
					break;
				case 8:
					// state holds two compounds followed by the environment and globals, and the
					// incoming frame comes from arg.
					retVal = MatchKeywordSegment((Compound) state[0], (Compound) state[1], (Frame)(object) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 9:
					retVal = MatchArgumentStart((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					// Same keep-or-drop rule as label 6, and label 24 is the step that flatmaps
					// through it.
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 11:
					retVal = BindSingleElement((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					temp = MatchTopLevel((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					// Each frame produced by MatchTopLevel goes through label 11. The environment
					// saved for that step is this closure's env field, not state[1].
					retVal = temp.flatmap(new GenericInternalFunction(this, 11, new object[] { (Sexp) state[0], env, (Globals) state[2] }));
					break;
				case 13:
					retVal = MatchBody((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 14:
					// Taking .cdr of state[0] skips the element just handled, so MatchSegmentTail
					// resumes on the rest of that list. The frame here comes from state[2], not
					// from arg.
					retVal = MatchSegmentTail(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 15:
					retVal = BindFirstElement2((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 16:
					// arg is a stream whose head is a frame. The adjoined environment goes into
					// the static InternalFunction.addjoinresult, which every instance shares, and
					// is then passed straight to ExecuteRule. For this label state holds only the
					// globals.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					retVal = ExecuteRule(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 17:
					// Deferred step: arg is unused and all four inputs come from state.
					retVal = EvaluateBranch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 18:
					retVal = BindBranchResult((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 19:
					retVal = MatchBranchHead((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 20:
					retVal = BindBranchExpression((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 21:
					retVal = ReduceBranchConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 22:
					retVal = ReduceBranchCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 23:
					// Filter used by label 24's flatmap: FALSE drops the element, and anything
					// else returns the frame saved in state[0].
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 24:
					temp = null;
					// Same three-way test as label 7, but the condition comes from
					// ExecuteBranchCondition, and a longer stream is filtered through label 23.
					temp = ExecuteBranchCondition(((Environment) state[0]).adjoin((Frame)(object) arg), (Globals) state[1]);
					tempBool = (temp != KStream.theEmptyStream);
					if(!tempBool){
						retVal = KStream.theEmptyStream;
					} else {
						tempBool = !temp.isSingletonStream();
						if(!tempBool){
							tempBool = (temp == Globals.FALSE);
							if(!tempBool){
								return arg;
							}
							retVal = KStream.theEmptyStream;
						} else {
							return temp.flatmap(new GenericInternalFunction(this, 23, new object[] { arg }));
						}
					}
					break;
				case 25:
					// The list in state[0] is advanced by one before evaluating the remaining
					// branch segments against the second compound.
					retVal = EvaluateBranchSegments(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 26:
					// Filter for label 27's multi-element condition stream. It uses the same
					// keep-or-drop rule as labels 6 and 23.
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 27:
					temp = null;
					// The segment condition is checked in the environment extended with the
					// incoming frame. Empty rejects, a non-FALSE singleton accepts, and a longer
					// stream goes through label 26.
					temp = ExecuteSegmentCondition(((Environment) state[0]).adjoin((Frame)(object) arg), (Globals) state[1]);
					tempBool = (temp != KStream.theEmptyStream);
					if(!tempBool){
						retVal = KStream.theEmptyStream;
					} else {
						tempBool = !temp.isSingletonStream();
						if(!tempBool){
							tempBool = (temp == Globals.FALSE);
							if(!tempBool){
								return arg;
							}
							retVal = KStream.theEmptyStream;
						} else {
							return temp.flatmap(new GenericInternalFunction(this, 26, new object[] { arg }));
						}
					}
					break;
				case 28:
					// Labels 28 and 29 take the environment and globals from state, and arg is the
					// value to reduce rather than a frame.
					retVal = ReduceSegmentCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 29:
					retVal = ReduceSegmentConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 30:
					// Filter for label 31's condition stream, with the same rule as the other
					// keep-or-drop labels.
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 31:
					temp = null;
					// The character condition follows the same empty, singleton and multi-element
					// split as label 7, and a longer stream goes through label 30.
					temp = ExecuteCharCondition(((Environment) state[0]).adjoin((Frame)(object) arg), (Globals) state[1]);
					tempBool = (temp != KStream.theEmptyStream);
					if(!tempBool){
						retVal = KStream.theEmptyStream;
					} else {
						tempBool = !temp.isSingletonStream();
						if(!tempBool){
							tempBool = (temp == Globals.FALSE);
							if(!tempBool){
								return arg;
							}
							retVal = KStream.theEmptyStream;
						} else {
							return temp.flatmap(new GenericInternalFunction(this, 30, new object[] { arg }));
						}
					}
					break;
				case 32:
					// Labels 32 and 33 both step to the cdr of state[0] and take the frame from
					// state[2], not from arg.
					retVal = EvaluateCharSegments(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 33:
					retVal = EvaluateCharSequence(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 34:
					// End of the chain started at label 37. EvaluateSexp runs with no further
					// promise.
					retVal = EvaluateSexp((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 35:
					// Runs EvaluateAtomSexp and defers EvaluateSexp through label 34.
					retVal = EvaluateAtomSexp((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 34, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 36:
					// Runs EvaluateNode and defers the remaining two strategies through label 35.
					retVal = EvaluateNode((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 35, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 37:
					// Start of a four-strategy chain: 37 runs EvaluateWithEnvironment, 36
					// EvaluateNode, 35 EvaluateAtomSexp and 34 EvaluateSexp. Each later strategy
					// sits in a promise with identical state, so it runs only when the interleaved
					// stream is forced past earlier results.
					retVal = EvaluateWithEnvironment((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 36, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 38:
					retVal = EvaluateTail((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 39:
					retVal = EvaluateSegmentSequence((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 40:
					// state[0] is advanced by one element before binding. The frame comes from
					// state[2].
					retVal = BindSegmentAtom(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 41:
					retVal = BindFirstSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 42:
					// Same pattern as label 16: the head of arg is adjoined to env, stored in the
					// shared static field, and handed to ApplyTemplate.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					retVal = ApplyTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 43:
					// Labels 43 and 44 make the same call with the same state layout: two
					// compounds, then environment and globals, with the frame from arg.
					retVal = EvaluateSegmentList((Compound) state[0], ((Compound) state[1]), (Frame)(object) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 44:
					retVal = EvaluateSegmentList((Compound) state[0], ((Compound) state[1]), (Frame)(object) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 45:
					retVal = ExpandSingleArgument((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 46:
					retVal = BindSingleExpression((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 47:
					// arg is the value being reduced, and the environment and globals come from
					// state.
					retVal = ReduceConditionalConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 48:
					retVal = ReduceConditional(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 49:
					// Filter for label 50's multi-element condition stream. FALSE drops the
					// element, and anything else returns the saved frame.
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 50:
					temp = null;
					// The condition from ExecuteWithEnvironment is tested in the environment
					// extended with the frame, and a longer stream is filtered through label 49.
					temp = ExecuteWithEnvironment(((Environment) state[0]).adjoin((Frame)(object) arg), (Globals) state[1]);
					tempBool = (temp != KStream.theEmptyStream);
					if(!tempBool){
						retVal = KStream.theEmptyStream;
					} else {
						tempBool = !temp.isSingletonStream();
						if(!tempBool){
							tempBool = (temp == Globals.FALSE);
							if(!tempBool){
								return arg;
							}
							retVal = KStream.theEmptyStream;
						} else {
							return temp.flatmap(new GenericInternalFunction(this, 49, new object[] { arg }));
						}
					}
					break;
				case 51:
					// Continues on the rest of the list in state[0], with the frame taken from
					// state[2].
					retVal = InterleaveSegments2(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 52:
					retVal = ExpandWholeExpression((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 53:
					retVal = ExpandLeadingAtom((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 54:
					retVal = MatchFromStart((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 55:
					retVal = MatchInterleaved(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 56:
					retVal = BindFirstElement((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 57:
					// The head of arg is adjoined to env and passed through the shared static
					// field to ExecuteQuery.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					retVal = ExecuteQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 58:
					retVal = MatchSingleElement((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 59:
					retVal = BindExpression((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 60:
					// Labels 60 and 61 take the environment and globals from state, with arg as
					// the value under test.
					retVal = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 61:
					retVal = ReduceIfNotFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 62:
					// Filter for label 63, with the same keep-or-drop rule as the other filters.
					tempBool = (arg == Globals.FALSE);
					if(!tempBool){
						retVal = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 63:
					temp = null;
					// HeadIsNotFalse is checked in the extended environment. The empty, singleton
					// and multi-element cases match label 7, and a longer stream goes through
					// label 62.
					temp = HeadIsNotFalse(((Environment) state[0]).adjoin((Frame)(object) arg), (Globals) state[1]);
					tempBool = (temp != KStream.theEmptyStream);
					if(!tempBool){
						retVal = KStream.theEmptyStream;
					} else {
						tempBool = !temp.isSingletonStream();
						if(!tempBool){
							tempBool = (temp == Globals.FALSE);
							if(!tempBool){
								return arg;
							}
							retVal = KStream.theEmptyStream;
						} else {
							return temp.flatmap(new GenericInternalFunction(this, 62, new object[] { arg }));
						}
					}
					break;
				case 64:
					// Labels 64, 65, 66 and 75 each advance the first compound by one element
					// before continuing, and they take the frame from state[2].
					retVal = InterleaveSegments(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 65:
					retVal = InterleaveStringSegment(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 66:
					retVal = MatchCharSegment(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 67:
					// End of the chain started at label 72. MatchExpressionDispatch runs with no
					// further promise.
					retVal = MatchExpressionDispatch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 68:
					// Each link runs one matcher and defers the next lower label with the same
					// four saved values.
					retVal = MatchStringExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 67, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 69:
					retVal = MatchSegmentExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 68, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 70:
					retVal = MatchNestedExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 69, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 71:
					retVal = MatchAtomExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 70, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 72:
					// Six-strategy chain: 72 MatchDeferredExpression, 71 MatchAtomExpression, 70
					// MatchNestedExpression, 69 MatchSegmentExpression, 68 MatchStringExpression,
					// then 67 MatchExpressionDispatch. The interleave merges their results, and
					// each later matcher waits in a promise.
					retVal = MatchDeferredExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 71, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] }));
					break;
				case 73:
					retVal = MatchRemainderSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 74:
					retVal = MatchWholeSegment((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 75:
					retVal = InterleaveSegment(((Compound) state[0]).cdr, ((Compound) state[1]), (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 76:
					retVal = MatchLeadingBinding((Compound) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 77:
					// The head of arg is adjoined to env, stored in the shared static field and
					// handed to ApplyBoundCons. state holds only the globals.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					retVal = ApplyBoundCons(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				// An unknown label falls through and returns the null retVal.
				default:
				break;
			}
			// Cases that return early skip this line. Every other case returns the stream its step
			// produced.
			return retVal;
		}
	}
}
