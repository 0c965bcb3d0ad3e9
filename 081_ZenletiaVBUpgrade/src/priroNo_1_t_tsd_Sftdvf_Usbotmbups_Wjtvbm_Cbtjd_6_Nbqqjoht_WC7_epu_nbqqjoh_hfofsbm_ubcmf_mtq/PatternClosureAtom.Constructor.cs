/*
 * PatternClosureAtom is a closure object with two entry points that share the inherited `env` and
 * the `closureid` field. `apply` uses `closureid` to pick one of four frame builders. It builds a
 * frame from the arguments, adjoins the first resulting frame to `env`, and runs the matching body
 * in that extended environment. `call` resumes a suspended step: the integer label selects a
 * continuation method, and the `state` array carries the values saved for it. `getcopy` creates
 * the same closure kind over a different environment, so one `closureid` can run against many
 * environments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
    using System;
    using System.Resources;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    public partial class PatternClosureAtom : ClosureAtom {
        
        /// <summary>
        /// Selects the body that `apply` runs. Only the values 0 to 3 lead to a branch in `apply`.
        /// `getcopy` passes this value on unchanged, so every copy keeps the same behaviour.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The `globals` argument is not stored by this constructor. `getcopy` passes null for it,
        /// and each method here receives globals as a parameter when it needs it.
        /// </summary>
        public PatternClosureAtom(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// `label` picks the step to resume. Most steps read their saved values positionally:
        /// `state[0]` holds the pattern or expression, `state[1]` the Environment, `state[2]` the
        /// Globals, and `arg` is the value just produced, cast to Frame. If the array does not
        /// follow that layout, the casts throw InvalidCastException. The step method's Flowable
        /// becomes the result.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retval = null;
            switch (label) {
                case 0:
                    // Labels 0, 13, 26 and 39 are identical filters. Any `arg` other than the
                    // `Globals.FALSE` instance passes the prepared Flowable in `state[0]` through.
                    // The test uses reference identity, so only that exact object counts as false;
                    // an equal-looking atom would still pass.
                    if ((object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        retval = ((Flowable)(state[0]));
                    }
                    else {
                        // A false test ends the step with the shared empty stream, so this branch
                        // yields no results. It returns at once instead of falling to the shared
                        // return below.
                        return KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Steps from label 1 onward hand the saved pattern, the incoming frame and the
                    // saved environment to one step method each. Any `state` slot past index 2 is
                    // ignored.
                    retval = BindFirstElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    retval = ParseLeadingElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    retval = ParseSingleElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    retval = EvaluateLeadingPattern(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    retval = EvaluateTrailingOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    retval = BindTrailingElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    retval = EvaluateTrailingElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    retval = BindTrailingSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    retval = EvaluateTrailingPattern(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 10:
                    // Labels 10, 23, 36 and 49 cast `state[0]` only to Sexp, not Compound, so
                    // their saved value may be an atom as well as a list.
                    retval = MatchAbsentElement(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 11:
                    retval = BindLeadingSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 12:
                    retval = BindRemainingElements(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 13:
                    if ((object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        retval = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 14:
                    // Labels 14 to 17 mirror the step shapes of labels 5 to 9 and 31 to 35. Each
                    // has its own method, so changing one group leaves the others unaffected.
                    retval = BindVariableElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 15:
                    retval = EvaluateVariableElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 16:
                    retval = BindVariableSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 17:
                    retval = EvaluateVariablePattern(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 18:
                    retval = EvaluateLeadPart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 19:
                    retval = BindLeadPart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 20:
                    retval = EvaluateLeadPattern(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 21:
                    retval = BindLeadOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 22:
                    retval = AnalyzeLeadOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 23:
                    // This is the Sexp-typed step that sits between the guard at 13 and the steps
                    // from 24 on. Keep the label numbers as they are, because saved states refer
                    // to them by value.
                    retval = CheckAbsence(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 24:
                    retval = BindSingleVariable(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 25:
                    retval = AddSingleBinding(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 26:
                    if ((object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        retval = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 27:
                    retval = ExpectSingleItem(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 28:
                    retval = ExpectOneElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 29:
                    retval = ExpectSingleOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 30:
                    retval = ExpectSingleElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 31:
                    retval = EvaluateItemOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 32:
                    retval = BindItemElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 33:
                    retval = EvaluateItemElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 34:
                    retval = BindItemSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 35:
                    retval = EvaluateItemPattern(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 36:
                    retval = MatchNegatedItem(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 37:
                    retval = BindExpectedSequence(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 38:
                    retval = BindSingleOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 39:
                    if ((object.ReferenceEquals(arg, Globals.FALSE) == false)) {
                        retval = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 40:
                    retval = BindSecondOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 41:
                    retval = EvaluateFirstPattern(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 42:
                    retval = BindSymbolOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 43:
                    retval = EvaluateSingletonSymbol(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 44:
                    retval = BindSegmentOfSecond(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 45:
                    retval = BindFirstPart(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 46:
                    retval = BindWholeSegment(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 47:
                    // Labels 40 to 51 are the last group of steps. They follow the guard at 39 and
                    // resume the same way, with the pattern in `state[0]` and the frame in `arg`.
                    retval = BindSingleFlowable(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 48:
                    retval = EvaluateSingleOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 49:
                    retval = MatchNegated(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 50:
                    retval = AddConstantBinding(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 51:
                    retval = AddSingleBinding2(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            // A label that no case matches leaves `retval` null, and null is returned. It is not
            // an empty stream, so callers comparing against `KStream.theEmptyStream` would not
            // treat it as a failed match.
            return retval;
        }
        
        /// <summary>
        /// `apply` runs in a fixed order: build a frame stream from `args`, take the first frame if
        /// there is one, extend `env` with it, and evaluate the body. `exp` is consulted only when
        /// no frame was produced.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval = null;
            Flowable intStream = null;
            // A `closureid` outside 0 to 3 leaves `intStream` null. Null is not the empty stream,
            // so the fallback below is skipped and null is returned.
            switch (closureid) {
                case 0:
                    intStream = BuildInitialFrame(args, env, globals);
                    // The builder's result is compared by reference with the empty-stream
                    // singleton. On a match, only the head frame is used; later elements of
                    // `intStream` are never read here.
                    if ((object.ReferenceEquals(intStream, KStream.theEmptyStream) == false)) {
                        // `adjoin` is called on the closure's captured `env`, not on a caller's
                        // environment. The body therefore sees the bindings from when the closure
                        // was made, plus the new frame.
                        retval = RunPatternQuery(env.adjoin(((Frame)(intStream.getHead()))), globals);
                    }
                    break;
                case 1:
                    // Case 1 has the same shape as case 0, with its own frame builder and body.
                    // Every case sets `intStream` before testing it, so the check after the switch
                    // sees that case's result.
                    intStream = BuildPatternFrame(args, env, globals);
                    if ((object.ReferenceEquals(intStream, KStream.theEmptyStream) == false)) {
                        retval = SolveEnvironment(env.adjoin(((Frame)(intStream.getHead()))), globals);
                    }
                    break;
                case 2:
                    intStream = BuildPairFrame(args, env, globals);
                    if ((object.ReferenceEquals(intStream, KStream.theEmptyStream) == false)) {
                        // Case 2's body runs in the extended environment exactly as cases 0 and 1
                        // do. Its result goes to `retval` unchanged.
                        retval = RunEnvironmentQuery(env.adjoin(((Frame)(intStream.getHead()))), globals);
                    }
                    break;
                case 3:
                    intStream = MakeArgFrame(args, env, globals);
                    if ((object.ReferenceEquals(intStream, KStream.theEmptyStream) == false)) {
                        // Case 3 is the last id with a body. Like the other cases, it leaves
                        // `retval` null when no frame was built, so the fallback below decides the
                        // result.
                        retval = Run2(env.adjoin(((Frame)(intStream.getHead()))), globals);
                    }
                    break;
            }
            // This fallback runs only when the arguments produced no frame, that is, when the
            // builder returned the empty stream.
            if ((object.ReferenceEquals(intStream, KStream.theEmptyStream) == true)) {
                // When `exp` is the very `SymbolCatalog.CallXOperator` object, failing to build a
                // frame is not an error; the result is simply an empty stream.
                if ((object.ReferenceEquals(exp, SymbolCatalog.CallXOperator) == true)) {
                    retval = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        // A symbol expression is returned as its own result when the arguments
                        // could not be matched. For example, an unmatched call whose `exp` is a
                        // SymbolAtom yields that atom rather than a stream.
                        return exp;
                    }
                    else {
                        // Any other expression with no matching frame ends evaluation with
                        // `OutOfTheLanguageException`, which carries the offending `exp`.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// The copy keeps `closureid` and takes the new `env`. Later calls to `apply` on the copy
        /// therefore adjoin frames to that environment, while `call` steps still take their
        /// environment from `state[1]`.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternClosureAtom(closureid, env, null);
        }
    }
}
