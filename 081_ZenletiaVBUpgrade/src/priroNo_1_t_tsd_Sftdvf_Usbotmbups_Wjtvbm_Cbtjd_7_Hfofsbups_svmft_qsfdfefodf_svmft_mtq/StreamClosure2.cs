/*
 * Rewrites a list when one of its elements is a form headed by OrOperator or OrElseOperator, in
 * four variants chosen by closureid: 3 applies GreaterOperator, 2 LessOperator, 1
 * NotEqualsOperator and 0 EqualsOperator. apply runs its variant's matching chain from an empty
 * frame. The chain lazily tries every split point of the argument list and binds four variables:
 * S1 to the elements before the matched element, S2 to the elements after it, Func2 to the
 * element's head and S3 to the rest of that element. Deferred steps are GenericInternalFunction
 * and GenericPromise objects that call back into call with a numeric label and a state array, so
 * each label's state layout must match the array built where the step is created. The four method
 * families are identical apart from their outer operator and label block, so they stay consistent
 * only if they are edited together.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// Marked serializable; closureid is a plain public field, so it is part of the serialized
    /// state and still selects the same variant afterwards.
    /// </summary>
    [Serializable()]
    public class StreamClosure2 : ClosureAtom {
        /// <summary>
        /// Continuation entry point for the deferred steps below. Labels come in blocks of six per
        /// variant: 23–18 for closureid 3, 17–12 for 2, 11–6 for 1 and 5–0 for 0. Within a block,
        /// from highest to lowest, they rebuild from one frame, resume the split scan, bind S2,
        /// bind S3, bind Func2, and try OrElseOperator. Flatmap steps take their frame from arg,
        /// while promise steps take all their inputs from state.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            switch (label) {
                case 23: {
                        // InternalFunction.addjoinresult is a static field reachable from any
                        // closure; it is written here and read back immediately, so nothing may
                        // run between these two lines.
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        return BuildSymbolStream(InternalFunction.addjoinresult, (Globals) state[0]);
                    }
                case 22: {
                        // state[0] is the list position where the scan last produced frames.
                        // Resuming from its cdr with the saved start iseg and the original frame
                        // tries the next split point, so each split is visited once.
                        return RunSequenceFrom((Compound) (state[0] as Compound).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    }
                case 21: {
                        // state[0] is the list after the matched element; it becomes S2 in the
                        // frame produced by that element's match.
                        return RunSegmentClause((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 20: {
                        // state[0] is the matched form without its head; it becomes S3.
                        return RunJoinClause((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 19: {
                        // state[0] is the head that matched an operator; it is bound to Func2 on
                        // every frame that passed the test.
                        return BindExpressionFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 18: {
                        // Second alternative of the head test: the same head is checked against
                        // OrElseOperator on the frame saved before the OrOperator test.
                        return MatchSymbolOrNil((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    }
                case 17: {
                        // Labels 17–12 mirror 23–18 for closureid 2 and call the Secondary
                        // methods.
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        return BuildSymbolStreamSecondary(InternalFunction.addjoinresult, (Globals) state[0]);
                    }
                case 16: {
                        return RunSequenceFromSecondary((Compound) (state[0] as Compound).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    }
                case 15: {
                        return RunSegmentClauseSecondary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 14: {
                        return RunJoinClauseSecondary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 13: {
                        return BindExpressionFrameSecondary((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 12: {
                        return MatchSymbolOrNilSecondary((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    }
                case 11: {
                        // Labels 11–6 mirror the first block for closureid 1 and call the Tertiary
                        // methods.
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        return BuildSymbolStreamTertiary(InternalFunction.addjoinresult, (Globals) state[0]);
                    }
                case 10: {
                        return RunSequenceFromTertiary((Compound) (state[0] as Compound).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    }
                case 9: {
                        return RunSegmentClauseTertiary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 8: {
                        return RunJoinClauseTertiary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 7: {
                        return BindExpressionFrameTertiary((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 6: {
                        return MatchSymbolOrNilTertiary((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    }
                case 5: {
                        // Labels 5–0 mirror the first block for closureid 0 and call the
                        // Quaternary methods.
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        return BuildSymbolStreamQuaternary(InternalFunction.addjoinresult, (Globals) state[0]);
                    }
                case 4: {
                        return RunSequenceFromQuaternary((Compound) (state[0] as Compound).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    }
                case 3: {
                        return RunSegmentClauseQuaternary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 2: {
                        return RunJoinClauseQuaternary((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 1: {
                        return BindExpressionFrameQuaternary((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    }
                case 0: {
                        return MatchSymbolOrNilQuaternary((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    }
            }
            // Reached only for a label outside 0–23, in which case no stream is returned.
            return null;
        }

        /// <summary>
        /// Read by apply to pick the method family, and passed on unchanged by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only env goes to the base class and cid to closureid.
        /// </summary>
        public StreamClosure2 (int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against this variant's pattern. If frames are found and exp is not
        /// CallXOperator, only the first frame is used. If exp is CallXOperator, every frame is
        /// rebuilt lazily. With no frames, CallXOperator gives the empty stream, a symbol exp is
        /// returned unchanged, and anything else raises OutOfTheLanguageException. Example: with
        /// closureid 0 and a non-CallX exp, the first frame is adjoined to env and
        /// BuildSymbolStreamQuaternary applies EqualsOperator.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid) {
                case 3: {
                        frames = RunSequence(args, env, globals);
                        // Emptiness is tested by reference against the shared
                        // KStream.theEmptyStream, so every path that finds nothing must return
                        // that exact instance, as the helpers below do.
                        if (!(frames == KStream.theEmptyStream))
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                // Only the head of the lazy frame stream is forced, so later split
                                // points are never computed on this path.
                                result = BuildSymbolStream(env.adjoin((Frame) frames.getHead()), globals);
                            }
                            else
                            {
                                // Label 23 in call adjoins each frame to env in turn and rebuilds
                                // from it, so every match contributes results.
                                result = frames.flatmap(new GenericInternalFunction(this, 23, new object[]{globals}));
                            }
                        }
                        break;
                    }
                case 2: {
                        // Same as the closureid 3 branch, with the Secondary chain and label 17.
                        frames = RunSequenceSecondary(args, env, globals);
                        if (!(frames == KStream.theEmptyStream))
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                result = BuildSymbolStreamSecondary(env.adjoin((Frame) frames.getHead()), globals);
                            }
                            else
                            {
                                result = frames.flatmap(new GenericInternalFunction(this, 17, new object[]{globals}));
                            }
                        }
                        break;
                    }
                case 1: {
                        // Same as the closureid 3 branch, with the Tertiary chain and label 11.
                        frames = RunSequenceTertiary(args, env, globals);
                        if (!(frames == KStream.theEmptyStream))
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                result = BuildSymbolStreamTertiary(env.adjoin((Frame) frames.getHead()), globals);
                            }
                            else
                            {
                                result = frames.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
                            }
                        }
                        break;
                    }
                case 0: {
                        // Same as the closureid 3 branch, with the Quaternary chain and label 5.
                        frames = RunSequenceQuaternary(args, env, globals);
                        if (!(frames == KStream.theEmptyStream))
                        {
                            if (!(exp == Symbols.CallXOperator))
                            {
                                result = BuildSymbolStreamQuaternary(env.adjoin((Frame) frames.getHead()), globals);
                            }
                            else
                            {
                                result = frames.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
                            }
                        }
                        break;
                    }
            }
            // Checked after the switch so all four variants share one way of handling no match.
            if (frames == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        return exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same variant to another environment; passing null for globals loses nothing
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new StreamClosure2(closureid, env, null);
        }

        /// <summary>
        /// Starts the split scan at the list head with an empty frame, so exp serves as both the
        /// current position and the segment start iseg.
        /// </summary>
        public Flowable RunSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return RunSequenceFrom(exp, (Compound) exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position of exp in order as the matched element. S1 is bound to a SegmentAtom
        /// from iseg up to, but not including, the current position. At the first position that
        /// yields frames, they are returned interleaved with a label 22 promise that resumes one
        /// position later. Example: for (a b X c) with only X matching, a and b fail, the segment
        /// end moves twice, and the frame has S1 = a b and S2 = c.
        /// </summary>
        public Flowable RunSequenceFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if (!((frames = EvaluateEachClause(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    // Returning here ends the loop. The promise carries initialFrame rather than
                    // cframe, so the resumed call binds its own fresh S1 segment instead of
                    // sharing this one.
                    return frames.interleave(new GenericPromise(this, 22, new object[]{exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                // setEnd changes the segment object already bound in cframe, so the next attempt
                // sees S1 one element longer without a new frame. No frame from a failed attempt
                // has been returned, so none sees the change.
                segment.setEnd(exp);
            }
            // Reached with exp at nil, where EvaluateEachClause gives the empty stream. A list
            // with no matching element, including an empty list, therefore produces no frames.
            return EvaluateEachClause(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the current position, then uses label 21 to bind the remainder
        /// after it to S2 in each resulting frame.
        /// </summary>
        public Flowable EvaluateEachClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateExpression(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes exp as both start and iseg; BindSegmentClause does not read iseg.
        /// </summary>
        public Flowable RunSegmentClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentClause(exp, (Compound) exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 runs from exp to the list end; when the matched element was last, exp is nil and S2
        /// is empty.
        /// </summary>
        public Flowable BindSegmentClause(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Only forms accepted by WfeHelper.wfeCheckExpression go on. Its non-null result replaces
        /// exp and is treated as a Compound whose elements are matched, while null gives no frames.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateExpressionList((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The form must be non-empty. Its first element must pass the operator test, which binds
        /// Func2, and label 20 then binds the remaining elements to S3. An empty form gives no
        /// frames.
        /// </summary>
        public Flowable EvaluateExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateJoinedClause(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Like RunSegmentClause, iseg is passed but never read.
        /// </summary>
        public Flowable RunJoinClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindJoinClause(exp, (Compound) exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 holds the form's arguments after its head; BuildSymbolStream passes them to Func2.
        /// </summary>
        public Flowable BindJoinClause(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Tests the head against both operators, then uses label 19 to bind Func2 to the head
        /// exactly as written.
        /// </summary>
        public Flowable EvaluateJoinedClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = EvaluateInterleavedClause(exp, cframe, env, globals);
            return ((Flowable) frames).flatmap(new GenericInternalFunction(this, 19, new object[]{exp, env, globals}));
        }

        /// <summary>
        /// Func2 receives exp itself, so a typed head keeps its wrapper even though only the inner
        /// expression was compared.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// Produces up to two frame streams: the OrOperator test now and the OrElseOperator test
        /// deferred through label 18. Both start from the same initialFrame.
        /// </summary>
        public Flowable EvaluateInterleavedClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            frames = MatchSymbolAlternate(exp, cframe, env, globals);
            return ((Flowable) frames).interleave(new GenericPromise(this, 18, new object[]{exp, initialFrame, env, globals}));
        }

        /// <summary>
        /// Accepts the bare OrElseOperator symbol or a typed expression whose inner expression
        /// equals it; on success the unchanged frame is returned as the result.
        /// </summary>
        public Flowable MatchSymbolOrNil(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Same test as MatchSymbolOrNil, but for OrOperator; neither test adds bindings.
        /// </summary>
        public Flowable MatchSymbolAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Expects env to hold S1, S2, S3 and Func2, which apply and label 23 supply by adjoining a
        /// match frame. The method applies Func2 to S3, wraps that call with ParenOperator, conses
        /// it before S2, appends the result after S1 using crossAppend and crossCons, and applies
        /// GreaterOperator. Example: with S1 = a, Func2 = OrOperator, S3 = x y and S2 = b, the list
        /// is a, ParenOperator of (OrOperator x y), then b.
        /// </summary>
        public Flowable BuildSymbolStream(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry for closureid 2; it runs the same scan as RunSequence with continuation labels
        /// 17–12.
        /// </summary>
        public Flowable RunSequenceSecondary(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return RunSequenceFromSecondary(exp, (Compound) exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 16 resumes this scan one position later; S1 again spans the skipped prefix.
        /// </summary>
        public Flowable RunSequenceFromSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if (!((frames = EvaluateEachClauseSecondary(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return frames.interleave(new GenericPromise(this, 16, new object[]{exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                // Lengthens the S1 segment bound in cframe before the next attempt, as in
                // RunSequenceFrom.
                segment.setEnd(exp);
            }
            return EvaluateEachClauseSecondary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 15 binds the elements after the matched element to S2.
        /// </summary>
        public Flowable EvaluateEachClauseSecondary(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateExpressionSecondary(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunSegmentClauseSecondary(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentClauseSecondary(exp, (Compound) exp, cframe, env, globals);
        }

        public Flowable BindSegmentClauseSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Forms rejected by WfeHelper.wfeCheckExpression give no frames.
        /// </summary>
        public Flowable EvaluateExpressionSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateExpressionListSecondary((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 14 binds the form's tail to S3 after its head has matched.
        /// </summary>
        public Flowable EvaluateExpressionListSecondary(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateJoinedClauseSecondary(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunJoinClauseSecondary(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindJoinClauseSecondary(exp, (Compound) exp, cframe, env, globals);
        }

        public Flowable BindJoinClauseSecondary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Label 13 binds Func2 to the head as written.
        /// </summary>
        public Flowable EvaluateJoinedClauseSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = EvaluateInterleavedClauseSecondary(exp, cframe, env, globals);
            return ((Flowable) frames).flatmap(new GenericInternalFunction(this, 13, new object[]{exp, env, globals}));
        }

        public Flowable BindExpressionFrameSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// Label 12 defers the OrElseOperator test on the frame as it was before the OrOperator
        /// test.
        /// </summary>
        public Flowable EvaluateInterleavedClauseSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            frames = MatchSymbolAlternateSecondary(exp, cframe, env, globals);
            return ((Flowable) frames).interleave(new GenericPromise(this, 12, new object[]{exp, initialFrame, env, globals}));
        }

        public Flowable MatchSymbolOrNilSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public Flowable MatchSymbolAlternateSecondary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Same construction as BuildSymbolStream, but with LessOperator as the outer operator.
        /// </summary>
        public Flowable BuildSymbolStreamSecondary(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry for closureid 1, with continuation labels 11–6.
        /// </summary>
        public Flowable RunSequenceTertiary(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return RunSequenceFromTertiary(exp, (Compound) exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 10 resumes this scan at the next position; the loop stops at the first position
        /// that yields frames.
        /// </summary>
        public Flowable RunSequenceFromTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if (!((frames = EvaluateEachClauseTertiary(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return frames.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluateEachClauseTertiary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 9 binds the elements after the matched element to S2.
        /// </summary>
        public Flowable EvaluateEachClauseTertiary(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateExpressionTertiary(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunSegmentClauseTertiary(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentClauseTertiary(exp, (Compound) exp, cframe, env, globals);
        }

        public Flowable BindSegmentClauseTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Forms rejected by WfeHelper.wfeCheckExpression give no frames.
        /// </summary>
        public Flowable EvaluateExpressionTertiary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateExpressionListTertiary((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 8 binds the form's tail to S3.
        /// </summary>
        public Flowable EvaluateExpressionListTertiary(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateJoinedClauseTertiary(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunJoinClauseTertiary(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindJoinClauseTertiary(exp, (Compound) exp, cframe, env, globals);
        }

        public Flowable BindJoinClauseTertiary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Label 7 binds Func2 to the head as written.
        /// </summary>
        public Flowable EvaluateJoinedClauseTertiary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = EvaluateInterleavedClauseTertiary(exp, cframe, env, globals);
            return ((Flowable) frames).flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
        }

        public Flowable BindExpressionFrameTertiary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// Label 6 defers the OrElseOperator test.
        /// </summary>
        public Flowable EvaluateInterleavedClauseTertiary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            frames = MatchSymbolAlternateTertiary(exp, cframe, env, globals);
            return ((Flowable) frames).interleave(new GenericPromise(this, 6, new object[]{exp, initialFrame, env, globals}));
        }

        public Flowable MatchSymbolOrNilTertiary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public Flowable MatchSymbolAlternateTertiary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Same construction as BuildSymbolStream, but with NotEqualsOperator as the outer
        /// operator.
        /// </summary>
        public Flowable BuildSymbolStreamTertiary(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.NotEqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Entry for closureid 0, with continuation labels 5–0.
        /// </summary>
        public Flowable RunSequenceQuaternary(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return RunSequenceFromQuaternary(exp, (Compound) exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 4 resumes this scan at the next position, keeping iseg as the start of S1.
        /// </summary>
        public Flowable RunSequenceFromQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (exp != Compound.nil)
            {
                if (!((frames = EvaluateEachClauseQuaternary(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return frames.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluateEachClauseQuaternary(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 3 binds the elements after the matched element to S2.
        /// </summary>
        public Flowable EvaluateEachClauseQuaternary(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateExpressionQuaternary(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunSegmentClauseQuaternary(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentClauseQuaternary(exp, (Compound) exp, cframe, env, globals);
        }

        public Flowable BindSegmentClauseQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Forms rejected by WfeHelper.wfeCheckExpression give no frames.
        /// </summary>
        public Flowable EvaluateExpressionQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateExpressionListQuaternary((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 2 binds the form's tail to S3.
        /// </summary>
        public Flowable EvaluateExpressionListQuaternary(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil))
            {
                Flowable frames = null;
                frames = EvaluateJoinedClauseQuaternary(exp.car, cframe, env, globals);
                return frames.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RunJoinClauseQuaternary(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindJoinClauseQuaternary(exp, (Compound) exp, cframe, env, globals);
        }

        public Flowable BindJoinClauseQuaternary(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, (Compound) Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Label 1 binds Func2 to the head as written.
        /// </summary>
        public Flowable EvaluateJoinedClauseQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = EvaluateInterleavedClauseQuaternary(exp, cframe, env, globals);
            return ((Flowable) frames).flatmap(new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
        }

        public Flowable BindExpressionFrameQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = (Frame) cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// Label 0 defers the OrElseOperator test on the unchanged frame.
        /// </summary>
        public Flowable EvaluateInterleavedClauseQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame initialFrame = (Frame) cframe;
            Flowable frames = null;
            frames = MatchSymbolAlternateQuaternary(exp, cframe, env, globals);
            return ((Flowable) frames).interleave(new GenericPromise(this, 0, new object[]{exp, initialFrame, env, globals}));
        }

        public Flowable MatchSymbolOrNilQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrElseOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrElseOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        public Flowable MatchSymbolAlternateQuaternary(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.OrOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.OrOperator))))
            {
                return KStream.theEmptyStream;
            }
            else return cframe;
        }

        /// <summary>
        /// Same construction as BuildSymbolStream, but with EqualsOperator as the outer operator.
        /// </summary>
        public Flowable BuildSymbolStreamQuaternary(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.EqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
    }
}
