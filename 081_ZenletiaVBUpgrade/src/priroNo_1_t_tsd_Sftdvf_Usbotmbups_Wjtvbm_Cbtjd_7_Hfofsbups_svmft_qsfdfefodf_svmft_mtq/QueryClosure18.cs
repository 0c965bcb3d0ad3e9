/*
 * Scans an argument list for an element that is a compound headed by BitOrOperator, and rebuilds
 * the list around it by calling operator values looked up in the environment. The closureid picks
 * one of four variants. They run the same search and differ only in the outer operator symbol
 * (CastOperator, PreDecrementOperator, PreIncrementOperator or NotOperator) and in their
 * continuation labels. Each search yields a lazy stream of frames binding S1 (the segment before
 * the match), Func2 (its head), S3 (its remaining elements) and S2 (the elements after it).
 * GenericPromise and GenericInternalFunction re-enter the search through call() by label to extend
 * frames, resume the scan or run the pipeline.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq 
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using pD = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq;
    
    [System.Serializable()]
    public class QueryClosure18 : ClosureAtom
    {
        /// <summary>
        /// Selects the variant: 3 uses the CastOperator pipeline, 2 PreDecrementOperator, 1
        /// PreIncrementOperator, 0 NotOperator. It is copied by getcopy, so every copy keeps the
        /// same variant.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public QueryClosure18(int cid, Environment env, Globals globals):
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args against the chosen variant's pattern. When exp is not CallXOperator, only
        /// the first matching frame is used. When it is CallXOperator, the pipeline runs for every
        /// frame and the results are flat-mapped.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable patternValue = null;
            // Any closureid outside 0 to 3 matches no case and leaves patternValue and result
            // null, so neither branch below runs and null is returned.
            switch (closureid)
            {
                case 3:
                {
                    // Returns either the empty stream (no match) or a stream whose head is a Frame
                    // holding S1, Func2, S3 and S2.
                    patternValue = EvaluateSegments(args, env, globals);
                    if (patternValue != KStream.theEmptyStream)
                    {
                        // Only the head frame is adjoined, so later alternatives in the stream are
                        // never forced on this path.
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyJoinPipeline(env.adjoin(((Frame)(Atom)(patternValue.getHead()))), globals);
                        }
                        else
                        {
                            // Label 11 in call() adjoins each frame to env and runs
                            // ApplyJoinPipeline, so the result is the concatenation of per-frame
                            // results.
                            result = patternValue.flatmap(new GenericInternalFunction(this, 11, new Object[]{globals}));
                        }
                    }
                }
                break;
                case 2:
                {
                    // Same flow as case 3, with the PreDecrementOperator pipeline and continuation
                    // label 8.
                    patternValue = EvaluateSegmentsPlain(args, env, globals);
                    if (patternValue != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyPlainJoinPipeline(env.adjoin(((Frame)(Atom)(patternValue.getHead()))), globals);
                        }
                        else
                        {
                            result = patternValue.flatmap(new GenericInternalFunction(this, 8, new Object[]{globals}));
                        }
                    }
                }
                break;
                case 1:
                {
                    // Same flow as case 3, with the PreIncrementOperator pipeline and continuation
                    // label 5.
                    patternValue = EvaluateSegmentsFiltered(args, env, globals);
                    if (patternValue != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyFilteredJoinPipeline(env.adjoin(((Frame)(Atom)(patternValue.getHead()))), globals);
                        }
                        else
                        {
                            result = patternValue.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
                        }
                    }
                }
                break;
                case 0:
                {
                    // Same flow as case 3, with the NotOperator pipeline and continuation label 2.
                    patternValue = EvaluateSegmentsOrdered(args, env, globals);
                    if (patternValue != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = ApplyOrderedJoinPipeline(env.adjoin(((Frame)(Atom)(patternValue.getHead()))), globals);
                        }
                        else
                        {
                            result = patternValue.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
                        }
                    }
                }
                break;
            }
            // The empty stream is compared by reference, so this relies on every no-match path
            // returning the shared KStream.theEmptyStream instance.
            if (patternValue == KStream.theEmptyStream)
            {
                // A CallXOperator caller expects a stream, so a failed match yields no results
                // rather than an error.
                if (exp == Symbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol exp is passed back unchanged when nothing matches.
                    result = exp;
                }
                else
                {
                    // Any other exp with no match is rejected by throwing
                    // OutOfTheLanguageException carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            // Rebinds the same variant to a new environment; globals is null because the
            // constructor ignores it.
            return new pD.QueryClosure18(closureid, env, null);
        }
        /// <summary>
        /// Continuation dispatcher re-entered by GenericInternalFunction (flatmap) and
        /// GenericPromise (interleave). Each label's state array layout must match what the
        /// creating call stored. Labels group in threes per variant: pipeline runner (11, 8, 5, 2),
        /// scan resume (10, 7, 4, 1) and S2 binder (9, 6, 3, 0).
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable value = null;
            switch (label) {
                case 11: {
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before use, so that field is shared state
                    // that always holds the most recently adjoined environment.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Atom)(arg.getHead())));
                    value = ApplyJoinPipeline(InternalFunction.addjoinresult, ((Globals)(state[0])));
                }
                break;
                case 10: {
                    // Resumes the scan one element past the candidate that already matched
                    // (state[0].cdr). It keeps the original list start (state[1]) and the frame
                    // from before S1 was bound (state[2]), so S1 is rebound afresh and grows to
                    // cover the earlier candidate.
                    value = EvaluateSegmentsInFrame((((Compound)(state[0]))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                }
                break;
                case 9: {
                    // arg is a frame already holding S1, Func2 and S3; state[0] is the list after
                    // the matched element, which becomes S2.
                    value = BindSegmentFrame(((Compound)(state[0])), ((Frame)((Atom)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                case 8: {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Atom)(arg.getHead())));
                    // Per-frame pipeline for closureid 2; same steps as label 11.
                    value = ApplyPlainJoinPipeline(InternalFunction.addjoinresult, ((Globals)(state[0])));
                }
                break;
                case 7: {
                    // Scan resume for closureid 2; state layout as for label 10.
                    value = EvaluateSegmentsPlainInFrame((((Compound)(state[0]))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                }
                break;
                case 6: {
                    // S2 binder for closureid 2; state layout as for label 9.
                    value = BindPlainFrame(((Compound)(state[0])), ((Frame)((Atom)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                case 5: {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Atom)(arg.getHead())));
                    // Per-frame pipeline for closureid 1; same steps as label 11.
                    value = ApplyFilteredJoinPipeline(InternalFunction.addjoinresult, ((Globals)(state[0])));
                }
                break;
                case 4: {
                    // Scan resume for closureid 1; state layout as for label 10.
                    value = EvaluateFilteredInFrame((((Compound)(state[0]))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                }
                break;
                case 3: {
                    // S2 binder for closureid 1; state layout as for label 9.
                    value = BindFilteredFrame(((Compound)(state[0])), ((Frame)((Atom)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
                case 2: {
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(Atom)(arg.getHead())));
                    // Per-frame pipeline for closureid 0; same steps as label 11.
                    value = ApplyOrderedJoinPipeline(InternalFunction.addjoinresult, ((Globals)(state[0])));
                }
                break;
                case 1: {
                    // Scan resume for closureid 0; state layout as for label 10.
                    value = EvaluateOrderedInFrame((((Compound)(state[0]))).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                }
                break;
                case 0: {
                    // S2 binder for closureid 0; state layout as for label 9.
                    value = BindOrderedFrame(((Compound)(state[0])), ((Frame)((Atom)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                }
                break;
            }
            return value;
        }
        public Flowable EvaluateSegments(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty PairFrame, with the scan position and the list start both at
            // the head of exp.
            Frame cframe = PairFrame.nil;
            return EvaluateSegmentsInFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks exp one element at a time, trying each as the match. S1 is one SegmentAtom from
        /// iseg to the current position, and its end is moved in place as the scan advances. At the
        /// first position that yields frames, the search returns them interleaved with a lazy
        /// promise (label 10) that continues from the next position. For args (a b M c), where only
        /// M matches, the frames bind S1 to (a b), S2 to (c), Func2 to M's head and S3 to M's tail.
        /// </summary>
        public Flowable EvaluateSegmentsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept so the resumed scan starts from the frame without this call's S1 binding.
            Frame cframe1 = cframe;
            Flowable result = null;
            // The segment object is shared with the frame binding, so setEnd below changes what S1
            // denotes in cframe.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((result = EvaluateEachExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns as soon as one position matches; later positions are reached only if
                    // the consumer forces the promise.
                    return result.interleave(new GenericPromise(this, 10, new Object[]{exp, iseg, cframe1, env, globals}));
                }
                exp = exp.cdr;
                // Extends S1 to include the element just rejected, before the next element is
                // tried.
                seg.setEnd(exp);
            }
            // Reached with exp nil, so this returns the empty stream, the no-match result apply()
            // tests for.
            return EvaluateEachExpression(exp, cframe, env, globals);
        }
        public Flowable EvaluateEachExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // For each frame produced for the candidate, label 9 binds S2 to the elements
                // after it (exp.cdr).
                return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindLeadingSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Returns the extended Frame directly as the result stream, one frame per matched
            // candidate.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression returning null rejects the candidate; a non-null result is cast
            // to Compound, so it must be one.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateHeadedExpression(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a compound whose head equals BitOrOperator, or is a typed expression wrapping
        /// it. It binds that head to Func2 and the remaining elements to S3. An empty compound or
        /// any other head yields the empty stream.
        /// </summary>
        public Flowable EvaluateHeadedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                bool hasPermission = exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp()) && (exp.car.getExpression().equalp(Symbols.BitOrOperator)));
                if (hasPermission)
                {
                    // The head itself, typed wrapper included, is what ApplyJoinPipeline later
                    // looks up and applies as Func2.
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S3 runs from the element after the head to the end of the candidate.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, 
                new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Runs in an environment extended with one match frame. Func2's value is applied to the S3
        /// elements and the result is wrapped as a one-element list. The ParenOperator value is
        /// applied to that list, and its result is consed onto the S2 elements. That list is
        /// appended after S1, and the CastOperator value is applied to the whole. The null exp
        /// arguments mean no call-site expression is passed.
        /// </summary>
        public Flowable ApplyJoinPipeline(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(
                env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2)
                .apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals)
                .crossCons(Compound.nil), null, globals)
                .crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 2; identical search to EvaluateSegments, but its continuations use
        /// labels 7 and 6.
        /// </summary>
        public Flowable EvaluateSegmentsPlain(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return EvaluateSegmentsPlainInFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as EvaluateSegmentsInFrame; the resume promise uses label 7 so call() comes
        /// back to this method.
        /// </summary>
        public Flowable EvaluateSegmentsPlainInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe1 = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((result = EvaluateEachPlain(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 7, new Object[]{exp, iseg, cframe1, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return EvaluateEachPlain(exp, cframe, env, globals);
        }
        public Flowable EvaluateEachPlain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 6 binds S2 to the elements after this candidate.
                return EvaluatePlainOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindPlainFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPlainTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindPlainTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 as a segment from exp to the end of the list and returns the frame itself.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable EvaluatePlainOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeCheckExpression rejects the candidate; otherwise it is treated as a
            // Compound.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluatePlainHeadedExpression(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same head test as EvaluateHeadedExpression: only a BitOrOperator head, bare or typed, is
        /// accepted and bound to Func2.
        /// </summary>
        public Flowable EvaluatePlainHeadedExpression(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                bool hasPermission = exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp()) && (exp.car.getExpression().equalp(Symbols.BitOrOperator)));
                if (hasPermission)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindPlainTailSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindPlainTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S3 holds the candidate's elements after its head.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, 
                new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ApplyPlainJoinPipeline(Environment env, Globals globals)
        {
            // Same nesting as ApplyJoinPipeline, but the outermost call is to the value bound to
            // PreDecrementOperator.
            return env.lookupVariable(
                Symbols.PreDecrementOperator).apply(
                    env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator).apply(
                            env.lookupVariable(Symbols.Func2).apply(
                                env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals
                            ).crossCons(Compound.nil), null, globals
                        ).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))
                    ), null, globals);
        }
        /// <summary>
        /// Entry for closureid 1; its continuations use labels 4 and 3.
        /// </summary>
        public Flowable EvaluateSegmentsFiltered(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return EvaluateFilteredInFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as EvaluateSegmentsInFrame with S1 extended in place; the resume promise uses
        /// label 4.
        /// </summary>
        public Flowable EvaluateFilteredInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe1 = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((result = EvaluateEachFiltered(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 4, new Object[]{exp, iseg, cframe1, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return EvaluateEachFiltered(exp, cframe, env, globals);
        }
        public Flowable EvaluateEachFiltered(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 3 binds S2 to the elements after this candidate.
                return EvaluateFilteredOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindFilteredFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFilteredSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindFilteredSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 from exp to the end of the list and returns the frame as a stream.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable EvaluateFilteredOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeCheckExpression rejects the candidate; otherwise it is treated as a
            // Compound.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateFilteredHead(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a bare or typed BitOrOperator head, bound to Func2; any other compound
        /// yields the empty stream.
        /// </summary>
        public Flowable EvaluateFilteredHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                bool hasPermission = exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp()) && (exp.car.getExpression().equalp(Symbols.BitOrOperator)));
                if (hasPermission)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindFilteredTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindFilteredTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S3 holds the candidate's elements after its head.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, 
                new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ApplyFilteredJoinPipeline(Environment env, Globals globals)
        {
            // Same nesting as ApplyJoinPipeline, but the outermost call is to the value bound to
            // PreIncrementOperator.
            return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(
                env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2)
                .apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals)
                .crossCons(Compound.nil), null, globals)
                .crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Entry for closureid 0; its continuations use labels 1 and 0.
        /// </summary>
        public Flowable EvaluateSegmentsOrdered(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return EvaluateOrderedInFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as EvaluateSegmentsInFrame with S1 extended in place; the resume promise uses
        /// label 1.
        /// </summary>
        public Flowable EvaluateOrderedInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe1 = cframe;
            Flowable result = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, seg));
            while (exp != Compound.nil)
            {
                if ((result = EvaluateEachOrdered(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, cframe1, env, globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            return EvaluateEachOrdered(exp, cframe, env, globals);
        }
        public Flowable EvaluateEachOrdered(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Label 0 binds S2 to the elements after this candidate.
                return EvaluateOrderedOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindOrderedFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindOrderedSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindOrderedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 from exp to the end of the list and returns the frame as a stream.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable EvaluateOrderedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null from wfeCheckExpression rejects the candidate; otherwise it is treated as a
            // Compound.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateOrderedHead(((Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a bare or typed BitOrOperator head, bound to Func2; any other compound
        /// yields the empty stream.
        /// </summary>
        public Flowable EvaluateOrderedHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                bool hasPermission = exp.car.equalp(Symbols.BitOrOperator) || ((exp.car.typedExpressionp()) && (exp.car.getExpression().equalp(Symbols.BitOrOperator)));
                if (hasPermission)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindOrderedTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindOrderedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S3 holds the candidate's elements after its head.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, 
                new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ApplyOrderedJoinPipeline(Environment env, Globals globals)
        {
            // Same nesting as ApplyJoinPipeline, but the outermost call is to the value bound to
            // NotOperator.
            return env.lookupVariable(
                Symbols.NotOperator).apply(
                    env.lookupVariable(Symbols.S1).crossAppend(
                        env.lookupVariable(Symbols.ParenOperator).apply(
                            env.lookupVariable(Symbols.Func2).apply(
                                env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals
                            ).crossCons(Compound.nil), null, globals
                        ).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))
                    ), null, globals);
        }
    }
}
