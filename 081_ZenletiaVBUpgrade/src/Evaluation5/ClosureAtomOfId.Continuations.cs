/*
 * Resumes a suspended evaluation step: the partial class's call method takes a numeric label, a
 * captured state array and the value just produced, and dispatches to the continuation method that
 * label names. Most labels rebuild the Environment and Globals from state[0] and state[1] and pass
 * arg straight on. Others read a Frame from arg, or take the cdr of a Compound in state to step
 * through a list. Two runs of labels (32 down to 14, and 9 down to 7) combine one method's result
 * with a GenericPromise carrying the next lower label and the same four captured values.
 */
namespace Zenletia.VBUpgrade.Evaluation5 {

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class ClosureAtomOfId:ClosureAtom
	{
		
		/// <summary>
		/// The state layout is fixed per label, and every cast below assumes whoever stored the
		/// label filled the array in that shape; a mismatch fails here with an InvalidCastException
		/// or IndexOutOfRangeException rather than at the point of capture.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Stays null for any label not listed, so an unknown label returns null rather than
			// throwing.
			Flowable result = null;
			// Labels run from 62 down to 0 with no gaps, so each label value is reserved for
			// exactly one continuation in this class.
			switch (label)
			{
				// Expects arg to be a Compound from which EnumerateFrames yields a list whose head
				// is a Frame; that frame is adjoined to the captured environment, and Solve runs
				// in the widened environment with the same Globals.
				case 62: 
					result = Solve(((Environment) state[0]).adjoin((Frame) EnumerateFrames((Compound) arg, (Environment) state[0], (Globals) state[1]).getHead()), (Globals) state[1]); 
					break;
				case 61: 
					result = ReduceFinalCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 60: 
					result = EvaluateFinalComponents(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 59: 
					result = EvaluateMatchDeclaration(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 58: 
					result = ReduceMatchDeclaration(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 57: 
					result = EvaluateConditional(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 56: 
					result = ReduceConditional(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				// Captures five values: a Compound whose cdr is the rest still to match, a second
				// Compound, the current Frame, then Environment and Globals; labels 11 and 4 use
				// the same layout and advance by one cdr in the same way.
				case 55: 
					result = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				// Here arg is taken as the Frame produced by the previous step, while state holds
				// two Compounds plus Environment and Globals, so only four slots are read.
				case 54: 
					result = MatchSequenceBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]); 
					break;
				// A guard continuation: arg is the outcome of a test, and only the exact
				// Globals.FALSE object counts as false, since the comparison is by reference.
				case 53: 
					if (arg == Globals.FALSE)
					{
						// Returns directly instead of breaking, giving an empty stream so the
						// failed test contributes no results.
						return KStream.theEmptyStream;
					}
					else
					{
						// Any non-FALSE value, true or otherwise, passes the guard and yields the
						// Flowable that was stored in state[0] when the guard was set up.
						result = (Flowable) state[0];
					}
					break;
				case 52: 
					result = ReduceCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 51: 
					result = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 50: 
					result = EvaluateDelayedAnd(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 49: 
					result = ReduceAnd(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 48: 
					result = EvaluateDelayedOr(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 47: 
					result = ReduceOr(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				// The clause Compound sits in state[0] and the bound Frame arrives as arg, so
				// Environment and Globals shift to state[1] and state[2].
				case 46: 
					result = BindSingleClause((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 45: 
					result = ReduceNegatedFirst(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 44: 
					result = EvaluateNegatedFirst(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 43: 
					result = EvaluateNegatedSecond(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 42: 
					result = EvaluateNegatedChoice(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 41: 
					result = ReduceIfClause(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 40: 
					result = EvaluateIfClause(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 39: 
					result = ReduceWhereClause(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 38: 
					result = EvaluateWhereClause(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 37: 
					result = ReduceWhatClause(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 36: 
					result = EvaluateFirstWith(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 35: 
					result = ReduceFirstWith(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 34: 
					result = EvaluateMatch(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				case 33: 
					result = ReduceMatch(arg, (Environment) state[0], (Globals) state[1]); 
					break;
				// Start of a chain of nineteen alternatives: each label evaluates one
				// PatternAlternative against the same pattern, frame, environment and globals,
				// then interleaves it with a promise labelled one lower. For example, label 32
				// pairs alternative 1 with a promise for 31, which in turn pairs alternative 2
				// with a promise for 30, and so on down to 14.
				case 32: 
					result = PatternAlternative1((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 31, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				// Same shape as label 32, one step further along the chain; each step through 15
				// only changes which alternative runs and which label the promise carries.
				case 31: 
					result = PatternAlternative2((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 30, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 30: 
					result = PatternAlternative3((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 29, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 29: 
					result = PatternAlternative4((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 28, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 28: 
					result = PatternAlternative5((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 27, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 27: 
					result = PatternAlternative6((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 26, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 26: 
					result = PatternAlternative7((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 25, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 25: 
					result = PatternAlternative8((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 24, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 24: 
					result = PatternAlternative9((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 23, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 23: 
					result = PatternAlternative10((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 22, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 22: 
					result = PatternAlternative11((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 21, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 21: 
					result = PatternAlternative12((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 20, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 20: 
					result = PatternAlternative13((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 19, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 19: 
					result = PatternAlternative14((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 18, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 18: 
					result = PatternAlternative15((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 17, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 17: 
					result = PatternAlternative16((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 16, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 16: 
					result = PatternAlternative17((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 15, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 15: 
					result = PatternAlternative18((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 14, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				// Last link of the chain: alternative 19 is returned on its own, with no promise,
				// which ends the interleaving.
				case 14: 
					result = PatternAlternative19((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				// Uses the same four-value layout as the alternative chain but runs a single
				// HandlePattern call with no interleave.
				case 13: 
					result = HandlePattern((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				// Same guard rule as label 53: only the Globals.FALSE object gives the empty
				// stream, and any other value yields the Flowable stored in state[0].
				case 12: 
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						result = (Flowable) state[0];
					}
					break;
				// Walks a block one element further by passing the cdr of state[0], together with
				// the untouched second Compound and frame, on to CheckBlockTail.
				case 11: 
					result = CheckBlockTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				// arg supplies the Frame reached so far, while the Compound being checked stays in
				// state[0].
				case 10: 
					result = CheckBlockReturns((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				// A two-step chain: the first nonzero-component result is interleaved with a
				// promise for label 8, which interleaves the second with a promise for label 7,
				// where SimpleComponent ends the chain without a further promise.
				case 9: 
					result = NonzeroComponentFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 8, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				case 8: 
					result = NonzeroComponentSecond((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 7, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				// Terminal step of the 9, 8, 7 chain.
				case 7: 
					result = SimpleComponent((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
				// Labels 6, 5, 3 and 2 share one layout: Compound in state[0], Frame from arg,
				// then Environment and Globals in state[1] and state[2].
				case 6: 
					result = BuildProfile((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 5: 
					result = EvaluateSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				// Advances the segment by one cdr of state[0] before interleaving the rest;
				// state[1] and state[2] carry the other Compound and the current Frame unchanged.
				case 4: 
					result = InterleaveSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]); 
					break;
				case 3: 
					result = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				case 2: 
					result = BindRemainingSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;
				// Shortest chain: the second literal check is interleaved with a promise for label
				// 0, so its results come first in the interleave call.
				case 1: 
					result = CheckLiteralMatchSecond((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(
						new GenericPromise(this, 0, 
						new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]})); 
					break;
				// Ends the literal chain by running the first check alone.
				case 0: 
					result = CheckLiteralMatchFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); 
					break;
			}
			// Guard labels 53 and 12 on FALSE return early; every other path, including an
			// unlisted label, leaves the switch and reaches this return.
			return result;
		}
	} //end of class ClosureAtomOfId
} //end of namespace Zenletia.VBUpgrade.Evaluation5
