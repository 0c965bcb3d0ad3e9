/*
 * Evaluates conditional forms in a continuation-driven evaluator, where the work for one form is
 * split into numbered steps that are resumed later. A step is saved as this atom plus an integer
 * label plus an object array of captured values, and `call` turns the label back into a method
 * call, casting each slot to the type that method expects. `apply` is the entry point when the
 * atom is applied. `closureid`, fixed at construction, chooses one of four argument-binding and
 * body pairs, and the first frame the binding yields is adjoined to the captured environment
 * before the body runs. Several labels build new promises or internal functions that point back at
 * `call` with a lower label, so one saved step can fan out into a chain of steps.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
    public partial class ConditionalAtom : ClosureAtom {
        /// <summary>
        /// Resumes a saved step: `label` picks the method and `state` supplies the values captured
        /// when the step was saved, in a fixed slot order for each label. `arg` is the value
        /// delivered when the step resumes. It is passed through unchanged, or cast to a Frame, or
        /// not used at all, depending on the label. The state layout for each label must match what
        /// its creator put in the array, because a mismatch surfaces only as an invalid cast at run
        /// time.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            // Holds the result for labels that have no case. Nothing else assigns it, so an
            // unmatched label returns null.
            Flowable r1 = null;
            switch (label) {
            // In this group and labels 30 to 37 and 0 to 13, `state[0]` is the Environment and
            // `state[1]` is the Globals. The resumed value `arg` is passed through unchanged as
            // the first argument.
            case 49:
                return EvaluateIfFalse2(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 48:
                return ReduceConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 47:
                // Labels 47, 43, 39, 33 and 29 take a five-slot state: a Compound whose `cdr` is
                // passed on (so the step continues with the rest of that list), a second Compound,
                // a Frame, the Environment and the Globals. The resumed value `arg` is ignored.
                return ExpandSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            case 46:
                // For this shape, which labels 45, 44, 42, 41, 40, 38, 32, 28, 27 and 26 share,
                // the resumed value is the Frame produced by an earlier binding step. The state
                // holds only the Compound, the Environment and the Globals, so `arg` must be a
                // Frame or the cast fails.
                return ExpandListWithFrame(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 45:
                return EvaluateAllForms(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 44:
                return BindPairOperands(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 43:
                return InterleaveSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            case 42:
                return AppendSegmentRest(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 41:
                return BindSingleItem(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 40:
                return BindPairArgs(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 39:
                return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            case 38:
                return BindWholeSegment(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 37:
                return ResolveTrueCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 36:
                return ResolveTrueConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 35:
                return ResolveNegatedCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 34:
                return ResolveNegatedConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 33:
                return SolveSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            case 32:
                return BindGoalSegment(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 31:
                return ResolveSymbolCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 30:
                return ResolveSymbolConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 29:
                return EvaluateSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            case 28:
                return BindRestSegment(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 27:
                return BindSegmentTail(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 26:
                return BindTwoVariables(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            case 25:
                // Labels 25 down to 20 form a chain. Each one runs one matcher on the same four
                // captured values (Sexp, Frame, Environment, Globals) and interleaves its stream
                // with a GenericPromise for the next lower label, carrying an identical state
                // array. For example, label 25 yields MatchTokenSix's results combined with label
                // 24's, which combines MatchTokenFive with label 23, and so on down to
                // MatchTokenOne.
                return MatchTokenSix(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                24,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 24:
                return MatchTokenFive(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                23,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 23:
                return MatchTokenFour(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                22,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 22:
                return MatchTokenThree(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                21,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 21:
                return MatchTokenTwo(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                20,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 20:
                // End of the chain from label 25: no further promise is attached, so
                // MatchTokenOne's stream is the last one interleaved.
                return MatchTokenOne(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            case 19:
                // Label 19 receives a Frame as `arg`. It extends the captured environment with
                // that frame and runs the sequence under it. The frame is kept only if the
                // sequence produces a non-false solution.
                Flowable solutions = RunSequence(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                // An empty solution stream means the frame fails, so no frame is produced.
                if (solutions != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // With a single solution, the stream object itself is compared with
                    // `Globals.FALSE` by identity, with no head extracted first.
                    if (solutions.isSingletonStream()) {
                        if (solutions == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        } else {
                            // A single non-false solution passes the original frame `arg` through,
                            // not the solution.
                            return arg;
                        }
                    } else {
                        // With more than one solution, each element is mapped through label 18,
                        // which holds the frame in its state.
                        return solutions.flatmap(new GenericInternalFunction(
                            this,
                            18,
                            new Object[] {arg}));
                    }
                } else {
                    // Mirrors the singleton FALSE case: every way the sequence fails yields the
                    // same empty stream.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            case 18:
                // Mapped over each solution from label 19: a non-false solution yields the frame
                // captured in `state[0]`, and a false one yields nothing. Through flatmap, a frame
                // is emitted once for each non-false solution, so three true solutions give the
                // frame three times.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            case 17:
                // A shorter chain of the same kind as labels 25 to 20: label 17 interleaves
                // MatchUnlessKeyword with label 16, label 16 interleaves MatchElseKeyword with
                // label 15, and label 15 ends with MatchTokenEight. All three steps share one
                // four-slot state layout.
                return MatchUnlessKeyword(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                16,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 16:
                return MatchElseKeyword(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new GenericPromise(
                this,
                15,
                new Object[] {
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
            case 15:
                return MatchTokenEight(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            case 14:
                // Same filter as label 18: a non-false `arg` gives back the Flowable in
                // `state[0]`, and FALSE gives the empty stream.
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            case 13:
                // Labels 13 to 0 use the two-slot layout with Environment and Globals and pass the
                // resumed value straight to the named reduction method.
                return ReduceToConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 12:
                return SimplifyConstantCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 11:
                return EvaluateIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 10:
                return ReturnFalseOrSelf(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 9:
                return ForwardIfFalseB(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 8:
                return ReturnFalseOrSelfAlt(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 7:
                return ForwardIfFalseC(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 6:
                return ForwardIfFalseD(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 5:
                return ReturnFalseOrSelfThird(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 4:
                return ReduceConjunct(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 3:
                return ReduceDisjunct(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 2:
                return ShortCircuitFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 1:
                return ReduceConjunctChecked(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            case 0:
                return ShortCircuitFalseChecked(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            default:
                // An unknown label falls through to the null initial result and does not throw.
                return r1;
            }
        }

        /// <summary>
        /// Selects which binding and body pair `apply` runs. Only values 0 to 3 have a case there.
        /// It is copied as-is by `getcopy`.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base ClosureAtom and becomes the `env` that `apply` extends.
        /// The `globals` argument is not stored. `getcopy` passes null for it.
        /// </summary>
        public ConditionalAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Binds `args` against the pattern chosen by `closureid`, producing a stream of frames. If
        /// the stream is non-empty, only its head frame is adjoined to `env` and the body is
        /// evaluated there, so later frames in the binding stream are ignored. If binding yields
        /// the empty stream, `exp` decides the outcome instead of the body.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable r1 = null;
            Flowable r2 = null;
            switch (closureid) {

            case 1:
                // closureid 1: pair binding, then ApplyRuleSolutions under the extended
                // environment.
                r2 = BindPairFrame(args, env, globals);
                if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // `getHead` takes only the first binding, so at most one frame is used per
                    // application.
                    r1 = ApplyRuleSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r2.getHead()), globals);
                }
                break;

            case 3:
                // closureid 3 uses the three-argument BindPairOperands overload. It is distinct
                // from the Frame-taking call made by label 44, though both have the same name.
                r2 = BindPairOperands(args, env, globals);
                if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    r1 = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r2.getHead()), globals);
                }
                break;

            case 2:
                // closureid 2: a triple binding, after which LookupThirdOperand runs in the
                // environment extended by the first frame.
                r2 = BindTripleOperands(args, env, globals);
                if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    r1 = LookupThirdOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r2.getHead()), globals);
                }
                break;

            case 0:
                // closureid 0: a four-operand binding, and the body is ExpandTemplate under the
                // extended environment.
                r2 = BindQuadOperands(args, env, globals);
                if (r2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    r1 = ExpandTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r2.getHead()), globals);
                }
                break;

            }
            // Reached only when the binding stream was empty. A successful bind skips this, and
            // the body's result is returned even if that result is itself empty.
            if (r2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The stop symbol is matched by reference and turns a failed bind into an empty
                // result, not an error.
                if (exp == MigrationSymbols.StopSymbol) {
                    r1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    r1 = exp;
                } else {
                    // A failed bind with a non-symbol `exp` is rejected with
                    // OutOfTheLanguageException carrying that expression.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // Either the body's stream, the fallback chosen from `exp`, or null when `closureid`
            // has no case.
            return r1;
        }

        /// <summary>
        /// Produces the same closure body over a different environment: `closureid` is kept, so
        /// `apply` follows the same binding and body path, and globals is passed as null.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ConditionalAtom(closureid, env, null);
        }
    }
}
