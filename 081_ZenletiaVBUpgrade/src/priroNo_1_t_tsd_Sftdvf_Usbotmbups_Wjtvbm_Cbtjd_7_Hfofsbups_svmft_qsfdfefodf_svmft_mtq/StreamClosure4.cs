/*
 * Turns an operand list into a comparison expression by matching it against a fixed shape and
 * rebuilding it. The shape is a prefix segment S1, then a compound item whose head is AndOperator
 * or AndAlsoOperator (bound to Func2) with its remaining elements in S3, then a suffix segment S2.
 * Each of the four closure ids runs its own copy of the same matching chain and differs only in
 * the comparison operator it finally applies. The chain yields lazy streams of frames: eager
 * alternatives are joined to deferred ones through GenericPromise, and per-frame continuations go
 * through GenericInternalFunction. Both carry an integer label and a state array that call later
 * dispatches on. apply runs the matcher and then builds either one result from the first frame or
 * a stream of results from every frame, depending on the exp argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// Compiled precedence rules: each closure id matches an operand list split by
    /// "and" operators and rebuilds it as a comparison expression.
    /// </summary>
    [System.Serializable]
    public class StreamClosure4 : ClosureAtom
    {
        /// <summary>
        /// Selects the rule set apply runs: 3 applies GreaterOrEqualOperator, 2
        /// LessOrEqualOperator, 1 GreaterOperator, 0 LessOperator. getcopy carries it over. Any
        /// other value leaves apply's result and frames null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// env goes to the base ClosureAtom and is the env that call and apply later read. globals
        /// is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public StreamClosure4(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        // ---- closure 3: greater-or-equal ----

        public Flowable EvaluateAllSegments(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from the empty PairFrame.nil. exp is passed both as the list start
            // and as the current split point, so the first S1 candidate has zero length.
            Frame frame = PairFrame.nil;
            return ExpandSegmentList(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Enumerates split points for S1 from shortest to longest and returns at the first split
        /// that produces any frames. The other splits stay as a promise. For example, if a and b
        /// yield no frames in (a b (And c d) e), S1 grows to (a b), and the item (And c d) gives
        /// Func2 = And, S3 = (c d), S2 = (e).
        /// </summary>
        public Flowable ExpandSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept without the S1 binding so a resumed search can add a fresh S1 of its own rather
            // than stacking a second S1 onto this frame.
            Frame initialFrame = cframe;
            // The segment runs from iseg up to, but not including, exp. When iseg and exp are the
            // same cell, it is empty.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable result = EvaluateSequence(exp, cframe, env, globals);
                // Depends on KStream.theEmptyStream being the single shared empty value, so a
                // reference check is enough to tell that this split failed.
                if (!ReferenceEquals(result, KStream.theEmptyStream))
                {
                    // Label 22 resumes later at exp.cdr with the original iseg and initialFrame.
                    // The current match is emitted first, and the later splits are merged in
                    // lazily.
                    return result.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                // Mutates the segment object already bound in cframe, widening S1 by one element.
                // This only runs after a split returned the empty stream, so no frame handed out
                // ever sees the segment change.
                segment.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream. An S1 that covers the whole list
            // never matches, because the operator item must follow it.
            return EvaluateSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Treats the head of exp as the operator item and, for each frame that item yields, binds
        /// S2 to the elements after it. A nil exp has no item and yields nothing.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateItem(exp.car, cframe, env, globals);
            // Label 21 routes each frame to EvaluateSequenceWithFrame with exp.cdr as the
            // remainder. The env and globals in state are only passed through.
            return frames.flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Continuation target of label 21. It passes exp as both the start and the iseg argument,
        /// which BindRemainderSegment does not read.
        /// </summary>
        public Flowable EvaluateSequenceWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S2 covers exp through the end of the list, for example (e) after the item, or nothing
        /// when the item was last. The returned Frame serves as a one-frame stream.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// wfeCheckExpression's null result means the item is rejected. A non-null result is cast
        /// to Compound, so it must be a Compound, since any other reference type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public Flowable EvaluateItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (ReferenceEquals(exp, null))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateItemList((Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// The item must be a non-empty compound. Its head is checked as the marker, and label 20
        /// then binds S3 to the elements after the head.
        /// </summary>
        public Flowable EvaluateItemList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateHeadItem(exp.car, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
        }

        public Flowable ExpandItemList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// S3 gets every element after the marker head, so (And c d) gives S3 = (c d), and (And)
        /// gives an empty S3.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Matches the head against the two markers, then label 19 records the head itself in Func2
        /// for each frame that survives.
        /// </summary>
        public Flowable EvaluateHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = EvaluateWithPromise(exp, cframe, env, globals);
            return frames.flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Binds the head exactly as it appears in the list. A typed-expression wrapper around the
        /// marker is therefore kept in Func2 and later applied as is.
        /// </summary>
        public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        /// <summary>
        /// The AndOperator test runs eagerly, and the AndAlsoOperator test is deferred through
        /// label 18 with the same frame. Any AndOperator frame therefore comes out ahead of an
        /// AndAlsoOperator frame.
        /// </summary>
        public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable frames = MatchMarkerPair(exp, cframe, env, globals);
            return frames.interleave(new GenericPromise(this, 18, new object[] { exp, initialFrame, env, globals }));
        }

        /// <summary>
        /// Accepts AndAlsoOperator either bare or as the expression inside a typed expression. On
        /// success it returns the frame unchanged as a single frame, otherwise the empty stream.
        /// </summary>
        public Flowable MatchEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as MatchEmptyMarker but for AndOperator. This is the eager half of the
        /// alternative built in EvaluateWithPromise.
        /// </summary>
        public Flowable MatchMarkerPair(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads the bindings made by the matcher from env, so env must already have a matched
        /// frame adjoined. Produces GreaterOrEqualOperator applied to S1, then a parenthesized
        /// Func2 call over S3, then S2.
        /// </summary>
        public Flowable ComposeJoinQuery(Environment env, Globals globals)
        {
            // Applies the value bound to Func2 to the S3 elements, with crossAppend onto nil and a
            // nil exp argument. It then crossCons that result onto nil to make the first element
            // of the tail list.
            Flowable inner = env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil);
            // Wraps the Func2 call in ParenOperator and uses crossCons to place it ahead of the S2
            // elements, giving the list that follows S1.
            Flowable grouped = env.lookupVariable(Symbols.ParenOperator).apply(inner, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil));
            // The comparison operator receives S1's elements followed by the grouped part. This is
            // the only line that differs between the four Compose methods.
            return env.lookupVariable(Symbols.GreaterOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(grouped), (Flowable)null, globals);
        }

        // ---- closure 2: less-or-equal ----

        public Flowable EvaluateAllSegmentsB(Compound exp, Environment env, Globals globals)
        {
            // Entry of the closure 2 chain, which is the same as closure 3 except for its label
            // numbers and its use of LessOrEqualOperator.
            Frame frame = PairFrame.nil;
            return ExpandSegmentListB(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Same split enumeration as ExpandSegmentList, resuming later splits through label 16.
        /// </summary>
        public Flowable ExpandSegmentListB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable result = EvaluateSequenceB(exp, cframe, env, globals);
                if (!ReferenceEquals(result, KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                // Widens the S1 segment already bound in cframe. This only happens after an empty
                // attempt, so no frame already emitted sees the change.
                segment.setEnd(exp);
            }
            return EvaluateSequenceB(exp, cframe, env, globals);
        }

        public Flowable EvaluateSequenceB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateItemB(exp.car, cframe, env, globals);
            // Label 15 binds S2 to the rest of the list after the operator item for each frame.
            return frames.flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
        }

        public Flowable EvaluateSequenceWithFrameB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainderSegmentB(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainderSegmentB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateItemB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null check result rejects the item. Otherwise the result must be a Compound for
            // the cast to succeed.
            exp = WfeHelper.wfeCheckExpression(exp);
            if (ReferenceEquals(exp, null))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateItemListB((Compound)exp, cframe, env, globals);
        }

        public Flowable EvaluateItemListB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateHeadItemB(exp.car, cframe, env, globals);
            // Label 14 routes each frame to ProcessPairedItems, which binds S3 to the item's
            // elements after its head.
            return frames.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
        }

        public Flowable ProcessPairedItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentB(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegmentB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateHeadItemB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = EvaluateWithPromiseB(exp, cframe, env, globals);
            // Label 13 stores the matched head in Func2.
            return frames.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
        }

        public Flowable BindSingleItemB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        public Flowable EvaluateWithPromiseB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable frames = MatchMarkerPairB(exp, cframe, env, globals);
            // The AndOperator test runs eagerly, and label 12 defers the AndAlsoOperator test.
            return frames.interleave(new GenericPromise(this, 12, new object[] { exp, initialFrame, env, globals }));
        }

        public Flowable MatchEmptyMarkerB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchMarkerPairB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ComposeSelectQuery(Environment env, Globals globals)
        {
            // Same construction as ComposeJoinQuery. Func2 is applied to S3 and wrapped by
            // ParenOperator ahead of S2.
            Flowable inner = env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil);
            Flowable grouped = env.lookupVariable(Symbols.ParenOperator).apply(inner, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil));
            // Closure 2 finishes by applying LessOrEqualOperator to S1 followed by the grouped
            // part.
            return env.lookupVariable(Symbols.LessOrEqualOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(grouped), (Flowable)null, globals);
        }

        // ---- closure 1: greater ----

        public Flowable EvaluateAllSegmentsC(Compound exp, Environment env, Globals globals)
        {
            // Entry of the closure 1 chain. Its labels run from 6 to 11, and it ends in
            // GreaterOperator.
            Frame frame = PairFrame.nil;
            return ExpandSegmentListC(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Split enumeration for closure 1, resuming later splits through label 10.
        /// </summary>
        public Flowable ExpandSegmentListC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable result = EvaluateSequenceC(exp, cframe, env, globals);
                if (!ReferenceEquals(result, KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                // The widened S1 is visible through cframe's binding. This only happens after an
                // empty attempt.
                segment.setEnd(exp);
            }
            return EvaluateSequenceC(exp, cframe, env, globals);
        }

        public Flowable EvaluateSequenceC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateItemC(exp.car, cframe, env, globals);
            // Label 9 binds S2 to the elements after the operator item.
            return frames.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
        }

        public Flowable EvaluateSequenceWithFrameC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainderSegmentC(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainderSegmentC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateItemC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null check result rejects the item, and a non-null result must be a Compound.
            exp = WfeHelper.wfeCheckExpression(exp);
            if (ReferenceEquals(exp, null))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateItemListC((Compound)exp, cframe, env, globals);
        }

        public Flowable EvaluateItemListC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateHeadItemC(exp.car, cframe, env, globals);
            // Label 8 routes each frame to EvaluateItemSegmentsC, which binds S3.
            return frames.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }

        public Flowable EvaluateItemSegmentsC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentC(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegmentC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateHeadItemC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = EvaluateWithPromiseC(exp, cframe, env, globals);
            // Label 7 stores the matched head in Func2.
            return frames.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }

        public Flowable BindSingleItemC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        public Flowable EvaluateWithPromiseC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable frames = MatchMarkerPairC(exp, cframe, env, globals);
            // The AndOperator alternative runs eagerly, and label 6 defers the AndAlsoOperator
            // test.
            return frames.interleave(new GenericPromise(this, 6, new object[] { exp, initialFrame, env, globals }));
        }

        public Flowable MatchEmptyMarkerC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchMarkerPairC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ComposeUnionQuery(Environment env, Globals globals)
        {
            Flowable inner = env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil);
            Flowable grouped = env.lookupVariable(Symbols.ParenOperator).apply(inner, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil));
            // Closure 1 applies GreaterOperator to S1, then the parenthesized Func2 call over S3,
            // then S2.
            return env.lookupVariable(Symbols.GreaterOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(grouped), (Flowable)null, globals);
        }

        // ---- closure 0: less ----

        public Flowable EvaluateAllSegmentsD(Compound exp, Environment env, Globals globals)
        {
            // Entry of the closure 0 chain. Its labels run from 0 to 5, and it ends in
            // LessOperator.
            Frame frame = PairFrame.nil;
            return ExpandSegmentListD(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Split enumeration for closure 0, resuming later splits through label 4.
        /// </summary>
        public Flowable ExpandSegmentListD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable result = EvaluateSequenceD(exp, cframe, env, globals);
                if (!ReferenceEquals(result, KStream.theEmptyStream))
                {
                    return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                // Widens the S1 segment already bound in cframe. This only happens after an empty
                // attempt.
                segment.setEnd(exp);
            }
            return EvaluateSequenceD(exp, cframe, env, globals);
        }

        public Flowable EvaluateSequenceD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateItemD(exp.car, cframe, env, globals);
            // Label 3 binds S2 to the elements after the operator item.
            return frames.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
        }

        public Flowable EvaluateSequenceWithFrameD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainderSegmentD(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainderSegmentD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateItemD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null check result rejects the item, and a non-null result must be a Compound.
            exp = WfeHelper.wfeCheckExpression(exp);
            if (ReferenceEquals(exp, null))
            {
                return KStream.theEmptyStream;
            }
            return EvaluateItemListD((Compound)exp, cframe, env, globals);
        }

        public Flowable EvaluateItemListD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable frames = EvaluateHeadItemD(exp.car, cframe, env, globals);
            // Label 2 routes each frame to EvaluateItemSegmentsD, which binds S3.
            return frames.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        }

        public Flowable EvaluateItemSegmentsD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentD(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegmentD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable EvaluateHeadItemD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable frames = EvaluateWithPromiseD(exp, cframe, env, globals);
            // Label 1 stores the matched head in Func2.
            return frames.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }

        public Flowable BindSingleItemD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }

        public Flowable EvaluateWithPromiseD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            Flowable frames = MatchMarkerPairD(exp, cframe, env, globals);
            // The AndOperator alternative runs eagerly, and label 0 defers the AndAlsoOperator
            // test.
            return frames.interleave(new GenericPromise(this, 0, new object[] { exp, initialFrame, env, globals }));
        }

        public Flowable MatchEmptyMarkerD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndAlsoOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndAlsoOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchMarkerPairD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp((Sexp)Symbols.AndOperator) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.AndOperator)))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable ComposeFilterQuery(Environment env, Globals globals)
        {
            Flowable inner = env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil);
            Flowable grouped = env.lookupVariable(Symbols.ParenOperator).apply(inner, (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil));
            // Closure 0 applies LessOperator to S1, then the parenthesized Func2 call over S3,
            // then S2.
            return env.lookupVariable(Symbols.LessOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(grouped), (Flowable)null, globals);
        }

        // ---- delayed calls ----

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Runs the deferred steps created above. Labels 18 to 23 belong to closure 3, 12 to 17
            // to closure 2, 6 to 11 to closure 1, and 0 to 5 to closure 0. In each block the same
            // offset does the same job. A label outside 0 to 23 returns null.
            Flowable result = null;
            switch (label)
            {
                // Labels 23, 17, 11 and 5 come from apply's all-matches path. arg's head is the
                // matched frame, which is adjoined to the closure's env. The result goes through
                // the static InternalFunction.addjoinresult before being passed on, so that field
                // holds the last adjoined env.
                case 23:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ComposeJoinQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Labels 22, 16, 10 and 4 resume split enumeration at the cell after the one that
                // matched. They reuse the saved iseg and the frame without S1, so the resumed
                // search builds its own S1 segment.
                case 22:
                    result = ExpandSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // Labels 21, 15, 9 and 3 receive each frame from the item match as arg and bind S2
                // to the saved remainder.
                case 21:
                    result = EvaluateSequenceWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 20, 14, 8 and 2 receive each frame from the head match and bind S3 to the
                // saved tail of the item.
                case 20:
                    result = ExpandItemList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 19, 13, 7 and 1 record the saved head expression in Func2 on the incoming
                // frame.
                case 19:
                    result = BindSingleItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Labels 18, 12, 6 and 0 are the deferred AndAlsoOperator test. They use the frame
                // saved in state rather than arg.
                case 18:
                    result = MatchEmptyMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 17:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ComposeSelectQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 16:
                    result = ExpandSegmentListB(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 15:
                    result = EvaluateSequenceWithFrameB((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    result = ProcessPairedItems((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    result = BindSingleItemB((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    result = MatchEmptyMarkerB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ComposeUnionQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    result = ExpandSegmentListC(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    result = EvaluateSequenceWithFrameC((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    result = EvaluateItemSegmentsC((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = BindSingleItemC((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = MatchEmptyMarkerC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ComposeFilterQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    result = ExpandSegmentListD(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    result = EvaluateSequenceWithFrameD((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = EvaluateItemSegmentsD((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = BindSingleItemD((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = MatchEmptyMarkerD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // frames stays null unless closureid is 0 to 3, which is what makes the final empty
            // check skip and return null for other ids.
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    // Matches the operand list for closure 3. The result is the first matching
                    // frame plus promised alternatives, or the shared empty stream.
                    frames = EvaluateAllSegments(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        // Unless exp is CallXOperator, only the first match is used. Its frame is
                        // adjoined to env and the expression is built once directly, not as a
                        // stream over matches.
                        if (!ReferenceEquals(exp, Symbols.CallXOperator))
                        {
                            result = ComposeJoinQuery(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            // With CallXOperator, every match is turned into a result through
                            // label 23, giving a stream with one rebuilt expression per frame.
                            result = frames.flatmap(new GenericInternalFunction(this, 23, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    frames = EvaluateAllSegmentsB(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, Symbols.CallXOperator))
                        {
                            // Closure 2 builds one result from the first match.
                            result = ComposeSelectQuery(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            // Closure 2 streams one result per match through label 17.
                            result = frames.flatmap(new GenericInternalFunction(this, 17, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    frames = EvaluateAllSegmentsC(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, Symbols.CallXOperator))
                        {
                            // Closure 1 builds one result from the first match.
                            result = ComposeUnionQuery(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            // Closure 1 streams one result per match through label 11.
                            result = frames.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    frames = EvaluateAllSegmentsD(args, env, globals);
                    if (!ReferenceEquals(frames, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, Symbols.CallXOperator))
                        {
                            // Closure 0 builds one result from the first match.
                            result = ComposeFilterQuery(env.adjoin((Frame)frames.getHead()), globals);
                        }
                        else
                        {
                            // Closure 0 streams one result per match through label 5.
                            result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
            }
            // Handles an operand list with no AndOperator or AndAlsoOperator item where the
            // pattern needs one.
            if (ReferenceEquals(frames, KStream.theEmptyStream))
            {
                // In the stream-of-matches mode, no match is simply an empty stream.
                if (ReferenceEquals(exp, Symbols.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A SymbolAtom exp is returned unchanged as the fallback result.
                    result = exp;
                }
                else
                {
                    // Any other exp has no fallback, so a failed match becomes an
                    // OutOfTheLanguageException carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the closure id but binds the copy to the given env. The null globals is safe
            // because the constructor never reads it.
            return new StreamClosure4(closureid, env, null);
        }
    }
}
