/*
 * Runs one of five type-correction rule bodies, picked by closureid, and resumes that rule's
 * deferred steps by label. apply first matches the call arguments against the rule's pattern,
 * which gives a stream of binding frames. It then either runs the body once on the first frame,
 * or, for the CallXOperator form, maps every frame through a GenericInternalFunction that
 * re-enters call. call is the single resume point: each label unpacks its state array by fixed
 * positions, so whoever packs that state must use the same slot order as the casts here.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector {
    public partial class TypeCorrectionRule : ClosureAtom {

    /// <summary>
    /// globals is accepted but not stored; only env (through the base) and the rule id are kept,
    /// which is why getcopy can pass null for it.
    /// </summary>
    public TypeCorrectionRule(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }

    /// <summary>
    /// Example: with closureid 2 and exp not CallXOperator, EvaluateTopLevel gives a frame stream,
    /// and if it is non-empty RunQuery runs once on env extended with the head frame. With exp
    /// equal to CallXOperator the same stream is flatmapped through label 12, so RunQuery runs once
    /// per frame and the outputs merge into one stream.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        // If closureid is not 0 to 4 no case runs, tmp stays null and this null is what apply
        // returns.
        Flowable continuation = null;
        Flowable tmp = null;

        switch (closureid) {
            case 4:
                // Cases 4 and 3 never look at exp: a non-empty match always runs the body on the
                // first frame only.
                tmp = BindSingleArgument(args, env, globals);
                if (tmp != KStream.theEmptyStream) {
                    continuation = EvaluateLoop(env.adjoin((Frame)(object)tmp.getHead()), globals);
                }
                break;

            case 3:
                tmp = BuildArgumentFrame(args, env, globals);
                if (tmp != KStream.theEmptyStream) {
                    continuation = Execute2(env.adjoin((Frame)(object)tmp.getHead()), globals);
                }
                break;

            case 2:
                tmp = EvaluateTopLevel(args, env, globals);
                if (tmp != KStream.theEmptyStream) {
                    // A reference comparison; CallXOperator asks for every match as a stream
                    // instead of just the first.
                    if(exp != SymbolCatalog.CallXOperator) {
                        continuation = RunQuery(env.adjoin((Frame)(object)tmp.getHead()), globals);
                    } else {
                        // Label 12 in call adjoins each streamed frame to this closure's env and
                        // runs RunQuery, the same as the single-frame branch above.
                        continuation = tmp.flatmap(new GenericInternalFunction(this, 12, globals));
                    }
                }
                break;

            case 1:
                tmp = EvaluateWithEmptyFrame(args, env, globals);
                if (tmp != KStream.theEmptyStream) {
                    if(exp != SymbolCatalog.CallXOperator) {
                        continuation = RunProgram(env.adjoin((Frame)(object)tmp.getHead()), globals);
                    } else {
                        // Label 8 in call is the per-frame counterpart of the RunProgram branch.
                        continuation = tmp.flatmap(new GenericInternalFunction(this, 8, globals));
                    }
                }
                break;

            case 0:
                tmp = MatchTwoItemPair(args, env, globals);
                if (tmp != KStream.theEmptyStream) {
                    if(exp != SymbolCatalog.CallXOperator) {
                        continuation = LookupSegmentBinding(env.adjoin((Frame)(object)tmp.getHead()), globals);
                    } else {
                        // Label 4 in call is the per-frame counterpart of the LookupSegmentBinding
                        // branch.
                        continuation = tmp.flatmap(new GenericInternalFunction(this, 4, globals));
                    }
                }
                break;
        }

        // A failed match is not always an error: the stream form yields no results, a symbol exp
        // becomes the result unchanged, and any other exp throws OutOfTheLanguageException.
        if (tmp == KStream.theEmptyStream) {
            if (exp == SymbolCatalog.CallXOperator) {
                continuation = KStream.theEmptyStream;
            } else if (exp is SymbolAtom) {
                continuation = exp;
            } else {
                throw new OutOfTheLanguageException(exp);
            }
        }

        return continuation;
    }

    /// <summary>
    /// label names the suspended step and state holds what it captured; arg is the value the stream
    /// feeds in, cast to a Frame or an Sexp depending on the label. Labels fall into groups: frame
    /// steps that keep matching with arg, list walkers that move one element along state[0], truth
    /// filters that keep or drop a frame, and clause chains built from interleave.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable continuation = null;
        Flowable tmp = null;

        switch (label) {
            // Keeps the frame arg only if CombineResults, run in state[0]'s environment extended
            // with arg, is not FALSE. A singleton result is tested here directly: non-FALSE
            // returns arg, FALSE gives the empty stream. A longer result stream is flatmapped
            // through label 44, which tests each value.
            case 45:
                tmp = CombineResults(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
                if (tmp != KStream.theEmptyStream) {
                    if (tmp.isSingletonStream()) {
                        if (tmp != Globals.FALSE) {
                            return (Sexp)arg;
                        } else {
                            continuation = KStream.theEmptyStream;
                        }
                    } else {
                        continuation = tmp.flatmap(new GenericInternalFunction(this, 44, arg));
                    }
                } else {
                    continuation = KStream.theEmptyStream;
                }
                break;
            case 44:
                // state[0] is the frame captured by label 45; a non-FALSE value emits it again,
                // and a FALSE value emits nothing.
                if (arg != Globals.FALSE) {
                    continuation = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 43:
                // Moves one element along: state[0].cdr drops the element just handled, while the
                // other pattern, frame, environment and globals pass through unchanged.
                continuation = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 42:
                // Frame steps like this one cast arg to a Frame: each frame produced by the
                // previous match step carries the matching forward.
                continuation = BindSegmentTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 41:
                // Same filter shape as labels 44 and 38: state[0] passes through only when arg is
                // not FALSE.
                if (arg != Globals.FALSE) {
                    continuation = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 40:
                continuation = MatchRemaining((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 39:
                // Same shape as label 45, with ApplyWrapped as the test and label 38 as the
                // per-value filter.
                tmp = ApplyWrapped(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
                if (tmp != KStream.theEmptyStream) {
                    if (tmp.isSingletonStream()) {
                        if (tmp != Globals.FALSE) {
                            return (Sexp)arg;
                        } else {
                            continuation = KStream.theEmptyStream;
                        }
                    } else {
                        continuation = tmp.flatmap(new GenericInternalFunction(this, 38, arg));
                    }
                } else {
                    continuation = KStream.theEmptyStream;
                }
                break;
            case 38:
                if (arg != Globals.FALSE) {
                    continuation = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 37:
                // Starts a chain of seven clauses. The seventh clause's stream is interleaved with
                // a promise for label 36, which does the same for the sixth, and so on down to
                // label 31. Each promise holds the same four state values, so every clause sees
                // the same expression, frame, environment and globals. The later clauses wait
                // inside promises until the interleaved stream reaches them.
                continuation = EvaluateSeventhClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 36, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 36:
                continuation = EvaluateSixthClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 35, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 35:
                continuation = EvaluateFifthClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 34, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 34:
                continuation = EvaluateFourthClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 33, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 33:
                continuation = EvaluateThirdClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 32, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 32:
                continuation = EvaluateSecondClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 31, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 31:
                // End of the clause chain: the first clause has nothing left to interleave with.
                continuation = EvaluateFirstClause((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 30:
                // Labels 30, 29, 28, 25, 22, 21 and 20 take arg as an expression and reduce it
                // with the environment and globals stored in state.
                continuation = ReduceDeferredCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 29:
                continuation = ReduceConstantCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 28:
                continuation = ReduceDisjunctionCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 27:
                // Two-step chain: subgoal results are interleaved with a promise that proves the
                // goal through label 26 when needed.
                continuation = ProveSubgoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 26, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 26:
                continuation = ProveGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 25:
                continuation = EvaluateNegatedCondition((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 24:
                // Two-step chain, as at label 27, pairing EvaluateAlternate with ProveAlternatives
                // through label 23.
                continuation = EvaluateAlternate((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 23, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 23:
                continuation = ProveAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 22:
                continuation = EvaluateAssertion((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 21:
                continuation = EvaluateNegatedAssertion((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 20:
                continuation = ReduceConstantArgument((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                break;
            case 19:
                continuation = EvaluateSingleOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 18:
                // Same keep-or-drop filter as labels 41 and 44.
                if (arg != Globals.FALSE) {
                    continuation = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 17:
                // Two-step chain, as at label 27, pairing EvaluateDelayed with EvaluateBody2
                // through label 16.
                continuation = EvaluateDelayed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 16, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
            case 16:
                continuation = EvaluateBody2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 15:
                continuation = EvaluateSingleForm((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 14:
                continuation = BindRuleSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 13:
                continuation = BindRuleTailSegment((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 12:
                // Uses this closure's own env, not one from state, because apply captured only
                // globals (state[0]). The extended environment is stored in the static
                // InternalFunction.addjoinresult before RunQuery reads it, so that field holds the
                // most recent value from any label 12, 8 or 4 step.
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                continuation = RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 11:
                continuation = BindSingleArgument2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 10:
                continuation = InterleaveSegmentResults(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 9:
                continuation = EvaluateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 8:
                // Per-frame step created by apply case 1; same shape as label 12 but runs
                // RunProgram.
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                continuation = RunProgram(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 7:
                continuation = BindSingleOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6:
                continuation = EvaluateAmbSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 5:
                continuation = MatchSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 4:
                // Per-frame step created by apply case 0; same shape as label 12 but runs
                // LookupSegmentBinding.
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                continuation = LookupSegmentBinding(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 3:
                continuation = MatchSegmentPairs(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                continuation = MatchHeadFromSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                continuation = MatchPairSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 0:
                continuation = MatchFromStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;


        }

        // A label with no case leaves continuation null, and null is returned.
        return continuation;
    }

    /// <summary>
    /// Binds the same rule to another environment. closureid is carried over so the copy runs the
    /// same body, and globals can be null because the constructor discards it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new TypeCorrectionRule(closureid, env, null);
    }

    /// <summary>
    /// Set by the constructor and read by apply to pick the matcher and body; the initializer value
    /// 0 is always replaced when the constructor runs.
    /// </summary>
    public int closureid = 0;

    }
}
