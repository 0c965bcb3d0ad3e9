/*
 * Resumes the steps of a stream-based rule evaluator. The integer label picks one step, the state
 * array carries the values captured when that step was scheduled, and arg carries the value
 * delivered when the step runs, usually a Frame. Labels form four blocks, one per rule, and each
 * block is entered by adjoining the frame at the head of arg to the closure's env and calling
 * EvaluateFirstRule, EvaluateSecondRule, EvaluateThirdRule or EvaluateFourthRule. Steps that merge
 * two evaluations run the first helper at once and interleave its stream with a GenericPromise
 * that re-enters call one label lower with the same four state values. Filter steps run a test in
 * an extended environment and pass the incoming frame on through a GenericInternalFunction that
 * re-enters call with a paired label; the state layout stored for each label must match the casts
 * its case performs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
	/// <summary>
	/// Class ContinuationClosure2.
	/// </summary>
	public partial class ContinuationClosure2 : ClosureAtom
	{
		/// <summary>
		/// call method.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="state">The state.</param>
		/// <param name="arg">The arg variable.</param>
		/// <returns>The returned value.</returns>
		public  override Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Flowable is a reference type, as the null assignments to stream1 show, so this
			// starts as null and a label with no matching case returns null rather than throwing.
			Flowable returnValue = default(Flowable);
				// Labels 177 to 136 belong to the block entered through EvaluateFourthRule, 135 to
				// 89 to the InThirdRule helpers, 88 to 42 to the InSecondRule helpers and 41 to 0
				// to the InFirstRule helpers. Within each block the same step shapes recur, so a
				// change to one shape usually has counterparts in the other blocks.
				switch (label)
				{
					case 177 :
						// Block entry: arg must be a compound whose head is a Frame; that frame is
						// adjoined to the closure's env and stored in
						// InternalFunction.addjoinresult before being handed on. Only state[0],
						// the Globals, is read from state, the rest of arg is ignored, and a head
						// that is not a Frame throws InvalidCastException.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnValue = EvaluateFourthRule(InternalFunction.addjoinresult, (Globals) state[0]);
						break;

					case 176:
						// Frame-driven step: the Frame being extended arrives as arg, and state
						// holds Compound, Environment and Globals in slots 0 to 2. Most cases that
						// cast arg to Frame use this three-slot layout, with a Compound or a Sexp
						// in slot 0.
						returnValue = EvaluateFirstThenRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 175 :
						// stream1 is declared in this case but is in scope for the whole switch
						// block, which is why cases 112, 65 and 23 can reuse it; each of them
						// assigns it before reading it, as C# definite assignment requires.
						Flowable stream1 = null;
						// Filter step: state holds the Environment in slot 0 and the Globals in
						// slot 1. The incoming frame is adjoined to that environment so the test
						// sees the frame's bindings, and the same frame, not the extended
						// environment, is what passes on.
						stream1 = ExecuteWithEnvironment(((Environment) state[0]).adjoin((Frame) arg), (Globals)state[1]);
						// Three outcomes. An empty test stream drops the frame. A singleton stream
						// is compared with Globals.FALSE as a value, so a lone FALSE drops the
						// frame and any other lone value returns arg unchanged. A longer stream is
						// flat-mapped through label 174, so a test stream with two non-FALSE
						// elements and one FALSE yields the frame twice.
						if (stream1 == KStream.theEmptyStream)  returnValue = KStream.theEmptyStream;
						else if (stream1.isSingletonStream())
							if (stream1 != Globals.FALSE) return arg;
							else returnValue = KStream.theEmptyStream;
						else return stream1.flatmap(new GenericInternalFunction(this, 174, new Object[] {arg}));
						// Reached only on the paths that set returnValue to the empty stream; the
						// other branches return directly.
						break;

					// Reached from the flatmap built in case 175. Arg is one element of the test
					// result, and state[0] is the incoming frame captured there. A non-FALSE
					// element yields that frame, and a FALSE element yields the empty stream.
					case 174 :
						if (arg != Globals.FALSE) returnValue = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;

					case 173:
						// Another three-slot frame step; the Sexp in state[0] is combined with the
						// frame from arg, using the Environment and Globals captured when this
						// label was scheduled.
						returnValue = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 172:
						// Two-branch step: state holds Sexp, Frame, Environment and Globals in
						// slots 0 to 3, and arg is not read. EvaluateAlternate runs here, and
						// EvaluateDirect is handed over inside a GenericPromise for label 171
						// instead of being called in this case.
						Flowable fs174 = EvaluateAlternate((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// The promise gets a new array holding the same four references, so later
						// writes to the incoming state array do not reach it; interleave then
						// joins the two result streams.
						returnValue = fs174.interleave(new GenericPromise(this, 171, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 171:
						// Promise target from case 172. It reads the same four slots with the same
						// casts, so the layouts of 172 and 171 must be changed together.
						returnValue = EvaluateDirect((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 170:
						// Unlike the promise targets, which take their Frame from state[1], steps
						// like this take it from arg and keep only three values in state.
						returnValue = ExtractFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 169:
						returnValue = EvaluateFirstOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 168:
						// state[0] is cast to Sexp here, not to Compound as in the surrounding
						// frame steps.
						returnValue = BindTagged((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 167:
						returnValue = EvaluateLeadingOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 166:
						Flowable fs167 = EvaluateTrailing((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// Same two-branch shape as case 172: EvaluateTrailing runs now and
						// EvaluateChecked follows through the promise for label 165.
						returnValue = fs167.interleave(new GenericPromise(this, 165, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 165:
						// Promise target of case 166; arg is not read and the Frame comes from
						// state[1].
						returnValue = EvaluateChecked((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 164:
						returnValue = EvaluateFinalOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 163:
						// Frame step with the Compound in state[0]; as everywhere in this switch,
						// a state value of the wrong type throws InvalidCastException before the
						// helper is reached.
						returnValue = CheckSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 162:
						// state[0] is cast to Sexp, so this step accepts the expression as a
						// general Sexp rather than requiring a Compound.
						returnValue = AddValueBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 161:
						returnValue = CheckOptionalSingle((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 160:
						Flowable fs161 = ForwardFormArguments((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// Two-branch shape again: ForwardFormArguments now, ForwardSegmentForm
						// through the promise for label 159, with both results merged by
						// interleave.
						returnValue = fs161.interleave(new GenericPromise(this, 159, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 159:
						// Promise target of case 160; it reuses the four values captured there and
						// ignores arg.
						returnValue = ForwardSegmentForm((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 158:
						returnValue = CheckLoneArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 157:
						returnValue = CheckPatternArity((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 156:
						// state[0] is cast to Sexp, not to Compound as in the neighbouring check
						// steps.
						returnValue = BindPatternValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 155:
						returnValue = CheckPatternHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 154:
						Flowable fs156 = EvaluatePatternBranch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluatePatternBranch runs now and EvaluatePatternFallback is deferred
						// through the promise for label 153; the fallback's results are
						// interleaved with the branch's, not appended after them.
						returnValue = fs156.interleave(new GenericPromise(this, 153, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 153:
						// Promise target of case 154; arg is not read.
						returnValue = EvaluatePatternFallback((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 152:
						returnValue = ContinuePatternBranch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 151:
						// Five-slot layout: Compound, Compound, Frame, Environment and Globals in
						// slots 0 to 4, with arg unused. The helper receives the cdr of state[0],
						// the list without its first element, so state[0] must hold the list as it
						// stood before this step; a non-Compound there throws
						// InvalidCastException.
						returnValue = MatchRemainingItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 150:
						// Back to the three-slot layout, with the Frame taken from arg.
						returnValue = ContinueAfterRemaining((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 149 :
						// Pair step: state holds two Compounds in slots 0 and 1, the Environment
						// in slot 2 and the Globals in slot 3, while the Frame comes from arg. The
						// environment therefore sits one slot later here than in the three-slot
						// steps.
						returnValue = MatchItemPair((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;

					case 148 :
						// Frame comes from state[1] and arg is not read; no case in this switch
						// builds a promise for label 148 itself.
						returnValue = EvaluateItemPattern((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 147 :
						// Three-slot frame step; the frame from arg is the only value that changes
						// between calls for the same state array.
						returnValue = ContinueItemPattern((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 146 :
						returnValue = CheckItemHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 145 :
						returnValue = CheckItemTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 144 :
						Flowable fs145 = EvaluateItemBranch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateItemBranch runs now and EvaluateItemFallback is deferred through
						// the promise for label 143.
						returnValue = fs145.interleave(new GenericPromise(this, 143, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 143 :
						// Promise target of case 144, with the same four state slots.
						returnValue = EvaluateItemFallback((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 142 :
						returnValue = ContinueItemBranch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 141 :
						// Frame-driven steps 141 and 140 differ only in the helper they call, so
						// their state arrays share the same shape.
						returnValue = BindItemHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 140 :
						returnValue = BindItemTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 139:
						returnValue = CheckItemForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 138 :
						Flowable fs139 = EvaluateFormBranch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateFormBranch runs now and EvaluateFormFallback is deferred through
						// the promise for label 137.
						returnValue = fs139.interleave(new GenericPromise(this, 137, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 137 :
						// Promise target of case 138; it ignores arg.
						returnValue = EvaluateFormFallback((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 136 :
						returnValue = ContinueFormBranch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 135 :
						// Entry to the third-rule block, with the same shape as label 177. Labels
						// 177, 135, 88 and 41 all overwrite InternalFunction.addjoinresult, so
						// after any of them it holds the environment built by the latest entry.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnValue = EvaluateThirdRule(InternalFunction.addjoinresult, (Globals) state[0]);
						break;

					case 134 :
						// First frame step of the third-rule block; it keeps the three-slot layout
						// used throughout the block.
						returnValue = EvaluateFirstThenRestInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 133 :
						// Five-slot step like 151: the helper receives the cdr of state[0], and
						// the Frame comes from state[2], not from arg.
						returnValue = MatchRemainingItemsInThirdRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 132 :
						// Three-slot frame step, with the Frame taken from arg.
						returnValue = ContinueAfterPairInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 131 :
						// Pair step: two Compounds in slots 0 and 1, Environment in slot 2,
						// Globals in slot 3, and the Frame from arg.
						returnValue = MatchItemPairInThirdRule((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;

					case 130 :
						returnValue = ContinueAfterRemainingInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 129 :
						// The head-matching chain of labels 129, 128 and 127 appears only in the
						// third-rule and second-rule blocks, so the four blocks are not
						// label-for-label copies of each other.
						returnValue = MatchRemainingHeadsInThirdRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 128 :
						// state[0] is cast to Sexp, and the frame being extended arrives as arg.
						returnValue = BindHeadPatternInThirdRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 127:
						// Reads its Frame from state[1] and ignores arg, like case 148.
						returnValue = EvaluateHeadPatternInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 126 :
						// Another five-slot step advancing one element by passing the cdr of
						// state[0].
						returnValue = MatchRemainingPatternsInThirdRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 125 :
						// arg is not read; all four values come from state.
						returnValue = EvaluateItemPatternInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 124 :
						returnValue = ContinueItemPatternInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 123 :
						returnValue = CheckItemHeadInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 122 :
						returnValue = CheckItemTailInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 121 :
						Flowable fs122 = EvaluateItemBranchInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateItemBranchInThirdRule runs now and the fallback follows through
						// the promise for label 120.
						returnValue = fs122.interleave(new GenericPromise(this, 120, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 120 :
						// Promise target of case 121.
						returnValue = EvaluateItemFallbackInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 119 :
						returnValue = ContinueItemBranchInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 118 :
						returnValue = BindItemHeadInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						// The InThirdRule steps mirror the item-binding steps at labels 141 and
						// 140 of the first block.
						break;

					case 117 :
						returnValue = BindItemTailInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 116 :
						returnValue = CheckItemFormInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 115 :
						Flowable fs116 = EvaluateFormBranchInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateFormBranchInThirdRule runs now and the fallback is deferred
						// through the promise for label 114.
						returnValue = fs116.interleave(new GenericPromise(this, 114, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 114 :
						// Promise target of case 115; arg is not read.
						returnValue = EvaluateFormFallbackInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 113 :
						returnValue = ContinueFormBranchInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 112 :
						// Third-rule copy of the filter in case 175: stream1 is the variable
						// declared there, reset before use. The test runs through
						// ExecuteWithEnvironmentInThirdRule and the flat-map re-enters at label
						// 111.
						stream1 = null;
						stream1 = ExecuteWithEnvironmentInThirdRule(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						// Same three outcomes as case 175: the empty stream drops the frame, a
						// singleton other than FALSE returns arg itself, and a longer stream keeps
						// the frame once per non-FALSE element.
						if (stream1 == KStream.theEmptyStream) returnValue = KStream.theEmptyStream;
						else if (stream1.isSingletonStream())
							if (stream1 != Globals.FALSE) return arg;
							else returnValue = KStream.theEmptyStream;
						else return stream1.flatmap(new GenericInternalFunction(this, 111, new Object[] {arg}));
						// Reached only when the frame was dropped; the other paths return
						// directly.
						break;

					// Counterpart of case 174 for the third rule. A non-FALSE element yields the
					// captured frame from state[0].
					case 111:
						if (arg != Globals.FALSE) returnValue = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;

					case 110:
						// Three-slot frame step of the third-rule block.
						returnValue = BindExpressionInThirdRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 109:
						Flowable fs110 = EvaluateAlternateInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateAlternateInThirdRule runs now and EvaluateDirectInThirdRule is
						// deferred through the promise for label 108.
						returnValue = fs110.interleave(new GenericPromise(this, 108, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 108:
						// Promise target of case 109.
						returnValue = EvaluateDirectInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 107:
						// Frame from arg; state holds Compound, Environment and Globals in slots 0
						// to 2.
						returnValue = ExtractFrameInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 106 :
						returnValue = EvaluateFirstOperandInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 105:
						returnValue = BindTaggedInThirdRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 104 :
						returnValue = EvaluateLeadingOperandInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 103:
						Flowable fs104 = EvaluateTrailingInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateTrailingInThirdRule runs now and EvaluateCheckedInThirdRule is
						// deferred through the promise for label 102.
						returnValue = fs104.interleave(new GenericPromise(this, 102, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 102:
						// Promise target of case 103; it ignores arg.
						returnValue = EvaluateCheckedInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 101:
						returnValue = EvaluateFinalOperandInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 100:
						returnValue = CheckSingleOperandInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 99:
						returnValue = AddValueBindingInThirdRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 98 :
						returnValue = CheckOptionalSingleInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 97:
						Flowable fs98 = ForwardFormArgumentsInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// ForwardFormArgumentsInThirdRule runs now and
						// ForwardSegmentFormInThirdRule is deferred through the promise for label
						// 96.
						returnValue = fs98.interleave(new GenericPromise(this, 96, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 96:
						// Promise target of case 97.
						returnValue = ForwardSegmentFormInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 95:
						returnValue = CheckLoneArgumentInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 94 :
						returnValue = CheckPatternArityInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 93:
						returnValue = BindPatternValueInThirdRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 92 :
						returnValue = CheckPatternHeadInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 91 :
						Flowable fs92 = EvaluatePatternBranchInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluatePatternBranchInThirdRule runs now and the fallback is deferred
						// through the promise for label 90.
						returnValue = fs92.interleave(new GenericPromise(this, 90, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 90 :
						// Promise target of case 91.
						returnValue = EvaluatePatternFallbackInThirdRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 89:
						// Last label of the third-rule block; the next lower label opens the
						// second-rule block.
						returnValue = ContinuePatternBranchInThirdRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 88:
						// Entry to the second-rule block: the head of arg must be a Frame, it is
						// adjoined to env and stored in InternalFunction.addjoinresult, and
						// EvaluateSecondRule receives that environment with the Globals from
						// state[0].
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnValue = EvaluateSecondRule(InternalFunction.addjoinresult, (Globals) state[0]);
						break;

					case 87:
						// First frame step of the second-rule block.
						returnValue = EvaluateFirstThenRestInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 86:
						// Five-slot step: the helper receives the cdr of state[0], with the Frame
						// taken from state[2].
						returnValue = MatchRemainingItemsInSecondRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 85:
						returnValue = ContinueAfterPairInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 84 :
						// Pair step: two Compounds in slots 0 and 1, Environment in slot 2,
						// Globals in slot 3, and the Frame from arg.
						returnValue = MatchItemPairInSecondRule((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;

					case 83 :
						returnValue = ContinueAfterRemainingInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 82 :
						// Five-slot step like 86, here walking the list for the pattern-matching
						// helper.
						returnValue = MatchRemainingPatternsInSecondRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 81:
						// All four values come from state, and arg is not read.
						returnValue = EvaluateItemPatternInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 80 :
						returnValue = ContinueItemPatternInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 79:
						returnValue = CheckItemHeadInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 78 :
						returnValue = CheckItemTailInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 77 :
						Flowable fs78 = EvaluateItemBranchInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateItemBranchInSecondRule runs now and the fallback is deferred
						// through the promise for label 76.
						returnValue = fs78.interleave(new GenericPromise(this, 76, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 76 :
						// Promise target of case 77.
						returnValue = EvaluateItemFallbackInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 75 :
						returnValue = ContinueItemBranchInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 74 :
						returnValue = BindItemHeadInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 73 :
						returnValue = BindItemTailInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 72 :
						returnValue = CheckItemFormInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 71 :
						Flowable fs72 = EvaluateFormBranchInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateFormBranchInSecondRule runs now and the fallback is deferred
						// through the promise for label 70.
						returnValue = fs72.interleave(new GenericPromise(this, 70, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 70 :
						// Promise target of case 71.
						returnValue = EvaluateFormFallbackInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 69 :
						returnValue = ContinueFormBranchInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 68 :
						// Start of the second-rule head chain, the counterpart of label 129; the
						// helper receives the cdr of state[0].
						returnValue = MatchRemainingHeadsInSecondRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 67 :
						returnValue = BindHeadPatternInSecondRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 66:
						// Reads its Frame from state[1] and ignores arg, like case 127.
						returnValue = EvaluateHeadPatternInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 65 :
						// Second-rule copy of the filter in case 175, reusing stream1 and
						// flat-mapping through label 64.
						stream1 = null;
						stream1 = ExecuteWithEnvironmentInSecondRule(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						// An empty test drops the frame, a lone non-FALSE value returns arg, a
						// lone FALSE drops it, and any other stream is mapped element by element.
						if (stream1 == KStream.theEmptyStream) returnValue = KStream.theEmptyStream;
						else if (stream1.isSingletonStream())
							if (stream1 != Globals.FALSE) return arg;
							else returnValue = KStream.theEmptyStream;
						else return stream1.flatmap(new GenericInternalFunction(this, 64, new Object[] {arg}));
						break;

					case 64:
						// Flat-map target for case 65: arg is one element of the test stream and
						// state[0] is the captured frame, so FALSE elements vanish from the merged
						// result and every other element contributes one copy of the frame.
						if (arg != Globals.FALSE) returnValue = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;

					case 63:
						// Three-slot frame step of the second-rule block.
						returnValue = BindExpressionInSecondRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 62:
						Flowable fs63 = EvaluateAlternateInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateAlternateInSecondRule runs now and EvaluateDirectInSecondRule is
						// deferred through the promise for label 61.
						returnValue = fs63.interleave(new GenericPromise(this, 61, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 61:
						// Promise target of case 62.
						returnValue = EvaluateDirectInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 60:
						returnValue = ExtractFrameInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 59:
						returnValue = EvaluateFirstOperandInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 58:
						returnValue = BindTaggedInSecondRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 57 :
						returnValue = EvaluateLeadingOperandInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 56 :
						Flowable fs57 = EvaluateTrailingInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateTrailingInSecondRule runs now and EvaluateCheckedInSecondRule is
						// deferred through the promise for label 55.
						returnValue = fs57.interleave(new GenericPromise(this, 55, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 55 :
						// Promise target of case 56.
						returnValue = EvaluateCheckedInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 54 :
						returnValue = EvaluateFinalOperandInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 53:
						returnValue = CheckSingleOperandInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 52 :
						returnValue = AddValueBindingInSecondRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 51 :
						returnValue = CheckOptionalSingleInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 50:
						Flowable fs51 = ForwardFormArgumentsInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// ForwardFormArgumentsInSecondRule runs now and
						// ForwardSegmentFormInSecondRule is deferred through the promise for label
						// 49.
						returnValue = fs51.interleave(new GenericPromise(this, 49, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 49:
						// Promise target of case 50.
						returnValue = ForwardSegmentFormInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 48 :
						returnValue = CheckLoneArgumentInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 47 :
						returnValue = CheckPatternArityInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 46:
						returnValue = BindPatternValueInSecondRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 45 :
						returnValue = CheckPatternHeadInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 44 :
						Flowable fs45 = EvaluatePatternBranchInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluatePatternBranchInSecondRule runs now and the fallback is deferred
						// through the promise for label 43.
						returnValue = fs45.interleave(new GenericPromise(this, 43, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 43:
						// Promise target of case 44.
						returnValue = EvaluatePatternFallbackInSecondRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 42:
						returnValue = ContinuePatternBranchInSecondRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 41 :
						// Entry to the first-rule block, built like the other three entries;
						// EvaluateFirstRule gets the environment just stored in
						// InternalFunction.addjoinresult.
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						returnValue = EvaluateFirstRule(InternalFunction.addjoinresult, (Globals) state[0]);
						break;

					case 40 :
						// First frame step of the first-rule block.
						returnValue = EvaluateFirstThenRestInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 39 :
						// Five-slot step; the helper receives the cdr of state[0] and the Frame
						// from state[2].
						returnValue = MatchRemainingItemsInFirstRule(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;

					case 38 :
						returnValue = ContinueAfterRemainingInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 37 :
						// Pair step: Environment in slot 2 and Globals in slot 3, with the Frame
						// from arg.
						returnValue = MatchItemPairInFirstRule((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;

					case 36 :
						// arg is not read; all four values come from state.
						returnValue = EvaluateItemPatternInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 35 :
						returnValue = ContinueItemPatternInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 34 :
						returnValue = CheckItemHeadInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 33 :
						returnValue = CheckItemTailInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 32 :
						Flowable fs33 = EvaluateItemBranchInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateItemBranchInFirstRule runs now and the fallback is deferred
						// through the promise for label 31.
						returnValue = fs33.interleave(new GenericPromise(this, 31, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 31:
						// Promise target of case 32.
						returnValue = EvaluateItemFallbackInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 30 :
						returnValue = ContinueItemBranchInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 29 :
						// Item-binding steps of the first-rule block, mirroring labels 141 and
						// 140.
						returnValue = BindItemHeadInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 28:
						returnValue = BindItemTailInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 27 :
						returnValue = CheckItemFormInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 26 :
						Flowable fs27 = EvaluateFormBranchInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateFormBranchInFirstRule runs now and the fallback is deferred
						// through the promise for label 25.
						returnValue = fs27.interleave(new GenericPromise(this, 25, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 25 :
						// Promise target of case 26.
						returnValue = EvaluateFormFallbackInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 24:
						returnValue = ContinueFormBranchInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 23:
						// First-rule copy of the filter in case 175: the frame is adjoined to the
						// Environment in state[0], the test runs through
						// ExecuteWithEnvironmentInFirstRule, and longer results are flat-mapped
						// through label 22.
						stream1 = null;
						stream1 = ExecuteWithEnvironmentInFirstRule(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						if (stream1 == KStream.theEmptyStream) returnValue = KStream.theEmptyStream;
						else if (stream1.isSingletonStream())
							if (stream1 != Globals.FALSE) return arg;
							else returnValue = KStream.theEmptyStream;
						else return stream1.flatmap(new GenericInternalFunction(this, 22, new Object[] {arg}));
						break;

					case 22:
						// Flat-map target for case 23: a non-FALSE element yields the frame
						// captured in state[0], and FALSE yields the empty stream.
						if (arg != Globals.FALSE) returnValue = (Flowable) state[0];
						else return KStream.theEmptyStream;
						break;

					case 21:
						// Three-slot frame step of the first-rule block.
						returnValue = BindExpressionInFirstRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 20 :
						Flowable fs21 = EvaluateAlternateInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateAlternateInFirstRule runs now and EvaluateDirectInFirstRule is
						// deferred through the promise for label 19.
						returnValue = fs21.interleave(new GenericPromise(this, 19, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 19 :
						// Promise target of case 20.
						returnValue = EvaluateDirectInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 18 :
						returnValue = ExtractFrameInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 17 :
						returnValue = EvaluateFirstOperandInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 16 :
						returnValue = BindTaggedInFirstRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 15:
						returnValue = EvaluateLeadingOperandInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 14:
						Flowable fs15 = EvaluateTrailingInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluateTrailingInFirstRule runs now and EvaluateCheckedInFirstRule is
						// deferred through the promise for label 13.
						returnValue = fs15.interleave(new GenericPromise(this, 13, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 13:
						// Promise target of case 14.
						returnValue = EvaluateCheckedInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 12 :
						returnValue = EvaluateFinalOperandInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 11 :
						returnValue = CheckSingleOperandInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 10 :
						returnValue = AddValueBindingInFirstRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 9 :
						returnValue = CheckOptionalSingleInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 8 :
						Flowable fs9 = ForwardFormArgumentsInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// ForwardFormArgumentsInFirstRule runs now and
						// ForwardSegmentFormInFirstRule is deferred through the promise for label
						// 7.
						returnValue = fs9.interleave(new GenericPromise(this, 7, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 7 :
						// Promise target of case 8.
						returnValue = ForwardSegmentFormInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 6:
						returnValue = CheckLoneArgumentInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 5 :
						returnValue = CheckPatternArityInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 4 :
						returnValue = BindPatternValueInFirstRule((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 3:
						returnValue = CheckPatternHeadInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;

					case 2:
						Flowable fs3 = EvaluatePatternBranchInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						// EvaluatePatternBranchInFirstRule runs now and the fallback is deferred
						// through the promise for label 1.
						returnValue = fs3.interleave(new GenericPromise(this, 1, new Object[] {state[0], state[1], state[2], state[3]}));
						break;

					case 1 :
						// Promise target of case 2, the lowest promise label in the switch.
						returnValue = EvaluatePatternFallbackInFirstRule((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
						break;

					case 0:
						// Lowest label: a three-slot frame step that reads Compound, Environment
						// and Globals from state and the Frame from arg.
						returnValue = ContinuePatternBranchInFirstRule((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
				}
				// Cases that do not return directly end here, with the helper's result, the empty
				// stream, or null when the label matched no case.
				return returnValue;
		}
	}
}
