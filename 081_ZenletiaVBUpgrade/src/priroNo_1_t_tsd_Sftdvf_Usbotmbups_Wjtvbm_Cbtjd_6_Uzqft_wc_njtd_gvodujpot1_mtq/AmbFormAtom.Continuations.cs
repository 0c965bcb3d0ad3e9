/*
 * Maps each numbered continuation label of AmbFormAtom to the step method that resumes an
 * evaluation, casting the saved state array into typed arguments. There are two state layouts. In
 * one, the incoming SUC argument is used together with an Environment and Globals taken from a
 * two-slot state. In the other, arg is ignored and an SUC, Frame, Environment and Globals are read
 * from a four-slot state. Every odd label from 27 to 59 runs one step at once and joins its
 * Flowable, through interleave, with a GenericPromise that names the next lower even label and
 * carries a copy of the same four values.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
    using SUC = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    public partial class AmbFormAtom : ClosureAtom {

        /// <summary>
        /// Each label must be paired with the state layout its case reads. Labels 61, 60, 25, 24,
        /// 21, 20, 16, 15, 11, 10, 6 and 5 read state[0] as Environment and state[1] as Globals and
        /// use arg. Every other handled label reads four slots and never touches arg. A too-short
        /// array throws IndexOutOfRangeException, and a slot of the wrong type throws
        /// InvalidCastException. A null slot passes its cast and arrives as null.
        /// </summary>
        public override Flowable call(int label, object[] state, SUC arg) {
            // Left null when no case matches; the default branch relies on this.
            Flowable ret = null;
            switch (label) {
                // Labels 61 and 60 sit above the paired labels but take the continued value from
                // arg, with only Environment and Globals in state.
                case 61:
                    ret = ResolveCondition2(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 60:
                    ret = ReduceCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 59:
                    // C# evaluates ForwardStepB before building the promise, so this step runs now
                    // and ForwardStepA is only reached through label 58. Example: label 59 with
                    // state [s, f, e, g] returns ForwardStepB(s, f, e, g).interleave(p), where p
                    // holds this atom, label 58 and a new array of s, f, e, g. Dispatching 58 with
                    // that array later calls ForwardStepA(s, f, e, g).
                    ret = ForwardStepB(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 58, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                // Even partner of 59, reachable directly or through the promise built above, with
                // the same four-slot state.
                case 58:
                    ret = ForwardStepA(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 57:
                    // Same pattern as 59 and 58: ForwardStepD runs first and ForwardStepC waits
                    // behind label 56. The promise gets a freshly allocated array, so later writes
                    // into the caller's state array do not change what label 56 receives.
                    ret = ForwardStepD(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 56, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 56:
                    ret = ForwardStepC(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 55:
                    // Pair 55/54 runs ForwardStepF now and defers ForwardStepE; in every
                    // ForwardStep pair the later letter is the immediate step.
                    ret = ForwardStepF(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 54, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 54:
                    ret = ForwardStepE(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 53:
                    ret = ForwardStepH(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 52, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 52:
                    ret = ForwardStepG(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 51:
                    ret = ForwardStepJ(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 50, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 50:
                    ret = ForwardStepI(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 49:
                    ret = ForwardStepL(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 48, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 48:
                    ret = ForwardStepK(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 47:
                    ret = ForwardStepN(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 46, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 46:
                    ret = ForwardStepM(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 45:
                    ret = ForwardStepP(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 44, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 44:
                    ret = ForwardStepO(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 43:
                    // 43/42 is the last ForwardStep pair. The nine pairs from 59 down to 42 cover
                    // ForwardStepA through ForwardStepR, two letters per pair.
                    ret = ForwardStepR(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 42:
                    ret = ForwardStepQ(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 41:
                    // The Resolve pairs from 41 to 32 use the same ordering. ResolveBodyGoal,
                    // ResolveQueryRest, ResolveRuleRest, ResolveSearchRest and ResolveCutRest run
                    // immediately. Their Head or Goal partner is deferred behind the even label.
                    ret = ResolveBodyGoal(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 40, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 40:
                    ret = ResolveHeadGoal(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 39:
                    ret = ResolveQueryRest(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 38, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 38:
                    ret = ResolveQueryGoal(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 37:
                    ret = ResolveRuleRest(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 36:
                    ret = ResolveRuleGoal(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 35:
                    ret = ResolveSearchRest(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 34:
                    ret = ResolveSearchGoal(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 33:
                    ret = ResolveCutRest(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 32:
                    ret = ResolveCutGoal(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 31:
                    // Dispatch pairs 31/30, 29/28 and 27/26 run the higher-named step first: Four
                    // before Three, Six before Five, Eight before Seven. Label 26 is the lowest
                    // label whose result this switch builds with interleave.
                    ret = DispatchFour(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 30:
                    ret = DispatchThree(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 29:
                    ret = DispatchSix(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 28, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 28:
                    ret = DispatchFive(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 27:
                    ret = DispatchEight(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 26, new object[] { ((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]) }));
                    break;
                case 26:
                    ret = DispatchSeven(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                // From 25 down, no case builds a promise. Each label calls exactly one method and
                // returns its Flowable unchanged.
                case 25:
                    // Two-slot layout: arg carries the value being continued, and state holds only
                    // the Environment and Globals.
                    ret = ResolveCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 24:
                    ret = ResolveConstantCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 23:
                    // Labels 23, 22, 19 to 17, 14 to 12, 9 to 7 and 4 to 0 use the four-slot
                    // layout and ignore arg, so arg may be null for them.
                    ret = CheckRule(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 22:
                    ret = MatchAlternative(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 21:
                    // Labels 21, 20, 16, 15, 11, 10, 6 and 5 switch back to the two-slot layout. A
                    // state array built for a neighbouring four-slot label would therefore fail
                    // the casts here: Environment is not read from slot 0 there.
                    ret = SelectBranch(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 20:
                    ret = ReduceConstantCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 19:
                    ret = DispatchClauseThree(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 18:
                    ret = DispatchClauseTwo(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 17:
                    ret = DispatchClauseOne(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 16:
                    ret = SelectAmbBranch(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 15:
                    ret = SelectConstantBranch(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 14:
                    // Labels 14, 13 and 12 each forward to a single alternative with no
                    // interleaving. Any ordering among them depends on which label a caller
                    // dispatches, not on this switch.
                    ret = ForwardThirdAlternative(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 13:
                    ret = ForwardSecondAlternative(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 12:
                    ret = ForwardFirstAlternative(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 11:
                    ret = ReduceAlternativeTrue(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 10:
                    ret = ReduceAlternativeFalse(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 9:
                    ret = EvaluateBodyForm(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 8:
                    ret = EvaluateArgumentsForm(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 7:
                    ret = EvaluateFunctorForm(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 6:
                    // Labels 6 and 5, like 11 and 10, are adjacent two-slot cases and do not share
                    // state with the four-slot labels around them.
                    ret = ReduceIfTrue(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 5:
                    ret = ReduceIfFalse(arg, ((Environment)state[0]), ((Globals)state[1]));
                    break;
                case 4:
                    ret = ContinueFormFour(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 3:
                    ret = ContinueFormThree(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 2:
                    ret = ContinueFormTwo(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 1:
                    ret = ContinueFormOne(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                case 0:
                    // Label 0 is the lowest handled label. Negative labels fall through to the
                    // default branch.
                    ret = StartForm(((SUC)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                // An unknown label such as 62 or -1 leaves ret null and returns it without
                // throwing.
                default:
                    break;
            }
            // For odd labels 27 to 59, this is the interleaved Flowable, not the bare result of
            // the immediate step.
            return ret;
        }

    }
}
