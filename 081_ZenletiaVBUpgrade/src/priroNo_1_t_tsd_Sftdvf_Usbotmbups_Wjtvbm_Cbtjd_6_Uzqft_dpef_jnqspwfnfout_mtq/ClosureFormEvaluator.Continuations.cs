/*
 * Resumes one suspended step of the closure's evaluation, chosen by an integer label, and returns
 * its Flowable. Labels 0 to 79 form sixteen blocks of five. In each block the top three labels run
 * a matcher and pass its stream to Chain with the next lower label. The fourth label runs a final
 * matcher with no further link. The lowest label runs a frame matcher whose Frame comes from arg
 * instead of from state. Chain packs the next label and a fresh four-slot array of the same state
 * into a GenericPromise and interleaves it with the current stream, so a block's later labels
 * travel along as promises.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	public partial class ClosureFormEvaluator : ClosureAtom
	{
		//Runs the step with the given label; chained steps defer the next label on the resulting stream
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Stays null for any label outside 0 to 79, because the switch has no default. Callers
			// then get null back rather than an exception.
			Flowable result = null;
			// Cases are listed in descending label order. No case in this switch chains into a
			// frame label (75, 70, … 0) or into the top label of a block (79, 74, … 4), so those
			// labels are entered only by calls from outside this switch.
			switch (label)
			{
				// Example trace: call(79, s, x) runs MatchFirstToken on s[0..3] and interleaves it
				// with a promise for 78 holding a copy of s. Label 78 chains MatchTail to 77,
				// label 77 chains MatchRest to 76, and label 76 ends the run with MatchDeferred.
				// The value x is never read by a chained or terminal label.
				case 79: result = Chain(MatchFirstToken((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 78, state); break;
				// Reuses the same four slots the promise carried. The copy made by Chain keeps
				// slot order, so state[0] is still the Sexp and state[3] is still the Globals.
				case 78: result = Chain(MatchTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 77, state); break;
				case 77: result = Chain(MatchRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 76, state); break;
				// Terminal label of the block: its stream is returned without Chain, so no promise
				// follows MatchDeferred and the run from 79 down to 76 stops here.
				case 76: result = MatchDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				// Frame labels read a three-slot state of Compound, Environment and Globals and
				// take the Frame from arg. Because of the cast through object, an arg that is not
				// a Frame throws InvalidCastException at run time. A three-slot array cannot serve
				// a chained or terminal label, which reads state[3].
				case 75: result = MatchTokenSequenceFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 74: result = Chain(MatchStatementHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 73, state); break;
				case 73: result = Chain(MatchStatementBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 72, state); break;
				case 72: result = Chain(MatchStatementTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 71, state); break;
				case 71: result = MatchStatementEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 70: result = MatchStatementFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 69: result = Chain(MatchKeywordHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 68, state); break;
				case 68: result = Chain(MatchKeywordBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 67, state); break;
				case 67: result = Chain(MatchKeywordTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 66, state); break;
				case 66: result = MatchKeywordEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 65: result = MatchKeywordFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				// Some blocks, like this one, mix Match, Dispatch and Evaluate methods in one
				// chain. The label wiring is the same in every block: each chained case names the
				// label exactly one lower as its successor.
				case 64: result = Chain(MatchTokenFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 63, state); break;
				case 63: result = Chain(DispatchSecondBranch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 62, state); break;
				case 62: result = Chain(DispatchAlternateBranch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 61, state); break;
				case 61: result = EvaluateFunctorBranch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 60: result = MatchSequenceKeywordFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 59: result = Chain(MatchOptionFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 58, state); break;
				case 58: result = Chain(DispatchAltOption((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 57, state); break;
				case 57: result = Chain(DispatchAltPromise((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 56, state); break;
				case 56: result = DispatchAltBranch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 55: result = MatchOptionKeywordFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				// Each chain in the guard blocks starts from a different evaluator than the one it
				// ends with. The order of the steps is fixed by the labels, not by the method
				// names.
				case 54: result = Chain(EvaluateGuardForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 53, state); break;
				case 53: result = Chain(EvaluateAltFormB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 52, state); break;
				case 52: result = Chain(EvaluateAltForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 51, state); break;
				case 51: result = EvaluateWrappedForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 50: result = EvaluateGuardArgs((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 49: result = Chain(EvaluateKeywordGuard((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 48, state); break;
				case 48: result = Chain(EvaluateAltFormD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 47, state); break;
				case 47: result = Chain(EvaluateAltFormC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 46, state); break;
				case 46: result = EvaluateWrappedFormB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 45: result = EvaluateGuardArgsB((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 44: result = Chain(MatchBlockHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 43, state); break;
				case 43: result = Chain(MatchBlockBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 42, state); break;
				case 42: result = Chain(MatchBlockTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 41, state); break;
				case 41: result = MatchBlockEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 40: result = MatchBlockFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 39: result = Chain(MatchGroupHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 38, state); break;
				case 38: result = Chain(MatchGroupBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 37, state); break;
				case 37: result = Chain(MatchGroupTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 36, state); break;
				case 36: result = MatchGroupEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 35: result = MatchGroupFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 34: result = Chain(MatchListHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 33, state); break;
				case 33: result = Chain(MatchListBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 32, state); break;
				case 32: result = Chain(MatchListTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 31, state); break;
				case 31: result = MatchListEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 30: result = MatchListFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 29: result = Chain(MatchPairHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 28, state); break;
				case 28: result = Chain(MatchPairBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 27, state); break;
				case 27: result = Chain(MatchPairTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 26, state); break;
				case 26: result = MatchPairEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 25: result = MatchPairFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 24: result = Chain(MatchClauseHead((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 23, state); break;
				case 23: result = Chain(MatchClauseBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 22, state); break;
				case 22: result = Chain(MatchClauseTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 21, state); break;
				case 21: result = MatchClauseEnd((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 20: result = MatchSingleKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 19: result = Chain(MatchKeywordAtomA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 18, state); break;
				case 18: result = Chain(ForwardTertiaryCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 17, state); break;
				case 17: result = Chain(ForwardSecondaryCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 16, state); break;
				case 16: result = ForwardPrimaryCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 15: result = MatchSingleAtomC((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 14: result = Chain(MatchKeywordAtomC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 13, state); break;
				case 13: result = Chain(ForwardFormCheckD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 12, state); break;
				case 12: result = Chain(ForwardFormCheckC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 11, state); break;
				case 11: result = ForwardFormCheckB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				case 10: result = MatchSingleAtomF((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 9: result = Chain(MatchLiteralA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 8, state); break;
				case 8: result = Chain(ForwardDispatchC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 7, state); break;
				case 7: result = Chain(ForwardDispatchB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 6, state); break;
				case 6: result = ForwardDispatchA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				// The frame label of the last block looks the same as label 75: the Compound comes
				// from state[0] and the Frame from arg.
				case 5: result = MatchEmptyTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
				case 4: result = Chain(MatchLiteralC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 3, state); break;
				case 3: result = Chain(ForwardDispatchF((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 2, state); break;
				case 2: result = Chain(ForwardDispatchE((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 1, state); break;
				case 1: result = ForwardDispatchD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
				// Label 0 is the lowest frame label. Like every frame label, it takes its Compound
				// from state[0] and its Environment and Globals from state[1] and state[2].
				case 0: result = MatchSingleArgE((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
			}
			// For chained labels the stream already contains the promise for the next lower label,
			// so the caller only consumes it and never advances the label itself.
			return result;
		}

		//Interleaves the stream with a deferred call of the next label on a copy of the state
		private Flowable Chain(Flowable first, int nextLabel, object[] state)
		{
			// Builds a new array instead of passing state on, so the promise keeps its own four
			// slots. Later writes into the caller's array do not reach it, though the Sexp, Frame,
			// Environment and Globals objects are shared by reference. Any slots past index 3 are
			// dropped. A state shorter than four slots throws IndexOutOfRangeException here.
			object[] nextState = new object[] { state[0], state[1], state[2], state[3] };
			// The promise captures this evaluator, the next label and the copied array, and
			// interleave merges it with the matcher's stream. The existing comment above says the
			// next label is deferred rather than run at once.
			return first.interleave(new GenericPromise(this, nextLabel, nextState));
		}
	}
}
