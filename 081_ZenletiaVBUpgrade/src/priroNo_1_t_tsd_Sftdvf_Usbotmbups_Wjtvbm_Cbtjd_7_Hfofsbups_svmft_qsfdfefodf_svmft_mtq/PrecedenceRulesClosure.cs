/*
 * Implements a rewriting closure with four rule groups, chosen by closureid 0 to 3. Each group
 * scans an argument list for one item whose inner list starts with one of a fixed set of operator
 * symbols, then rebuilds the list around that item. The group's matcher tries every split of the
 * list into a prefix, a matching item and a suffix, and produces a lazy stream of frames that bind
 * S1 (prefix), Func2 (operator), S3 (operands) and S2 (suffix). Deferred steps are built as
 * promises and internal functions that carry a numeric label and a state array, and call switches
 * on that label to resume the right step. The group's Expand method reads those bindings from an
 * environment adjoined with a frame and applies an operator-valued variable to the rebuilt list;
 * when nothing matches, apply returns an empty stream, returns the expression itself, or throws,
 * depending on exp.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    [System.Serializable]
    public class PrecedenceRulesClosure : ClosureAtom {
        /// <summary>
        /// Builds a deferred step from this object, a label and a captured state array; the labels
        /// used in this class are exactly the cases that call handles, so adding a label here needs
        /// a matching case there.
        /// </summary>
        private Forzable DelayedPromise(int label, object[] state) {
            return (Forzable)new GenericPromise((DelayedCallInterface)this, label, state);
        }
        /// <summary>
        /// Builds the per-element function handed to flatmap; its label is dispatched through call,
        /// which receives each stream element as arg and the captured array as state.
        /// </summary>
        private InternalFunction DelayedFunction(int label, object[] state) {
            return (InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, label, state);
        }
        /// <summary>
        /// Succeeds when exp equals literal, or when exp is a typed expression whose wrapped
        /// expression equals it, so an operator carrying a type annotation still matches. On
        /// success the incoming frame itself is returned as the result, with no binding added; on
        /// failure the shared empty stream is returned, which every caller detects by reference.
        /// </summary>
        private static Flowable MatchOperatorLiteral(Sexp exp, Sexp literal, Frame cframe) {
            if (exp.equalp(literal) || (exp.typedExpressionp() && exp.getExpression().equalp(literal))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        // Alpha
        public Flowable MatchAlphaSegments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return MatchAlphaSegmentLoop(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Scans positions left to right while S1 names a segment from iseg up to the current
        /// position, so S1 always covers the elements skipped so far. At the first position where
        /// MatchAlphaPatternList returns a non-empty stream, those frames are interleaved with a
        /// promise that resumes the scan one element later, so further split points are produced
        /// only when the stream is forced that far.
        /// </summary>
        public Flowable MatchAlphaSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame from before S1 is bound, so a resumed scan binds a fresh S1 segment
            // on top of this frame instead of stacking a second S1 binding.
            Frame startFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The frame holds the segment object itself, so the setEnd calls below change what S1
            // covers in this frame while the scan moves on.
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchAlphaPatternList(exp, cframe, env, globals);
                // Only the exact shared empty stream counts as no match here; any other stream
                // object is treated as a hit and returned at once.
                if ((object)matches != (object)KStream.theEmptyStream) {
                    // Label 35 resumes at exp.cdr with the same iseg and startFrame. Example: for
                    // (a b X c) where X is the first matching item, these frames bind S1 to the
                    // segment covering a and b, and the promise goes on scanning from c.
                    return matches.interleave(DelayedPromise(35, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                // Moves the segment end past the item that just failed, so that if the next
                // position matches, S1 covers this item too.
                segment.setEnd(exp);
            }
            // The loop only exits when exp is the end of the list, so this call meets the nil
            // check in MatchAlphaPatternList and returns the empty stream.
            return MatchAlphaPatternList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the item at the head of exp. For every frame that item yields, label 34 binds S2
        /// to everything after the item. An empty list never matches.
        /// </summary>
        public Flowable MatchAlphaPatternList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchAlphaItem(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(34, new object[] { exp.cdr, env, globals }));
        }
        public Flowable BindAlphaRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAlphaRestInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindAlphaRestInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S2 becomes a segment from exp to the end of the list, and iseg is not read. The
            // extended frame is returned directly as the result.
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// An item counts only if wfeCheckExpression returns non-null. The value it returns, not
        /// the original exp, is then cast to Compound, so that value must be a Compound.
        /// </summary>
        public Flowable MatchAlphaItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Reassigns exp, so everything after this line works on the checked expression.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchAlphaItems((Compound)(object)exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches an item's inner list. Its head must be one of the group's operators
        /// (MatchAlphaSingle), and for each resulting frame label 33 binds S3 to the elements after
        /// the head, which are the operands. An empty inner list gives no match.
        /// </summary>
        public Flowable MatchAlphaItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchAlphaSingle(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(33, new object[] { exp.cdr, env, globals }));
        }
        public Flowable MatchAlphaRestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAlphaRestItemsInFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the segment from exp to the end of the inner list; iseg is not read, as in
        /// BindAlphaRestInFrame.
        /// </summary>
        public Flowable BindAlphaRestItemsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Tests one element against every operator literal. For each frame that results, label 32
        /// binds Func2 to that element.
        /// </summary>
        public Flowable MatchAlphaSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchAlphaItemPromise(exp, cframe, env, globals);
            return matches.flatmap(DelayedFunction(32, new object[] { exp, env, globals }));
        }
        /// <summary>
        /// Func2 holds the element as it appears in the list, which may be a typed-expression
        /// wrapper rather than the bare operator symbol.
        /// </summary>
        public Flowable BindAlphaItemInFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        /// <summary>
        /// Tests NotOperator at once and defers the other literals through label 31. Labels 31 to
        /// 27 then test PreIncrement, PreDecrement, Cast, CastAs and BitNot in that order. Each
        /// step interleaves its own result with a promise for the next, so later literals are
        /// tested only when the stream is forced that far.
        /// </summary>
        public Flowable MatchAlphaItemPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchAlphaLiteralSix(exp, cframe, env, globals);
            return matches.interleave(DelayedPromise(31, new object[] { exp, cframe, env, globals }));
        }
        /// <summary>
        /// The six literal tests run in the order Six, Five, Four, Three, Two, One:
        /// MatchAlphaItemPromise calls Six directly, and call reaches the rest through labels 31 to
        /// 27.
        /// </summary>
        public Flowable MatchAlphaLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.BitNotOperator, cframe);
        }
        public Flowable MatchAlphaLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.CastAsOperator, cframe);
        }
        public Flowable MatchAlphaLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.CastOperator, cframe);
        }
        public Flowable MatchAlphaLiteralFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.PreDecrementOperator, cframe);
        }
        public Flowable MatchAlphaLiteralFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.PreIncrementOperator, cframe);
        }
        public Flowable MatchAlphaLiteralSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.NotOperator, cframe);
        }
        /// <summary>
        /// Needs an environment that holds the match bindings S1, S2, S3 and Func2 as well as the
        /// operator variables. It builds a list made of the S1 elements, then ParenOperator's value
        /// applied to a one-element list holding the result of applying Func2 to S3, then the S2
        /// elements, and applies PostDecrementOperator's value to that list. Example: with S1
        /// covering a and b, Func2 bound to the not operator, S3 covering x and S2 covering c, the
        /// list is a, b, the paren result around (not applied to x), c.
        /// </summary>
        public Flowable ExpandAlpha(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PostDecrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                (Flowable)null, globals);
        }

        // Beta
        public Flowable MatchBetaSegments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return MatchBetaSegmentLoop(exp, exp, frame, env, globals);
        }
        public Flowable MatchBetaSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchBetaPatternList(exp, cframe, env, globals);
                if ((object)matches != (object)KStream.theEmptyStream) {
                    // Label 25 resumes this scan at exp.cdr from startFrame, the same way label 35
                    // does for Alpha.
                    return matches.interleave(DelayedPromise(25, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchBetaPatternList(exp, cframe, env, globals);
        }
        public Flowable MatchBetaPatternList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchBetaItem(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(24, new object[] { exp.cdr, env, globals }));
        }
        public Flowable BindBetaRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindBetaRestInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindBetaRestInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Like MatchAlphaItem, this needs any non-null result of wfeCheckExpression to be a
        /// Compound for the cast below.
        /// </summary>
        public Flowable MatchBetaItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchBetaItems((Compound)(object)exp, cframe, env, globals);
        }
        public Flowable MatchBetaItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchBetaSingle(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(23, new object[] { exp.cdr, env, globals }));
        }
        /// <summary>
        /// Beta routes its operands step through this method by label 23. It binds S3 the same way
        /// Alpha's MatchAlphaRestItems does, since both pass exp as both arguments to the InFrame
        /// method.
        /// </summary>
        public Flowable BindBetaRestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindBetaRestItemsInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindBetaRestItemsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchBetaSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchBetaItemPromise(exp, cframe, env, globals);
            return matches.flatmap(DelayedFunction(22, new object[] { exp, env, globals }));
        }
        public Flowable BindBetaItemInFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        /// <summary>
        /// Starts the same literal chain as Alpha, Not first, and continues through labels 21 to
        /// 17.
        /// </summary>
        public Flowable MatchBetaItemPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchBetaLiteralSix(exp, cframe, env, globals);
            return matches.interleave(DelayedPromise(21, new object[] { exp, cframe, env, globals }));
        }
        public Flowable MatchBetaLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.BitNotOperator, cframe);
        }
        public Flowable MatchBetaLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.CastAsOperator, cframe);
        }
        public Flowable MatchBetaLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.CastOperator, cframe);
        }
        public Flowable MatchBetaLiteralFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.PreDecrementOperator, cframe);
        }
        public Flowable MatchBetaLiteralFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.PreIncrementOperator, cframe);
        }
        public Flowable MatchBetaLiteralSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.NotOperator, cframe);
        }
        /// <summary>
        /// Same list layout as ExpandAlpha, but the rebuilt list is passed to
        /// PostIncrementOperator's value.
        /// </summary>
        public Flowable ExpandBeta(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PostIncrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                (Flowable)null, globals);
        }

        // Gamma
        public Flowable MatchGammaSegments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return MatchGammaSegmentLoop(exp, exp, frame, env, globals);
        }
        public Flowable MatchGammaSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchGammaPatternList(exp, cframe, env, globals);
                if ((object)matches != (object)KStream.theEmptyStream) {
                    // Label 15 resumes the Gamma scan one element past the position that matched.
                    return matches.interleave(DelayedPromise(15, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchGammaPatternList(exp, cframe, env, globals);
        }
        public Flowable MatchGammaPatternList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchGammaItem(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(14, new object[] { exp.cdr, env, globals }));
        }
        public Flowable BindGammaRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGammaRestInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindGammaRestInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchGammaItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchGammaItems((Compound)(object)exp, cframe, env, globals);
        }
        public Flowable MatchGammaItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchGammaSingle(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(13, new object[] { exp.cdr, env, globals }));
        }
        public Flowable BindGammaRestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGammaRestItemsInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindGammaRestItemsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchGammaSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchGammaItemPromise(exp, cframe, env, globals);
            return matches.flatmap(DelayedFunction(12, new object[] { exp, env, globals }));
        }
        public Flowable BindGammaItemInFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        /// <summary>
        /// Tests NotOperator now and chains the remaining five literals through labels 11 down to
        /// 7.
        /// </summary>
        public Flowable MatchGammaItemPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchGammaLiteralSix(exp, cframe, env, globals);
            return matches.interleave(DelayedPromise(11, new object[] { exp, cframe, env, globals }));
        }
        public Flowable MatchGammaLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.BitNotOperator, cframe);
        }
        public Flowable MatchGammaLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.CastAsOperator, cframe);
        }
        public Flowable MatchGammaLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.CastOperator, cframe);
        }
        public Flowable MatchGammaLiteralFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.PreDecrementOperator, cframe);
        }
        public Flowable MatchGammaLiteralFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.PreIncrementOperator, cframe);
        }
        public Flowable MatchGammaLiteralSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.NotOperator, cframe);
        }
        /// <summary>
        /// Applies DotOperator's value to the same rebuilt list of prefix, paren-wrapped operator
        /// result and suffix.
        /// </summary>
        public Flowable ExpandGamma(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.DotOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                (Flowable)null, globals);
        }

        // Delta
        public Flowable MatchDeltaSegments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return MatchDeltaSegmentLoop(exp, exp, frame, env, globals);
        }
        public Flowable MatchDeltaSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchDeltaPatternList(exp, cframe, env, globals);
                if ((object)matches != (object)KStream.theEmptyStream) {
                    // Label 5 resumes the Delta scan at exp.cdr with the original iseg and
                    // startFrame.
                    return matches.interleave(DelayedPromise(5, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchDeltaPatternList(exp, cframe, env, globals);
        }
        public Flowable MatchDeltaPatternList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchDeltaItem(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(4, new object[] { exp.cdr, env, globals }));
        }
        public Flowable BindDeltaRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDeltaRestInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindDeltaRestInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchDeltaItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((object)exp == null) {
                return KStream.theEmptyStream;
            }
            return MatchDeltaItems((Compound)(object)exp, cframe, env, globals);
        }
        public Flowable MatchDeltaItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchDeltaSingle(exp.car, cframe, env, globals);
            return matches.flatmap(DelayedFunction(3, new object[] { exp.cdr, env, globals }));
        }
        public Flowable BindDeltaRestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDeltaRestItemsInFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BindDeltaRestItemsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        public Flowable MatchDeltaSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchDeltaItemPromise(exp, cframe, env, globals);
            return matches.flatmap(DelayedFunction(2, new object[] { exp, env, globals }));
        }
        public Flowable BindDeltaItemInFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        /// <summary>
        /// Tests MultiplyOperator now. Label 1 tests DivideOperator and defers label 0, which tests
        /// ModuloOperator and ends the chain.
        /// </summary>
        public Flowable MatchDeltaItemPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchDeltaLiteralThree(exp, cframe, env, globals);
            return matches.interleave(DelayedPromise(1, new object[] { exp, cframe, env, globals }));
        }
        /// <summary>
        /// The three literal tests run in the order Three, Two, One: Multiply, Divide, Modulo.
        /// </summary>
        public Flowable MatchDeltaLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.ModuloOperator, cframe);
        }
        public Flowable MatchDeltaLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.DivideOperator, cframe);
        }
        public Flowable MatchDeltaLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperatorLiteral(exp, (Sexp)Symbols.MultiplyOperator, cframe);
        }
        /// <summary>
        /// Same layout as ExpandAlpha, and it also applies PostDecrementOperator's value; what sets
        /// it apart from Alpha is only which items match.
        /// </summary>
        public Flowable ExpandDelta(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PostDecrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                        (Flowable)null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Gives each chained literal promise its own new array holding the four item values. The
        /// casts require state to hold an Sexp, a Frame, an Environment and a Globals in that
        /// order, and an InvalidCastException is thrown if it does not.
        /// </summary>
        private static object[] CopyItemState(object[] state) {
            return new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] };
        }

        /// <summary>
        /// Runs every deferred step built by DelayedPromise and DelayedFunction. state is the array
        /// captured when the step was built. arg is the element flatmap passes in, a frame for the
        /// binding steps, and promise steps do not read it. Labels 27 to 36 serve Alpha, 17 to 26
        /// Beta, 7 to 16 Gamma and 0 to 6 Delta. A label with no case leaves result null, and null
        /// is returned.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            // Expansion step for the all-results path. The head of arg is taken as the frame and
            // adjoined to this closure's env. The result goes into the static
            // InternalFunction.addjoinresult before ExpandAlpha reads it back, so that field
            // always holds the environment most recently adjoined by any of these steps.
            case 36:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ExpandAlpha(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // state[0] is the position where the earlier match was found, so taking its cdr
            // restarts the scan just after it, with the original segment start and the frame from
            // before S1.
            case 35:
                result = MatchAlphaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            // state[0] is the list after the matched item and arg is a frame produced by that
            // item; S2 is bound in that frame.
            case 34:
                result = BindAlphaRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // arg is a frame in which the operator was already bound to Func2; S3 gets the
            // operands that followed the operator.
            case 33:
                result = MatchAlphaRestItems((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // state[0] is the element that passed a literal test, and it is bound to Func2 in the
            // frame arg.
            case 32:
                result = BindAlphaItemInFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Each literal case tests its own operator, then interleaves the result with a promise
            // for the next label, passing a fresh copy of the item state.
            case 31:
                result = MatchAlphaLiteralFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(30, CopyItemState(state)));
                break;
            case 30:
                result = MatchAlphaLiteralFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(29, CopyItemState(state)));
                break;
            case 29:
                result = MatchAlphaLiteralThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(28, CopyItemState(state)));
                break;
            case 28:
                result = MatchAlphaLiteralTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(27, CopyItemState(state)));
                break;
            // Last literal of the Alpha chain, so no further promise is created.
            case 27:
                result = MatchAlphaLiteralOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same all-results expansion as label 36, for Beta.
            case 26:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ExpandBeta(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 25:
                result = MatchBetaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 24:
                result = BindBetaRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 23:
                result = BindBetaRestItems((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 22:
                result = BindBetaItemInFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 21:
                result = MatchBetaLiteralFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(20, CopyItemState(state)));
                break;
            case 20:
                result = MatchBetaLiteralFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(19, CopyItemState(state)));
                break;
            case 19:
                result = MatchBetaLiteralThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(18, CopyItemState(state)));
                break;
            case 18:
                result = MatchBetaLiteralTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(17, CopyItemState(state)));
                break;
            case 17:
                result = MatchBetaLiteralOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same all-results expansion as label 36, for Gamma, ending in ExpandGamma.
            case 16:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ExpandGamma(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 15:
                result = MatchGammaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 14:
                result = BindGammaRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 13:
                result = BindGammaRestItems((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 12:
                result = BindGammaItemInFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 11:
                result = MatchGammaLiteralFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(10, CopyItemState(state)));
                break;
            case 10:
                result = MatchGammaLiteralFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(9, CopyItemState(state)));
                break;
            case 9:
                result = MatchGammaLiteralThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(8, CopyItemState(state)));
                break;
            case 8:
                result = MatchGammaLiteralTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(7, CopyItemState(state)));
                break;
            case 7:
                result = MatchGammaLiteralOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same all-results expansion as label 36, for Delta, ending in ExpandDelta.
            case 6:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ExpandDelta(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 5:
                result = MatchDeltaSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 4:
                result = BindDeltaRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                result = BindDeltaRestItems((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                result = BindDeltaItemInFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Tests DivideOperator and defers label 0 for ModuloOperator.
            case 1:
                result = MatchDeltaLiteralTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(DelayedPromise(0, CopyItemState(state)));
                break;
            // End of the Delta chain: ModuloOperator is tested with no further promise.
            case 0:
                result = MatchDeltaLiteralOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Chooses the rule group in apply: 3 is Alpha, 2 Beta, 1 Gamma and 0 Delta. getcopy
        /// carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env is handed to the base ClosureAtom, and the globals argument is not stored, so
        /// getcopy can pass null for it.
        /// </summary>
        public PrecedenceRulesClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args is the list to rewrite. exp is the expression being rewritten and also acts as a
        /// mode switch: when it is CallXOperator, every match frame is expanded lazily into a
        /// stream; otherwise only the first frame's expansion is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            // A closureid outside 0 to 3 matches no case. frames then stays null, so the no-match
            // branch below does not run and null is returned.
            switch (closureid) {
            case 3:
                frames = MatchAlphaSegments(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    if ((object)exp != (object)Symbols.CallXOperator) {
                        // Only the first frame is expanded, so later split points and later
                        // operator alternatives in the stream are never forced.
                        result = ExpandAlpha(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        // Label 36 adjoins and expands each frame as flatmap reaches it, which
                        // gives a stream holding every rewrite.
                        result = frames.flatmap(DelayedFunction(36, new object[] { globals }));
                    }
                }
                break;
            case 2:
                frames = MatchBetaSegments(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    if ((object)exp != (object)Symbols.CallXOperator) {
                        result = ExpandBeta(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(DelayedFunction(26, new object[] { globals }));
                    }
                }
                break;
            case 1:
                frames = MatchGammaSegments(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    if ((object)exp != (object)Symbols.CallXOperator) {
                        result = ExpandGamma(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(DelayedFunction(16, new object[] { globals }));
                    }
                }
                break;
            case 0:
                frames = MatchDeltaSegments(args, env, globals);
                if ((object)frames != (object)KStream.theEmptyStream) {
                    if ((object)exp != (object)Symbols.CallXOperator) {
                        result = ExpandDelta(env.adjoin((Frame)(object)frames.getHead()), globals);
                    } else {
                        result = frames.flatmap(DelayedFunction(6, new object[] { globals }));
                    }
                }
                break;
            }
            // No match: in CallXOperator mode the empty stream is returned; a SymbolAtom exp is
            // returned unchanged; any other exp throws OutOfTheLanguageException carrying exp.
            if ((object)frames == (object)KStream.theEmptyStream) {
                if ((object)exp == (object)Symbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Binds the same rule group to another environment. globals is passed as null because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PrecedenceRulesClosure(closureid, env, null);
        }
    }
}
