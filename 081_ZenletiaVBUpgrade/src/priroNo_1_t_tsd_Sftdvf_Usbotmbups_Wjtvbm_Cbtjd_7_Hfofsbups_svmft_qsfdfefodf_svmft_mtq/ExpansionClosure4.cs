/*
 * Rewrites an argument list by finding an element that is a compound whose head is one of two
 * operator symbols, then rebuilding the list around that element. The `closureid` picks one of
 * four stages, and each stage has its own pair of head symbols and its own outer operator. `apply`
 * runs the chosen stage's matcher, which yields a lazy stream of frames. Each frame binds S1 to
 * the elements before the match, Func2 to the head, S3 to the head's arguments and S2 to the
 * elements after it. The stage's `ApplyStage` method then evaluates a rebuilt expression in the
 * closure environment extended with one of those frames. Deferred steps are wrapped as promises or
 * flatmap functions that hold a numeric label. They re-enter through `call`, so each label must
 * stay paired with its dispatch case.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;

        /// <summary>
        /// A closure atom that carries its environment through `ClosureAtom` and an integer stage
        /// selector. It is marked serializable, so its fields and the environment held by the base
        /// class make up its persisted state.
        /// </summary>
        [System.Serializable]
        public class ExpansionClosure4 : ClosureAtom
        {
            /// <summary>
            /// Selects the stage in `apply`: 3, 2, 1 or 0. Any other value leaves `value` null
            /// there, so `apply` returns null.
            /// </summary>
            public int closureid = 0;
            /// <summary>
            /// The `globals` argument is not stored or used here. Only the environment, passed to
            /// the base class, and `cid` are kept.
            /// </summary>
            public ExpansionClosure4(int cid, Environment env, Globals globals)
                : base((Environment)env)
            {
                closureid = cid;
            }

            /// <summary>
            /// Resumes deferred work for `GenericPromise` and `GenericInternalFunction` objects
            /// created in this class. `label` picks the step and `state` holds the arguments
            /// captured when the step was created, in that same order. For flatmap functions, `arg`
            /// is the frame produced by the previous step. Promises carry their frame in `state`
            /// instead.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                switch (label)
                {
                    // Labels 23, 17, 11 and 5 come from the all-matches branch of `apply`. Each
                    // takes the frame at the head of `arg` and extends the closure environment
                    // with it. The result is stored in the shared `InternalFunction.addjoinresult`
                    // before the stage's rebuild runs in that environment.
                    case 23:
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        return this.ApplyStage3(InternalFunction.addjoinresult, (Globals)state[0]);
                    // Resumes the stage-3 scan one element after the position that already
                    // matched. It passes the frame that was in use before S1 was bound (state[2]),
                    // so the new scan binds a fresh S1 segment.
                    case 22:
                        return this.ExpandStage3Loop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    // Continues after a matched element: `arg` is the frame from matching that
                    // element, and state[0] is the list tail that S2 will cover.
                    case 21:
                        return this.ExpandStage3Frame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    // Continues after the head of a matched compound: state[0] is the compound's
                    // remaining arguments, which become S3.
                    case 20:
                        return this.ExpandStage3CompoundEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    // Binds Func2 to the head symbol saved in state[0], once that head has matched
                    // one of the two operators.
                    case 19:
                        return this.BindStage3Sexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    // The deferred second alternative for a compound head: it tests the saved head
                    // against the stage's keyword symbol, using the frame from before the first
                    // alternative.
                    case 18:
                        return this.MatchStage3Keyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 17:
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        return this.ApplyStage2(InternalFunction.addjoinresult, (Globals)state[0]);
                    case 16:
                        return this.ExpandStage2Loop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    case 15:
                        return this.ExpandStage2Frame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 14:
                        return this.ExpandStage2CompoundEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 13:
                        return this.BindStage2Sexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 12:
                        return this.MatchStage2Keyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 11:
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        return this.ApplyStage1(InternalFunction.addjoinresult, (Globals)state[0]);
                    case 10:
                        return this.ExpandStage1Loop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    case 9:
                        return this.ExpandStage1Frame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 8:
                        return this.ExpandStage1CompoundEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 7:
                        return this.BindStage1Sexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 6:
                        return this.MatchStage1Keyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 5:
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        return this.ApplyStage0(InternalFunction.addjoinresult, (Globals)state[0]);
                    case 4:
                        return this.ExpandStage0Loop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    case 3:
                        return this.ExpandStage0Frame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 2:
                        return this.ExpandStage0CompoundEntry((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 1:
                        return this.BindStage0Sexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 0:
                        return this.MatchStage0Keyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                }

                // Labels outside 0 to 23 are never created in this class; for such a label the
                // method returns null, not an empty stream.
                return null;

            }


            /// <summary>
            /// Starts stage 3 with an empty frame. `exp` is passed both as the scan position and as
            /// the segment start, so S1 begins as an empty segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage3Start(Compound exp, Environment env, Globals globals)
            {
                //init
                Frame cframe = PairFrame.nil;

                return ExpandStage3Loop(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// Scans the argument list for the first position where an element matches, binding S1
            /// to the elements skipped so far. For `(a b c)`, it first tries `a` with S1 empty. If
            /// `a` yields nothing, it tries `b` with S1 covering `a`, and so on. The first matching
            /// position is returned right away, and later positions are only explored lazily
            /// through the label-22 promise.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage3Loop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                // Kept so that a resumed scan starts from the frame without this call's S1
                // binding. Reusing `cframe` would stack a second S1 binding.
                Frame pcframe = cframe;

                Flowable value = null;

                //init
                SegmentAtom patomS = new SegmentAtom(iseg, exp);
                // One `SegmentAtom` is shared by every frame built in this call. Its end is only
                // moved before any result is returned, so frames handed out do not see later
                // changes.
                cframe = cframe.addBinding(new Binding(Symbols.S1, patomS));



                // `Compound.nil` ends the list. An empty argument list skips the loop and falls
                // through to the empty result below.
                while (exp != Compound.nil)
                {
                    if ((value = this.ExpandStage3Rest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // Matches at this position come first in the interleaved stream. The
                        // promise resumes at `exp.cdr`, so each position is tried at most once per
                        // scan.
                        return value.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, pcframe, env, globals }));
                    }

                    // Advancing `exp` and then moving the segment end keeps S1 covering exactly
                    // the elements before the position about to be tried.
                    exp = (Compound)exp.cdr;

                    patomS.setEnd(exp);
                }


                // Here `exp` is always nil, so this returns the empty stream, meaning no element
                // of the list matched.
                return this.ExpandStage3Rest
                (
                    exp,
                    cframe,
                    env,
                    globals
                );
            }

            /// <summary>
            /// Tries the element at the head of `exp`. For each frame that matches it, the label-21
            /// step binds S2 to the remainder `exp.cdr`. A nil list gives the empty stream.
            /// </summary>
            public Flowable ExpandStage3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage3Checked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            /// <summary>
            /// Reached through label 21 with the frame from the matched element; it only forwards
            /// to the S2 binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage3Frame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage3Segment(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S2 spans from the element after the match to the end of the list, so for `(a X b c)`
            /// matching at X it covers `b c`.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage3Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Only an element that `WfeHelper.wfeCheckExpression` turns into a non-null compound
            /// can match; anything else yields the empty stream.
            /// </summary>
            public Flowable ExpandStage3Checked(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Compound cexp = null;
                if ((cexp = WfeHelper.wfeCheckExpression(exp)) != null)
                {
                    return this.ExpandStage3Compound(cexp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            /// <summary>
            /// Matches the compound's first element as the operator head. For each frame, the
            /// label-20 step binds S3 to the remaining elements. An empty compound cannot match.
            /// </summary>
            public Flowable ExpandStage3Compound(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage3Item(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            /// <summary>
            /// Reached through label 20: `exp` is the compound after its head, passed on unchanged
            /// to the S3 binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage3CompoundEntry(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage3Compound(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S3 runs from just after the head to the end of the compound, so for `(H x y)` it
            /// covers `x y`.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage3Compound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            }


            /// <summary>
            /// Matches the head, then binds Func2 to it through label 19 for every frame the head
            /// test yields.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage3Item(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                //init
                Flowable value = null;


                value = this.ExpandStage3Promise(exp, cframe, env, globals);

                return value.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
            }


            /// <summary>
            /// Func2 holds the head as it appeared, which may be a typed expression rather than the
            /// bare symbol. The rebuild applies this value as the inner operator.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage3Sexp(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

                return cframe;
            }


            /// <summary>
            /// Builds the two alternatives for a head: the alternate symbol is tested now, and the
            /// keyword symbol is deferred through the label-18 promise. The results are
            /// interleaved, so either symbol lets the head match.
            /// </summary>
            public Flowable ExpandStage3Promise(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                value = this.MatchStage3Alternate(exp, cframe, env, globals);



                // `pcframe` is the same frame as `cframe` here, so both alternatives start from
                // identical bindings.
                return value.interleave(new GenericPromise(this, 18, new object[] { exp, pcframe, env, globals }));
            }

            /// <summary>
            /// Stage 3's keyword test: the head must be `CastAsOperator`, either directly or as the
            /// expression inside a typed expression.
            /// </summary>
            public Flowable MatchStage3Keyword(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // A match returns the unchanged frame, used as the single result. A mismatch
                // returns the empty stream, which removes this branch.
                if (!(exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }

            /// <summary>
            /// Stage 3's alternate test has the same shape as the keyword test, but checks for
            /// `CastOperator`.
            /// </summary>
            public Flowable MatchStage3Alternate(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }


            /// <summary>
            /// Evaluates the rebuilt form in `env`, which must already contain S1, S2, S3 and Func2
            /// from a match frame. Func2 is applied to S3's elements, and that result is wrapped by
            /// `ParenOperator`. The elements of S1, then the wrapped item, then S2's elements are
            /// passed to `OrOperator`. For `(a (CastOperator x y) b)` this gives `OrOperator` over
            /// `a`, `ParenOperator` of `CastOperator` on `x y`, and `b`. The operators are looked
            /// up in `env`, so their meaning depends on that environment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStage3(Environment env, Globals globals)
            {
                return env.lookupVariable(Symbols.OrOperator).apply(
                    env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator)
                            .apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
            }
            /// <summary>
            /// Stage 2 starts like stage 3: an empty frame and an empty S1 segment at the head of
            /// `exp`.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage2Start(Compound exp, Environment env, Globals globals)
            {
                //init
                Frame cframe = PairFrame.nil;

                return this.ExpandStage2Loop(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// The same prefix scan as stage 3, but it resumes through label 16 and tests elements
            /// with the stage-2 methods.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage2Loop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                //init
                SegmentAtom patomS = new SegmentAtom(iseg, exp);
                // The segment is shared by the frames of this call and is only moved before a
                // result is returned.
                cframe = cframe.addBinding(new Binding(Symbols.S1, patomS));



                while (exp != Compound.nil)
                {
                    if ((value = this.ExpandStage2Rest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // The label-16 promise resumes at the next position with the frame from
                        // before S1 was bound.
                        return value.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, pcframe, env, globals }));
                    }

                    exp = (Compound)exp.cdr;

                    patomS.setEnd(exp);
                }


                // Reached only with `exp` nil, so the result is the empty stream.
                return this.ExpandStage2Rest
                (
                    exp,
                    cframe,
                    env,
                    globals
                );
            }

            /// <summary>
            /// Matches the element at the head of `exp` and binds S2 to the elements after it
            /// through label 15.
            /// </summary>
            public Flowable ExpandStage2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage2Checked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage2Frame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage2Segment(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S2 covers the list after the matched element, up to the end.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Elements that the helper does not accept as a compound cannot match in stage 2.
            /// </summary>
            public Flowable ExpandStage2Checked(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Compound cexp = null;
                if ((cexp = WfeHelper.wfeCheckExpression(exp)) != null)
                {
                    return this.ExpandStage2Compound(cexp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            /// <summary>
            /// Matches the compound's head and binds S3 to its arguments through label 14. An empty
            /// compound yields nothing.
            /// </summary>
            public Flowable ExpandStage2Compound(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage2Item(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage2CompoundEntry(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage2Compound(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S3 covers the compound after its head.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage2Compound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            }


            /// <summary>
            /// Tests the head, then binds Func2 to it through label 13.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage2Item(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                //init
                Flowable value = null;


                value = this.ExpandStage2Promise(exp, cframe, env, globals);

                return value.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
            }


            /// <summary>
            /// Func2 keeps the head exactly as matched.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage2Sexp(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

                return cframe;
            }


            /// <summary>
            /// Interleaves the `CastOperator` test with the deferred `CastAsOperator` test (label
            /// 12), the same pair that stage 3 uses.
            /// </summary>
            public Flowable ExpandStage2Promise(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                value = this.MatchStage2Alternate(exp, cframe, env, globals);



                return value.interleave(new GenericPromise(this, 12, new object[] { exp, pcframe, env, globals }));
            }

            /// <summary>
            /// Accepts `CastAsOperator`, either bare or inside a typed expression.
            /// </summary>
            public Flowable MatchStage2Keyword(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.CastAsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastAsOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }

            /// <summary>
            /// Accepts `CastOperator`, either bare or inside a typed expression.
            /// </summary>
            public Flowable MatchStage2Alternate(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.CastOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.CastOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }


            /// <summary>
            /// Has the same shape as the stage-3 rebuild, but the outer operator is
            /// `ConditionalOperator`. The prefix, the `ParenOperator`-wrapped Func2 call on S3, and
            /// the suffix are passed to it.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStage2(Environment env, Globals globals)
            {
                return env.lookupVariable(Symbols.ConditionalOperator).apply(
                    env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator)
                            .apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
            }
            /// <summary>
            /// Stage 1 starts from an empty frame. The local named `pcframe` plays the same role as
            /// `cframe` does in the other stages.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage1Start(Compound exp, Environment env, Globals globals)
            {
                //init
                Frame pcframe = PairFrame.nil;


                return this.ExpandStage1Loop(exp, exp, pcframe, env, globals);
            }


            /// <summary>
            /// The same prefix scan, resuming through label 10 and testing elements with the
            /// stage-1 methods.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage1Loop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                //init
                SegmentAtom patomS = new SegmentAtom(iseg, exp);
                // The segment end is moved only while no result has been returned yet.
                cframe = cframe.addBinding(new Binding(Symbols.S1, patomS));



                while (exp != Compound.nil)
                {
                    if ((value = this.ExpandStage1Rest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // The label-10 promise resumes one position later with the frame from
                        // before S1 was bound.
                        return value.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, pcframe, env, globals }));
                    }

                    exp = (Compound)exp.cdr;

                    patomS.setEnd(exp);
                }


                // `exp` is nil here, so no element matched and the result is empty.
                return this.ExpandStage1Rest
                (
                    exp,
                    cframe,
                    env,
                    globals
                );
            }

            /// <summary>
            /// Matches one element and, through label 9, binds S2 to everything after it.
            /// </summary>
            public Flowable ExpandStage1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage1Checked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage1Frame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage1Segment(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S2 covers the rest of the list after the matched element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Only elements that the helper returns as a compound are examined further.
            /// </summary>
            public Flowable ExpandStage1Checked(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Compound cexp = null;
                if ((cexp = WfeHelper.wfeCheckExpression(exp)) != null)
                {
                    return this.ExpandStage1Compound(cexp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            /// <summary>
            /// The compound's head is matched, and through label 8 S3 is bound to its arguments.
            /// </summary>
            public Flowable ExpandStage1Compound(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage1Item(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage1CompoundEntry(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage1Compound(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S3 covers the compound after its head.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage1Compound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            }


            /// <summary>
            /// Tests the head, then binds Func2 to it through label 7.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage1Item(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                //init
                Flowable value = null;


                value = this.ExpandStage1Promise(exp, cframe, env, globals);

                return value.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage1Sexp(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

                return cframe;
            }


            /// <summary>
            /// Stage 1 uses a different symbol pair from stages 2 and 3. `PreIncrementOperator` is
            /// tested now and `PreDecrementOperator` is deferred through label 6.
            /// </summary>
            public Flowable ExpandStage1Promise(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                value = this.MatchStage1Alternate(exp, cframe, env, globals);



                return value.interleave(new GenericPromise(this, 6, new object[] { exp, pcframe, env, globals }));
            }

            /// <summary>
            /// Accepts `PreDecrementOperator`, either bare or as the expression of a typed
            /// expression.
            /// </summary>
            public Flowable MatchStage1Keyword(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.PreDecrementOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PreDecrementOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }

            /// <summary>
            /// Accepts `PreIncrementOperator`, either bare or as the expression of a typed
            /// expression.
            /// </summary>
            public Flowable MatchStage1Alternate(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.PreIncrementOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PreIncrementOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }


            /// <summary>
            /// Has the same shape as the other rebuilds, with `CastAsOperator` as the outer
            /// operator.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStage1(Environment env, Globals globals)
            {
                return env.lookupVariable(Symbols.CastAsOperator).apply(
                    env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator)
                            .apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
            }
            /// <summary>
            /// Stage 0 starts from an empty frame and an empty S1 segment.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage0Start(Compound exp, Environment env, Globals globals)
            {
                //init
                Frame cframe = PairFrame.nil;


                return this.ExpandStage0Loop(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// The same prefix scan, resuming through label 4 and testing elements with the stage-0
            /// methods.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage0Loop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                //init
                SegmentAtom patomS = new SegmentAtom(iseg, exp);
                // Frames from this call share the segment; it stops moving once a result is
                // returned.
                cframe = cframe.addBinding(new Binding(Symbols.S1, patomS));



                while (exp != Compound.nil)
                {
                    if ((value = this.ExpandStage0Rest(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    {
                        // The label-4 promise resumes at the next position with the frame from
                        // before S1 was bound.
                        return value.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, pcframe, env, globals }));
                    }

                    exp = (Compound)exp.cdr;

                    patomS.setEnd(exp);
                }


                // This is reached only after the whole list was scanned without a match, so it
                // returns the empty stream.
                return this.ExpandStage0Rest
                (
                    exp,
                    cframe,
                    env,
                    globals
                );
            }

            /// <summary>
            /// Matches one element and binds S2 to the remainder through label 3.
            /// </summary>
            public Flowable ExpandStage0Rest(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage0Checked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage0Frame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage0Segment(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S2 covers the rest of the list after the matched element.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage0Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Elements that the helper does not return as a compound yield nothing.
            /// </summary>
            public Flowable ExpandStage0Checked(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Compound cexp = null;
                if ((cexp = WfeHelper.wfeCheckExpression(exp)) != null)
                {
                    return this.ExpandStage0Compound(cexp, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            /// <summary>
            /// Matches the head and binds S3 to the compound's arguments through label 2.
            /// </summary>
            public Flowable ExpandStage0Compound(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return this.ExpandStage0Item(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage0CompoundEntry(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindStage0Compound(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// S3 covers the compound after its head.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage0Compound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
            }


            /// <summary>
            /// Tests the head, then binds Func2 through label 1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStage0Item(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                //init
                Flowable value = null;


                value = this.ExpandStage0Promise(exp, cframe, env, globals);

                return value.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
            }


            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStage0Sexp(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));

                return cframe;
            }


            /// <summary>
            /// Tests `PreIncrementOperator` now and defers `PreDecrementOperator` through label 0,
            /// the same pair that stage 1 uses.
            /// </summary>
            public Flowable ExpandStage0Promise(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                Frame pcframe = cframe;

                Flowable value = null;

                value = this.MatchStage0Alternate(exp, cframe, env, globals);



                return value.interleave(new GenericPromise(this, 0, new object[] { exp, pcframe, env, globals }));
            }

            /// <summary>
            /// Accepts `PreDecrementOperator`, either bare or as the expression of a typed
            /// expression.
            /// </summary>
            public Flowable MatchStage0Keyword(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.PreDecrementOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PreDecrementOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }

            /// <summary>
            /// Accepts `PreIncrementOperator`, either bare or as the expression of a typed
            /// expression.
            /// </summary>
            public Flowable MatchStage0Alternate(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp.equalp(Symbols.PreIncrementOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PreIncrementOperator))))
                {
                    return KStream.theEmptyStream;
                }

                return cframe;
            }


            /// <summary>
            /// Has the same shape as the other rebuilds, with `CastOperator` as the outer operator.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyStage0(Environment env, Globals globals)
            {
                return env.lookupVariable(Symbols.CastOperator).apply(
                    env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator)
                            .apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
            }
            /// <summary>
            /// Entry point: `args` is matched by the stage that `closureid` selects. `exp` is
            /// either `Symbols.CallXOperator`, which asks for every match, or a value used for
            /// fallback when nothing matches.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                //init
                Flowable value = null;


                // The four branches differ only in their stage methods and their flatmap label
                // (23, 17, 11 or 5).
                if (closureid == 3)
                {
                    if ((value = this.ExpandStage3Start(args, env, globals)) != KStream.theEmptyStream)
                    {
                        // Outside the all-matches mode, only the first frame of the stream is
                        // used, and any further matches are ignored.
                        if (exp != Symbols.CallXOperator)
                        {
                            return this.ApplyStage3(env.adjoin((Frame)value.getHead()), globals);
                        }
                        else
                        {
                            // In all-matches mode each frame is rebuilt lazily through label 23,
                            // so the result is a stream with one rebuilt form per match.
                            return value.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
                        }
                    }
                }
                else if (closureid == 2)
                {
                    if ((value = this.ExpandStage2Start(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            return this.ApplyStage2(env.adjoin((Frame)value.getHead()), globals);
                        }
                        else
                        {
                            return value.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                        }
                    }
                }
                else if (closureid == 1)
                {
                    if ((value = this.ExpandStage1Start(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            return this.ApplyStage1(env.adjoin((Frame)value.getHead()), globals);
                        }
                        else
                        {
                            return value.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                        }
                    }
                }
                else if (closureid == 0)
                {
                    if ((value = this.ExpandStage0Start(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            return this.ApplyStage0(env.adjoin((Frame)value.getHead()), globals);
                        }
                        else
                        {
                            return value.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                }


                // Reached when the chosen stage found no match. An unknown `closureid` leaves
                // `value` null, so that case skips this block.
                if (value == KStream.theEmptyStream)
                {
                    // In all-matches mode, no match is simply an empty stream.
                    if (exp == Symbols.CallXOperator)
                    {
                        return KStream.theEmptyStream;
                    }
                    else if (exp is SymbolAtom)
                    {
                        // A symbol given as `exp` is returned unchanged as the fallback result.
                        return exp;
                    }
                    else
                    {
                        // Any other non-symbol value with no match cannot be handled by this
                        // closure.
                        throw new OutOfTheLanguageException(exp);
                    }
                }

                // Returns null when `closureid` is outside 0 to 3.
                return value;
            }

            /// <summary>
            /// Copies the stage selector onto a new environment. Passing null for globals is
            /// harmless because the constructor does not use it.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new ExpansionClosure4(closureid, env, null);
            }

        }
}
