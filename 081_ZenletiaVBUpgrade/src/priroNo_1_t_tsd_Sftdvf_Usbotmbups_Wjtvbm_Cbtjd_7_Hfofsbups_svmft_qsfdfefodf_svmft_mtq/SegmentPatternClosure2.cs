/*
 * Matches an argument list against a fixed pattern and builds a replacement expression from the
 * bindings, in one of four variants chosen by closureid. The matcher splits the list into a prefix
 * segment S1, then one element whose inner list starts with a head passing one of three
 * operator-symbol tests (the head is bound to Func2 and the rest of that inner list to S3), then a
 * tail segment S2. Results are streams of frames combined with flatmap and interleave, and each
 * continuation is a label plus an object array that comes back through call, which dispatches on
 * the label. A chosen frame, or every frame, is adjoined to the closure's environment, and the
 * variant's template applies an outer operator to S1, a Paren call around Func2 applied to S3, and
 * S2.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// Closure whose behaviour is fixed by closureid: ids 3, 2, 1 and 0 select four
    /// matcher/template groups that differ only in continuation labels and in the outer operator
    /// the template applies.
    /// </summary>
    [System.Serializable]
    public class SegmentPatternClosure2 : ClosureAtom
    {
        /// <summary>
        /// Declared with new, so it hides any inherited member of the same name; apply and getcopy
        /// read this field, and only the values 0 to 3 select a case in apply.
        /// </summary>
        new public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// constructor are kept.
        /// </summary>
        public SegmentPatternClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the list to match; exp decides the result mode: CallXOperator asks for every
        /// rewrite as a stream, and any other value asks for a single rewrite from the first match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable intermediate = null;
            // Id 3 uses the methods without a suffix and labels 21 to 27, id 2 the Two methods and
            // labels 14 to 20, id 1 the Three methods and labels 7 to 13, id 0 the Four methods
            // and labels 0 to 6.
            switch (closureid)
            {
                case (3):
                    intermediate = EnterSegmentMatch(args, env, globals);
                    // The comparison is by reference against the shared empty-stream instance,
                    // which every matcher method here returns on failure.
                    if ((intermediate != KStream.theEmptyStream))
                    {
                        {
                            if ((exp != Symbols.CallXOperator))
                            {
                                // Only the first frame is used: its bindings are layered over the
                                // closure's environment so the template can look up S1, S2, S3 and
                                // Func2 by name.
                                res = ApplyPatternTemplate((Environment)(env.adjoin(intermediate.getHead())), globals);
                            }
                            else
                            {
                                // Every frame is rewritten: flatmap calls back into call with
                                // label 27, which adjoins that frame and applies the same
                                // template, and globals travels in the state array because call
                                // has no other access to it.
                                res = intermediate.flatmap(new GenericInternalFunction(this, 27, new object[1] { globals }));
                            }
                        }
                    }

                    break;
                case (2):
                    // Same steps as id 3, using the Two methods and label 20 for the all-results
                    // mode.
                    intermediate = EnterSegmentMatchTwo(args, env, globals);
                    if ((intermediate != KStream.theEmptyStream))
                    {
                        {
                            if ((exp != Symbols.CallXOperator))
                            {
                                res = ApplyPatternTemplateTwo((Environment)(env.adjoin(intermediate.getHead())), globals);
                            }
                            else
                            {
                                res = intermediate.flatmap(new GenericInternalFunction(this, 20, new object[1] { globals }));
                            }
                        }
                    }

                    break;
                case (1):
                    // Same steps as id 3, using the Three methods and label 13 for the all-results
                    // mode.
                    intermediate = EnterSegmentMatchThree(args, env, globals);
                    if ((intermediate != KStream.theEmptyStream))
                    {
                        {
                            if ((exp != Symbols.CallXOperator))
                            {
                                res = ApplyPatternTemplateThree((Environment)(env.adjoin(intermediate.getHead())), globals);
                            }
                            else
                            {
                                res = intermediate.flatmap(new GenericInternalFunction(this, 13, new object[1] { globals }));
                            }
                        }
                    }

                    break;
                case (0):
                    // Same steps as id 3, using the Four methods and label 6 for the all-results
                    // mode.
                    intermediate = EnterSegmentMatchFour(args, env, globals);
                    if ((intermediate != KStream.theEmptyStream))
                    {
                        {
                            if ((exp != Symbols.CallXOperator))
                            {
                                res = ApplyPatternTemplateFour((Environment)(env.adjoin(intermediate.getHead())), globals);
                            }
                            else
                            {
                                res = intermediate.flatmap(new GenericInternalFunction(this, 6, new object[1] { globals }));
                            }
                        }
                    }

                    break;
            }

            // Runs after any case whose matcher found nothing; a successful match has already set
            // res.
            if ((intermediate == KStream.theEmptyStream))
            {
                {
                    if ((exp == Symbols.CallXOperator))
                    {
                        // In the all-results mode a failed match is an empty result, not an error.
                        res = KStream.theEmptyStream;
                    }
                    else
                    {
                        // In the single-result mode a symbol is handed back unchanged, so a
                        // non-matching symbol passes through as itself.
                        if ((exp is SymbolAtom))
                        {
                            res = exp;
                        }
                        else
                        {
                            // Any other non-symbol in the single-result mode, after a failed
                            // match, is reported as outside the language.
                            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                        }
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Rebinds the same variant to a different environment; passing null for globals is
        /// harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SegmentPatternClosure2(closureid, env, null);
        }
        /// <summary>
        /// Resumes a continuation: each label's casts must match the order in which its creator
        /// packed the state array, and arg is the stream element being mapped, used as a frame
        /// directly or through getHead for the template labels.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable res = null;
            switch (label)
            {
                case (27):
                    // The static shared field is written and then read at once; its value is only
                    // meaningful between these two statements.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = ApplyPatternTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case (26):
                    // Resumes the prefix search one element further on: state[0] is the list
                    // position where the last success began, so its cdr starts a fresh call with a
                    // new S1 segment, and state[2] is the frame from before S1 was bound.
                    res = MatchSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case (25):
                    // Continuation after an element matched: state[0] is the list after that
                    // element, bound as S2.
                    res = BindSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (24):
                    // Continuation after the inner head matched: state[0] is the rest of the inner
                    // list, bound as S3.
                    res = BindSegmentListFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (23):
                    // Continuation after the operator test passed: state[0] is the head element
                    // itself, bound as Func2.
                    res = BindSingleFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (22):
                    // Second and third head tests: the AddOperator test is interleaved with label
                    // 21, which runs the SubtractOperator test, so the order is Concat, then Add,
                    // then Subtract.
                    res = MatchPlaceholderStar((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 21, new object[4] { state[0], state[1], state[2], state[3] }));
                    break;
                case (21):
                    res = MatchPlaceholderQuestion((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Labels 20 to 14 repeat labels 27 to 21 for id 2 with the Two methods.
                case (20):
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = ApplyPatternTemplateTwo(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case (19):
                    res = MatchSegmentListTwo(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case (18):
                    res = BindSegmentFrameTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (17):
                    res = BindSegmentListFrameTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (16):
                    res = BindSingleFrameTwo((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Same order as label 22: the AddOperator test, then label 14 for the
                // SubtractOperator test.
                case (15):
                    res = MatchPlaceholderStarTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 14, new object[4] { state[0], state[1], state[2], state[3] }));
                    break;
                case (14):
                    res = MatchPlaceholderQuestionTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Labels 13 to 7 repeat labels 27 to 21 for id 1 with the Three methods.
                case (13):
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = ApplyPatternTemplateThree(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case (12):
                    res = MatchSegmentListThree(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case (11):
                    res = BindSegmentFrameThree((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (10):
                    res = BindSegmentListFrameThree((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (9):
                    res = BindSingleFrameThree((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // In this group the method names are the other way round, but the order of tests
                // is unchanged: MatchPlaceholderQuestionThree tests AddOperator and is interleaved
                // with label 7, whose MatchPlaceholderStarThree tests SubtractOperator.
                case (8):
                    res = MatchPlaceholderQuestionThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, new object[4] { state[0], state[1], state[2], state[3] }));
                    break;
                case (7):
                    res = MatchPlaceholderStarThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                // Labels 6 to 0 repeat labels 27 to 21 for id 0 with the Four methods.
                case (6):
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    res = ApplyPatternTemplateFour(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case (5):
                    res = MatchSegmentListFour(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case (4):
                    res = BindSegmentFrameFour((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (3):
                    res = BindSegmentListFrameFour((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (2):
                    res = BindSingleFrameFour((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case (1):
                    res = MatchPlaceholderStarFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[4] { state[0], state[1], state[2], state[3] }));
                    break;
                case (0):
                    res = MatchPlaceholderQuestionFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }

            return res;
        }
        /// <summary>
        /// Starts matching at the first element with an empty frame; the whole list is passed
        /// twice, as the current position and as the fixed start of the S1 segment.
        /// </summary>
        public Flowable EnterSegmentMatch(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            return MatchSegmentList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for the shortest prefix S1 after which the next element matches, then leaves
        /// longer prefixes to the label 26 promise. Example with (p q r) where only q matches: S1
        /// is empty and p fails, S1 becomes (p) and q succeeds with S2 = (r); label 26 later
        /// restarts at (r) with S1 = (p q), r fails, and the loop ends empty.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Frame from before S1 is bound, kept for the label 26 restart, which binds its own
            // new S1.
            Frame acframe = cframe;
            Flowable ll = null;
            // The segment runs from iseg up to exp and starts empty; the frame holds this same
            // object, so the setEnd calls below are visible through the S1 binding.
            SegmentAtom newo = new SegmentAtom(iseg, exp);
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S1, (Flowable)newo)));
            while ((exp != Compound.nil))
            {
                // The end of newo is only moved while no stream holding this frame has been
                // returned, so frames already handed out keep a fixed S1.
                if ((ll = MatchRemainingSegments(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Interleaving keeps the results found at this prefix and adds those from
                    // longer prefixes.
                    return ((Flowable)ll).interleave(new GenericPromise(this, 26, new object[5] { exp, iseg, acframe, env, globals }));
                }

                exp = (Compound)(exp.cdr);
                // S1 now covers one more element, ending just before the new position.
                newo.setEnd(exp);
            }

            // exp is nil here, so this call always returns the empty stream: S1 can never cover
            // the whole list, and an empty args list never matches.
            return MatchRemainingSegments(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the element at exp as the matched element; if it matches, the rest of the list
        /// after it goes to label 25 to be bound as S2.
        /// </summary>
        public Flowable MatchRemainingSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTailFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The extended frame is returned as the result for this branch.
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        /// <summary>
        /// The element must pass the check, and the returned value, not the original, is treated as
        /// a list and matched; a null result means no match.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchExpressionList((Compound)(Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty inner list never matches; otherwise its head is tested as an operator, and
        /// label 24 binds the rest of the list as S3.
        /// </summary>
        public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchOneExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentListFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentListTailFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the segment from exp to the end of the inner list.
        /// </summary>
        public Flowable BindSegmentListTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        /// <summary>
        /// The head is tested against the operator symbols; label 23 then binds the head itself as
        /// Func2 in every frame that passed.
        /// </summary>
        public Flowable MatchOneExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable sq;
            sq = MatchSingleOrSegment(exp, cframe, env, globals);
            return sq.flatmap(new GenericInternalFunction(this, 23, new object[3] { exp, env, globals }));
        }
        public Flowable BindSingleFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Func2 holds the head element as it appears, which may be the plain symbol or a typed
            // expression around it.
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.Func2, exp)));
            return cframe;
        }
        /// <summary>
        /// The three operator tests are tried in turn: ConcatOperator here, then AddOperator and
        /// SubtractOperator through label 22.
        /// </summary>
        public Flowable MatchSingleOrSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll1 = null;
            ll1 = MatchPlaceholderPlus(exp, cframe, env, globals);
            return ll1.interleave(new GenericPromise(this, 22, new object[4] { exp, acframe, env, globals }));
        }
        /// <summary>
        /// Tests SubtractOperator, accepting the symbol itself or a typed expression whose
        /// expression equals it; on success the frame is passed on unchanged.
        /// </summary>
        public Flowable MatchPlaceholderQuestion(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.SubtractOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.SubtractOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same test as the one above, for AddOperator.
        /// </summary>
        public Flowable MatchPlaceholderStar(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.AddOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AddOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same test for ConcatOperator; this is the first test tried.
        /// </summary>
        public Flowable MatchPlaceholderPlus(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.ConcatOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.ConcatOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds an argument list of S1's elements, then Paren's result for a one-item list
        /// holding Func2 applied to S3's elements, then S2's elements, and applies the value bound
        /// to PostDecrementOperator to it. Example: with S1 = (p), Func2 = h, S3 = (b c) and S2 =
        /// (r), the list is p, Paren of h applied to (b c), then r.
        /// </summary>
        public Flowable ApplyPatternTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Id 2 matcher; it mirrors EnterSegmentMatch and its helpers, with labels 14 to 20.
        /// </summary>
        public Flowable EnterSegmentMatchTwo(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            return MatchSegmentListTwo(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search as MatchSegmentList; label 19 restarts it one element further on.
        /// </summary>
        public Flowable MatchSegmentListTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll = null;
            SegmentAtom newo = new SegmentAtom(iseg, exp);
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S1, (Flowable)newo)));
            while ((exp != Compound.nil))
            {
                if ((ll = MatchRemainingSegmentsTwo(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return ((Flowable)ll).interleave(new GenericPromise(this, 19, new object[5] { exp, iseg, acframe, env, globals }));
                }

                exp = (Compound)(exp.cdr);
                newo.setEnd(exp);
            }

            return MatchRemainingSegmentsTwo(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at exp; label 18 binds the rest of the list as S2.
        /// </summary>
        public Flowable MatchRemainingSegmentsTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchExpressionTwo(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentFrameTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTailFrameTwo(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTailFrameTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        /// <summary>
        /// Same check as MatchExpression before matching the inner list.
        /// </summary>
        public Flowable MatchExpressionTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchExpressionListTwo((Compound)(Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the inner head; label 17 binds the rest of the inner list as S3.
        /// </summary>
        public Flowable MatchExpressionListTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchOneExpressionTwo(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentListFrameTwo(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentListTailFrameTwo(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentListTailFrameTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        /// <summary>
        /// Label 16 binds the head that passed as Func2.
        /// </summary>
        public Flowable MatchOneExpressionTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable sq;
            sq = MatchSingleOrSegmentTwo(exp, cframe, env, globals);
            return sq.flatmap(new GenericInternalFunction(this, 16, new object[3] { exp, env, globals }));
        }
        public Flowable BindSingleFrameTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.Func2, exp)));
            return cframe;
        }
        /// <summary>
        /// ConcatOperator first, then AddOperator and SubtractOperator through label 15.
        /// </summary>
        public Flowable MatchSingleOrSegmentTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll1 = null;
            ll1 = MatchPlaceholderPlusTwo(exp, cframe, env, globals);
            return ll1.interleave(new GenericPromise(this, 15, new object[4] { exp, acframe, env, globals }));
        }
        public Flowable MatchPlaceholderQuestionTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.SubtractOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.SubtractOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchPlaceholderStarTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.AddOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AddOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchPlaceholderPlusTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.ConcatOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.ConcatOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same construction as ApplyPatternTemplate, but the outer function is the value bound to
        /// PostIncrementOperator.
        /// </summary>
        public Flowable ApplyPatternTemplateTwo(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Id 1 matcher, mirroring the first group, with labels 7 to 13.
        /// </summary>
        public Flowable EnterSegmentMatchThree(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            return MatchSegmentListThree(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search; label 12 restarts it one element further on.
        /// </summary>
        public Flowable MatchSegmentListThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll = null;
            SegmentAtom newo = new SegmentAtom(iseg, exp);
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S1, (Flowable)newo)));
            while ((exp != Compound.nil))
            {
                if ((ll = MatchRemainingSegmentsThree(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return ((Flowable)ll).interleave(new GenericPromise(this, 12, new object[5] { exp, iseg, acframe, env, globals }));
                }

                exp = (Compound)(exp.cdr);
                newo.setEnd(exp);
            }

            return MatchRemainingSegmentsThree(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at exp; label 11 binds the rest of the list as S2.
        /// </summary>
        public Flowable MatchRemainingSegmentsThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchExpressionThree(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentFrameThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTailFrameThree(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTailFrameThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        public Flowable MatchExpressionThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchExpressionListThree((Compound)(Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the inner head; label 10 binds the rest of the inner list as S3.
        /// </summary>
        public Flowable MatchExpressionListThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchOneExpressionThree(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentListFrameThree(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentListTailFrameThree(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentListTailFrameThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        /// <summary>
        /// Label 9 binds the head that passed as Func2.
        /// </summary>
        public Flowable MatchOneExpressionThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable sq;
            sq = MatchSingleOrSegmentThree(exp, cframe, env, globals);
            return sq.flatmap(new GenericInternalFunction(this, 9, new object[3] { exp, env, globals }));
        }
        public Flowable BindSingleFrameThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.Func2, exp)));
            return cframe;
        }
        /// <summary>
        /// ConcatOperator first; label 8 then runs the AddOperator test and, through label 7, the
        /// SubtractOperator test.
        /// </summary>
        public Flowable MatchSingleOrSegmentThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll1 = null;
            ll1 = MatchPlaceholderPlusThree(exp, cframe, env, globals);
            return ll1.interleave(new GenericPromise(this, 8, new object[4] { exp, acframe, env, globals }));
        }
        /// <summary>
        /// Despite its name, this tests SubtractOperator and is the last test tried in this group.
        /// </summary>
        public Flowable MatchPlaceholderStarThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.SubtractOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.SubtractOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Despite its name, this tests AddOperator and is the second test tried in this group.
        /// </summary>
        public Flowable MatchPlaceholderQuestionThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.AddOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AddOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchPlaceholderPlusThree(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.ConcatOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.ConcatOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same construction as ApplyPatternTemplate, with the value bound to DotOperator as the
        /// outer function.
        /// </summary>
        public Flowable ApplyPatternTemplateThree(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
        /// <summary>
        /// Id 0 matcher, mirroring the first group, with labels 0 to 6.
        /// </summary>
        public Flowable EnterSegmentMatchFour(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = (Frame)PairFrame.nil;
            return MatchSegmentListFour(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix search; label 5 restarts it one element further on.
        /// </summary>
        public Flowable MatchSegmentListFour(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll = null;
            SegmentAtom newo = new SegmentAtom(iseg, exp);
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S1, (Flowable)newo)));
            while ((exp != Compound.nil))
            {
                if ((ll = MatchRemainingSegmentsFour(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return ((Flowable)ll).interleave(new GenericPromise(this, 5, new object[5] { exp, iseg, acframe, env, globals }));
                }

                exp = (Compound)(exp.cdr);
                newo.setEnd(exp);
            }

            return MatchRemainingSegmentsFour(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at exp; label 4 binds the rest of the list as S2.
        /// </summary>
        public Flowable MatchRemainingSegmentsFour(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchExpressionFour(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentFrameFour(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentTailFrameFour(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentTailFrameFour(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        public Flowable MatchExpressionFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchExpressionListFour((Compound)(Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the inner head; label 3 binds the rest of the inner list as S3.
        /// </summary>
        public Flowable MatchExpressionListFour(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return MatchOneExpressionFour(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[3] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentListFrameFour(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentListTailFrameFour(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentListTailFrameFour(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = (Frame)(cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, Compound.nil))))));
        }
        /// <summary>
        /// Label 2 binds the head that passed as Func2.
        /// </summary>
        public Flowable MatchOneExpressionFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable sq;
            sq = MatchSingleOrSegmentFour(exp, cframe, env, globals);
            return sq.flatmap(new GenericInternalFunction(this, 2, new object[3] { exp, env, globals }));
        }
        public Flowable BindSingleFrameFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = (Frame)(cframe.addBinding(new Binding(Symbols.Func2, exp)));
            return cframe;
        }
        /// <summary>
        /// ConcatOperator first, then AddOperator and, through label 0, SubtractOperator, reached
        /// via label 1.
        /// </summary>
        public Flowable MatchSingleOrSegmentFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame acframe = cframe;
            Flowable ll1 = null;
            ll1 = MatchPlaceholderPlusFour(exp, cframe, env, globals);
            return ll1.interleave(new GenericPromise(this, 1, new object[4] { exp, acframe, env, globals }));
        }
        public Flowable MatchPlaceholderQuestionFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.SubtractOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.SubtractOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchPlaceholderStarFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.AddOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AddOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        public Flowable MatchPlaceholderPlusFour(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp.equalp((Sexp)Symbols.ConcatOperator)) || ((exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.ConcatOperator)))))
            {
                return cframe;
            }

            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same construction as ApplyPatternTemplate, with the value bound to BitNotOperator as the
        /// outer function.
        /// </summary>
        public Flowable ApplyPatternTemplateFour(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }
    }
}
