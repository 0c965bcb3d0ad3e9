/*
 * Pattern matching and body evaluation are handled as numbered continuation steps over Kablok
 * streams, inside a closure class. Small matchers compare an expression with fixed keyword
 * literals and return the incoming frame on success or the empty stream on failure. The call
 * method is the re-entry point: a label and a captured state array select one step method, and
 * some labels chain several keyword matchers by interleaving each with a deferred promise for the
 * next label. The apply method uses closureid to pick a parameter binder and a body runner, and
 * runs the body in the closure's environment extended with the first binding frame. When binding
 * fails, apply's result depends on the form that was applied.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    public partial class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Keyword test: if exp equals Literals.FirstKeyword by equalp, the frame it was given is
        /// returned as a one-element result; otherwise the empty stream is returned. A keyword adds
        /// no bindings, so success passes cframe on untouched. This is the last alternative reached
        /// from label 0 in call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FirstKeyword))) {
                // The empty stream means no match. When this result is interleaved with other
                // alternatives, it contributes nothing, so the other keyword tests still decide
                // the outcome.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Success: the same frame object comes back, so bindings made earlier in the match
            // stay in place for the following steps.
            return cframe;
        }
        /// <summary>
        /// Same test as MatchFirstKeyword2, but against Literals.SecondKeyword. Label 1 in call
        /// runs this and interleaves its result with the label 0 promise, which reaches the
        /// first-keyword test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.SecondKeyword))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test against Literals.ThirdKeyword. Label 2 interleaves it with label 1, so label 2
        /// alone covers the third, second and first keywords.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.ThirdKeyword))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test against Literals.FourthKeyword. This heads the chain started by label 3:
        /// fourth, then third, second and first through promises for labels 2, 1 and 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FourthKeyword))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same success-or-empty test against Literals.FifthKeyword, with the same parameter layout
        /// as the other keyword matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                            Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FifthKeyword))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Final check on a reduced condition value. Label 4 in call reaches it with arg as the
        /// value delivered at resume time, env from state[0] and globals from state[1].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The double negation reduces to arg.symbolicP(). A value that is still symbolic could
            // not be reduced to a constant, so the method throws instead of returning a stream;
            // callers get an exception, not an empty result.
            if (!(!(arg.symbolicP()))) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Compares by reference against the shared Globals.FALSE object. On a match that
            // shared object is returned; otherwise arg itself is returned as the condition's
            // value.
            if (!(!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Resumes a suspended step. The label selects the method, and state holds the values
        /// captured when the step was suspended, at positions fixed per label. arg is the value
        /// handed in on resumption; some labels use it as an expression and others as a Frame.
        /// State casts must match what the suspending code stored, or an InvalidCastException
        /// follows.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
                // For this label and others that take .cdr of state[0], state[0] is a Compound
                // whose tail is passed on. For a list (p q r), the tail is (q r), so the step
                // continues one element further along. state[1] to state[4] supply the second
                // compound, the frame, the environment and globals.
                case 44:
                    return MatchSegmentPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 43:
                    return MatchAlternativeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                // The reduction labels (42, 41, 11, 10, 7, 6, 5, 4) share one layout: arg is the
                // value to reduce, state[0] the environment and state[1] globals. These steps
                // resume after a value has been produced, not after a frame.
                case 42:
                    return ReduceCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                case 41:
                    return ReduceConstantCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                case 40:
                    return MatchBindingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                // Here the incoming arg is a Frame, the result of an earlier matching step.
                // state[0] carries the expression still to process, and state[1] and state[2]
                // carry the environment and globals. Labels 38, 36, 30, 29, 23, 20 and 14 follow
                // the same arg-as-frame pattern.
                case 39:
                    return BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 38:
                    return BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                // Labels 37 and 32 ignore arg completely. Expression, frame, environment and
                // globals all come from state[0] to state[3], so the step does not depend on what
                // value resumed it.
                case 37:
                    return EvaluateForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 36:
                    return EvaluateEnvironment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                // Labels 35 and 34 reverse the usual roles: arg is the expression, while the frame
                // comes from state[0], followed by environment and globals.
                case 35:
                    return BindExpression2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 34:
                    return BindCurrentForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg, 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 33:
                    return EvaluateSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 32:
                    return EvaluateOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 31:
                    return EvaluateOperatorSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 30:
                    return BindSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 29:
                    return MatchFirstThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                // Five-argument resumptions with a frame as arg (labels 28, 26, 21, 19, 17 and 12)
                // pass both stored compounds whole, without taking a cdr. The new frame from arg
                // goes between the compounds and the environment.
                case 28:
                    return MatchSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 27:
                    return MatchSegmentInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 26:
                    return MatchSegmentFlat(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 25:
                    return MatchSegmentBound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 24:
                    return MatchSegmentStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 23:
                    return BindSexpToFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 22:
                    return MatchCharSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 21:
                    return MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 20:
                    return MatchSingleBindingThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 19:
                    return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 18:
                    return MatchInterleavedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 17:
                    return MatchSegmentFlatmap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 16:
                    return MatchInterleavedPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 15:
                    return MatchInterleavedAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 14:
                    return BindOperandFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                case 13:
                    return MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                case 12:
                    return MatchSegmentContinuation(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), 
                                       ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 11:
                    return ReduceArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                case 10:
                    return ReduceArgumentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                // Label 9 returns MatchKeywordAlternatives interleaved with a promise for label 8.
                // The promise reuses the same four state values, so MatchLastKeywords sees the
                // same expression and frame. Interleaving lets results from either side appear in
                // the combined stream.
                case 9:
                    return MatchKeywordAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                case 8:
                    return MatchLastKeywords(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
                case 7:
                    return ReduceTest(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                case 6:
                    return ReduceTestValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                case 5:
                    return ReduceConditionArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                case 4:
                    return ReduceConditionValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                // Label 3 builds a keyword chain through promises for labels 2, 1 and 0. Example:
                // if state[0] equals SecondKeyword, the fourth and third tests return the empty
                // stream, the second returns state[1], and the first returns the empty stream. The
                // combined stream then holds that one frame.
                case 3:
                    return MatchFourthKeyword2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                // Label 2 is the middle of the chain: third-keyword test interleaved with a
                // promise for label 1.
                case 2:
                    return MatchThirdKeyword2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                // Label 1: second-keyword test interleaved with a promise for label 0, which ends
                // the chain.
                case 1:
                    return MatchSecondKeyword2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(
                        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
                // Label 0 ends the keyword chain with a plain test and no further promise, so the
                // recursion through labels 3, 2, 1 and 0 stops here.
                case 0:
                    return MatchFirstKeyword2(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), 
                                       ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
            }
            // Reached only for a label outside 0 to 44; the caller then receives null instead of a
            // stream.
            return null;
        }
        /// <summary>
        /// Chooses which binder and body pair apply runs. getcopy carries it over, so a copy made
        /// for another environment behaves the same way.
        /// </summary>
        public int closureid;
        /// <summary>
        /// The globals argument is not stored. Globals reach each step through apply's and call's
        /// own parameters, so getcopy can pass null here.
        /// </summary>
        public PatternClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid=cid;
        }
        /// <summary>
        /// Runs the closure on an argument list. The binder matches args in the closure's
        /// environment and returns a stream of frames. If that stream is not empty, its first frame
        /// extends the environment and the body runs there. exp is used only when binding fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both variables start as null. A closureid outside 0 to 4 matches no case and leaves
            // them null; null is not the empty stream, so the failure branch is skipped and apply
            // returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nframe=null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable vframe=null;
            switch (closureid) {
                // Id 3: BindSingleItem binds the arguments. Only getHead() of the binding stream
                // is used, so later alternative frames in that stream are not tried.
                case 3:
                    vframe=BindSingleItem(args,this.env,globals);
                    if (!(vframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // adjoin combines the closure's own environment with the first binding
                        // frame. Start then runs with that combined environment, and its result
                        // becomes the return value.
                        nframe=Start(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vframe.getHead())),globals);
                    }
                    break;
                // Id 2: BindSingle binds, and on success DefineAndCall runs with the environment
                // extended in the same way.
                case 2:
                    vframe=BindSingle(args,this.env,globals);
                    if (!(vframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        nframe=DefineAndCall(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vframe.getHead())),globals);
                    }
                    break;
                // Id 4: BindArguments binds, and on success Evaluate runs in the extended
                // environment.
                case 4:
                    vframe=BindArguments(args,this.env,globals);
                    if (!(vframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        nframe=Evaluate(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vframe.getHead())),globals);
                    }
                    break;
                // Id 1: BindQuintuple binds, and on success RunLoop runs in the extended
                // environment.
                case 1:
                    vframe=BindQuintuple(args,this.env,globals);
                    if (!(vframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        nframe=RunLoop(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vframe.getHead())),globals);
                    }
                    break;
                // Id 0: BindParameters binds, and on success Run runs in the extended environment.
                case 0:
                    vframe=BindParameters(args,this.env,globals);
                    if (!(vframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        nframe=Run(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)vframe.getHead())),globals);
                    }
                    break;
            }
            // The arguments did not fit the closure's parameter pattern, so no body ran. The
            // result now depends only on exp.
            if (vframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // exp is compared by reference with Symbols.CallXOperator. In that case the caller
                // gets the empty stream: no results, and no error.
                if (exp==Symbols.CallXOperator) {
                    nframe=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // When exp is any other symbol, that symbol is returned as the result, leaving
                    // the form unapplied instead of failing.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        nframe=exp;
                    }
                    else {
                        // Any non-symbol exp with failed binding is outside what this closure
                        // accepts, so OutOfTheLanguageException is thrown with exp attached.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return nframe;
        }
        /// <summary>
        /// Builds an equivalent closure bound to a different environment. The id is kept so the
        /// same binder and body are chosen. Passing null for globals has no effect because the
        /// constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(this.closureid, env, null);
        }
    }
}
