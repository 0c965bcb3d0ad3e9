/*
 * Rewrites an argument list by finding one element that is a compound form headed by a chosen
 * operator. It then passes prefix, rewritten element and suffix to another operator's binding.
 * Matching runs as a chain of lazy streams of frames. EvaluateSegmentsFromEnv* scans every split
 * of the list, EvaluateRemainingForms* checks the element at the split, and Bind* methods add S1
 * (prefix), S2 (suffix), S3 (the element's arguments) and Func2 (its head) to the frame. The
 * closureid chooses one of four parallel method sets, and apply runs matching and then
 * ApplyLookupFlow* on the environment extended by a matched frame. call resumes deferred steps by
 * integer label, so labels must stay in step with the numbers passed to GenericPromise and
 * GenericInternalFunction.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// A closure whose behaviour is fixed by closureid. Values 3, 2, 1 and 0 select the unsuffixed,
    /// B, C and D method sets. Those sets differ only in which head operators they accept, which
    /// label numbers they use and which operator their ApplyLookupFlow variant calls.
    /// </summary>
    [Serializable]
    public class InterleavedClosure : ClosureAtom
    {
        /// <summary>
        /// Starts a match from an empty frame. Passing exp as both the list and the segment start
        /// makes the first prefix S1 empty.
        /// </summary>
        public Flowable EvaluateSegmentsFromEnv(Compound exp, Environment env, Globals globals)
        {
            Frame iframe = PairFrame.nil;
            return EvaluateSegmentsInFrame(exp, exp, iframe, env, globals);
        }
        /// <summary>
        /// Searches split points from exp onward, with S1 covering iseg up to exp. Example with
        /// list (a b c), where only b matches: a fails, exp moves to (b c) and S1 becomes (a). Then
        /// b succeeds with S1=(a) and S2=(c), and the promise later resumes at (c) with S1=(a b).
        /// </summary>
        public Flowable EvaluateSegmentsInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Holds the frame from before S1 is bound, so a resumed search can bind a new S1
            // rather than stack a second binding on this one.
            Frame iframe = cframe;
            Flowable joinresult = null;
            // The prefix segment runs from iseg to exp. It is widened in place by setEnd below,
            // which is why a fresh atom is built on each resumed call.
            SegmentAtom iatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, iatom));
            while (exp != Compound.nil)
            {
                // The first split that yields a match is returned at once. Later splits are
                // deferred into a label 23 promise, so they are only searched when the interleaved
                // stream is pulled past this match.
                if ((joinresult = EvaluateRemainingForms(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return joinresult.interleave(new GenericPromise(this, 23, exp, iseg, iframe, env, globals));

                // Moving exp one cell right and extending the prefix end together keeps S1 equal
                // to every element before the candidate.
                exp = exp.cdr;
                iatom.setEnd(exp);
            }
            // At this point exp is nil, so this returns the empty stream. It is reached only when
            // no position in the list matched.
            return EvaluateRemainingForms(exp, cframe, env, globals);
        }
        /// <summary>
        /// The candidate is exp.car. On each frame it yields, label 22 binds S2 to exp.cdr, the
        /// elements after the candidate. An empty list gives the empty stream.
        /// </summary>
        public Flowable EvaluateRemainingForms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFormChecked(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes exp as the unused iseg argument, which keeps BindTailSegment's signature in line
        /// with the segment-search methods.
        /// </summary>
        public Flowable BindEmptySegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The frame gets S2 as the segment from exp to the end of the list, and the extended frame
        /// is returned directly as the result stream.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// wfeCheckExpression decides whether the candidate is examined at all. A null result
        /// yields no match. A non-null result is cast to Compound, so a non-compound value there
        /// would throw InvalidCastException.
        /// </summary>
        public Flowable EvaluateFormChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateFormsFlatmapped((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// The compound's head must pass the operator test. Label 21 then binds S3 to the
        /// compound's remaining elements, its arguments. An empty compound gives the empty stream.
        /// </summary>
        public Flowable EvaluateFormsFlatmapped(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFirstForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards with exp as the unused iseg argument.
        /// </summary>
        public Flowable BindSegmentOuter(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 is the segment from exp to the end, the arguments that follow the matched head.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Tests the head. Label 20 then binds Func2 to the head expression itself, so a
        /// typed-expression head is bound whole, wrapper included.
        /// </summary>
        public Flowable EvaluateFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expfp = null;
            expfp = InterleaveValue(exp, cframe, env, globals);
            return
                expfp.flatmap(new GenericInternalFunction(this, 20, exp, env, globals));
        }
        /// <summary>
        /// Stores the matched head so ApplyLookupFlow can look it up as Func2.
        /// </summary>
        public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Tries ConcatOperator first. Label 19 then tries AddOperator and defers SubtractOperator
        /// to label 18. The interleaved stream carries a copy of the frame for each operator the
        /// head equals.
        /// </summary>
        public Flowable InterleaveValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame is saved for the promise because the deferred alternatives must test
            // against the same frame as the first test.
            Frame iframe = cframe;
            Flowable joinresult = null;
            joinresult = RequireKeywordC(exp, cframe, env, globals);
            return
                joinresult.interleave(new GenericPromise(this, 19, exp, iframe, env, globals))
;
        }
        /// <summary>
        /// Accepts the symbol itself or a typed expression whose inner expression is that symbol
        /// (&amp;&amp; binds tighter than ||). On success the frame is returned unchanged as a
        /// one-frame stream.
        /// </summary>
        public Flowable RequireKeywordA(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.SubtractOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.SubtractOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Same test as RequireKeywordA, for AddOperator. It is reached through label 19.
        /// </summary>
        public Flowable RequireKeywordB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.AddOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.AddOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Same test for ConcatOperator. It is the first alternative tried by InterleaveValue.
        /// </summary>
        public Flowable RequireKeywordC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ConcatOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ConcatOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Builds the rewrite from the bound variables. Func2 is applied to S3, and that result
        /// goes through ParenOperator. The S1 segment, the parenthesised result and the S2 segment
        /// are joined with crossAppend/crossCons, and the joined list is passed to
        /// MultiplyOperator's binding. Every apply passes null as its second argument, so none of
        /// them takes the CallXOperator path.
        /// </summary>
        public Flowable ApplyLookupFlow(Environment env, Globals globals)
        {
            return
                env.lookupVariable(Symbols.MultiplyOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals)
;
        }
        /// <summary>
        /// Entry point of the closureid 2 set. It mirrors EvaluateSegmentsFromEnv but accepts heads
        /// ShiftLeftOperator or ShiftRightOperator and uses labels 12 to 17.
        /// </summary>
        public Flowable EvaluateSegmentsFromEnvB(Compound exp, Environment env, Globals globals)
        {
            Frame iframe = PairFrame.nil;
            return EvaluateSegmentsInFrameB(exp, exp, iframe, env, globals);
        }
        /// <summary>
        /// Same split search as EvaluateSegmentsInFrame. Deferred splits resume through label 16.
        /// </summary>
        public Flowable EvaluateSegmentsInFrameB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable joinresult = null;
            SegmentAtom iatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, iatom));
            while (exp != Compound.nil)
            {
                // Returns at the first matching split and defers the rest to label 16.
                if ((joinresult = EvaluateRemainingFormsB(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return joinresult.interleave(new GenericPromise(this, 16, exp, iseg, iframe, env, globals));

                exp = exp.cdr;
                iatom.setEnd(exp);
            }
            return EvaluateRemainingFormsB(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the candidate and binds S2 through label 15.
        /// </summary>
        public Flowable EvaluateRemainingFormsB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFormCheckedB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards to BindTailSegmentB with exp as the unused segment start.
        /// </summary>
        public Flowable BindEmptySegmentB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentB(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 becomes the remaining list after the matched element.
        /// </summary>
        public Flowable BindTailSegmentB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same wfeCheckExpression filter and Compound cast as EvaluateFormChecked.
        /// </summary>
        public Flowable EvaluateFormCheckedB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateFormsFlatmappedB((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tests the head and binds S3 through label 14.
        /// </summary>
        public Flowable EvaluateFormsFlatmappedB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFirstFormB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards to BindRestSegmentB.
        /// </summary>
        public Flowable BindSegmentOuterB(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegmentB(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 becomes the compound's arguments.
        /// </summary>
        public Flowable BindRestSegmentB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Binds Func2 through label 13 for each frame the head test yields.
        /// </summary>
        public Flowable EvaluateFirstFormB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expfp = null;
            expfp = InterleaveValueB(exp, cframe, env, globals);
            return
                expfp.flatmap(new GenericInternalFunction(this, 13, exp, env, globals));
        }
        /// <summary>
        /// Stores the matched head as Func2 for ApplyLookupFlowB.
        /// </summary>
        public Flowable BindSingleValueB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Tries ShiftLeftOperator, then ShiftRightOperator through label 12. No third alternative
        /// is chained here.
        /// </summary>
        public Flowable InterleaveValueB(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable joinresult = null;
            joinresult = RequireKeywordE(exp, cframe, env, globals);
            return
                joinresult.interleave(new GenericPromise(this, 12, exp, iframe, env, globals))
;
        }
        /// <summary>
        /// Reached only through label 12 as the second alternative of InterleaveValueB.
        /// </summary>
        public Flowable RequireKeywordD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// First alternative for the closureid 2 set. It uses the same symbol-or-typed-expression
        /// test as the other RequireKeyword methods.
        /// </summary>
        public Flowable RequireKeywordE(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Same rewrite as ApplyLookupFlow, except the joined list goes to PostDecrementOperator's
        /// binding.
        /// </summary>
        public Flowable ApplyLookupFlowB(Environment env, Globals globals)
        {
            return
                env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals)
;
        }
        /// <summary>
        /// Entry point of the closureid 1 set. It matches the same two head operators as the B set,
        /// uses labels 6 to 11, and rewrites through PostIncrementOperator.
        /// </summary>
        public Flowable EvaluateSegmentsFromEnvC(Compound exp, Environment env, Globals globals)
        {
            Frame iframe = PairFrame.nil;
            return EvaluateSegmentsInFrameC(exp, exp, iframe, env, globals);
        }
        /// <summary>
        /// Split search identical in shape to the other variants. Deferred splits resume through
        /// label 10.
        /// </summary>
        public Flowable EvaluateSegmentsInFrameC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable joinresult = null;
            SegmentAtom iatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, iatom));
            while (exp != Compound.nil)
            {
                // Returns at the first matching split and defers the rest to label 10.
                if ((joinresult = EvaluateRemainingFormsC(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return joinresult.interleave(new GenericPromise(this, 10, exp, iseg, iframe, env, globals));

                exp = exp.cdr;
                iatom.setEnd(exp);
            }
            return EvaluateRemainingFormsC(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the candidate and binds S2 through label 9.
        /// </summary>
        public Flowable EvaluateRemainingFormsC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFormCheckedC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards with exp as the unused segment start.
        /// </summary>
        public Flowable BindEmptySegmentC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentC(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 becomes the elements after the matched one.
        /// </summary>
        public Flowable BindTailSegmentC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same wfeCheckExpression filter and Compound cast.
        /// </summary>
        public Flowable EvaluateFormCheckedC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateFormsFlatmappedC((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tests the head and binds S3 through label 8.
        /// </summary>
        public Flowable EvaluateFormsFlatmappedC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFirstFormC(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards to BindRestSegmentC.
        /// </summary>
        public Flowable BindSegmentOuterC(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegmentC(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 becomes the compound's arguments.
        /// </summary>
        public Flowable BindRestSegmentC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Binds Func2 through label 7.
        /// </summary>
        public Flowable EvaluateFirstFormC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expfp = null;
            expfp = InterleaveValueC(exp, cframe, env, globals);
            return
                expfp.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
        }
        /// <summary>
        /// Stores the matched head for ApplyLookupFlowC.
        /// </summary>
        public Flowable BindSingleValueC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Tries ShiftLeftOperator, then ShiftRightOperator through label 6.
        /// </summary>
        public Flowable InterleaveValueC(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable joinresult = null;
            joinresult = RequireKeywordG(exp, cframe, env, globals);
            return
                joinresult.interleave(new GenericPromise(this, 6, exp, iframe, env, globals))
;
        }
        /// <summary>
        /// Reached only through label 6.
        /// </summary>
        public Flowable RequireKeywordF(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// First head test of the C set.
        /// </summary>
        public Flowable RequireKeywordG(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Same rewrite shape, with the joined list passed to PostIncrementOperator's binding.
        /// </summary>
        public Flowable ApplyLookupFlowC(Environment env, Globals globals)
        {
            return
                env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals)
;
        }
        /// <summary>
        /// Entry point of the closureid 0 set. It matches ShiftLeftOperator or ShiftRightOperator
        /// heads, uses labels 0 to 5, and rewrites through DotOperator.
        /// </summary>
        public Flowable EvaluateSegmentsFromEnvD(Compound exp, Environment env, Globals globals)
        {
            Frame iframe = PairFrame.nil;
            return EvaluateSegmentsInFrameD(exp, exp, iframe, env, globals);
        }
        /// <summary>
        /// Split search for the D set. Deferred splits resume through label 4.
        /// </summary>
        public Flowable EvaluateSegmentsInFrameD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable joinresult = null;
            SegmentAtom iatom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, iatom));
            while (exp != Compound.nil)
            {
                // Returns at the first matching split and defers the rest to label 4.
                if ((joinresult = EvaluateRemainingFormsD(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return joinresult.interleave(new GenericPromise(this, 4, exp, iseg, iframe, env, globals));

                exp = exp.cdr;
                iatom.setEnd(exp);
            }
            return EvaluateRemainingFormsD(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the candidate and binds S2 through label 3.
        /// </summary>
        public Flowable EvaluateRemainingFormsD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFormCheckedD(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards with exp as the unused segment start.
        /// </summary>
        public Flowable BindEmptySegmentD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegmentD(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 becomes the elements after the matched one.
        /// </summary>
        public Flowable BindTailSegmentD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same wfeCheckExpression filter and Compound cast.
        /// </summary>
        public Flowable EvaluateFormCheckedD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateFormsFlatmappedD((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tests the head and binds S3 through label 2.
        /// </summary>
        public Flowable EvaluateFormsFlatmappedD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return EvaluateFirstFormD(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Forwards to BindRestSegmentD.
        /// </summary>
        public Flowable BindSegmentOuterD(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRestSegmentD(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 becomes the compound's arguments.
        /// </summary>
        public Flowable BindRestSegmentD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return
                cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Binds Func2 through label 1.
        /// </summary>
        public Flowable EvaluateFirstFormD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable expfp = null;
            expfp = InterleaveValueD(exp, cframe, env, globals);
            return
                expfp.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
        }
        /// <summary>
        /// Stores the matched head for ApplyLookupFlowD.
        /// </summary>
        public Flowable BindSingleValueD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Tries ShiftLeftOperator, then ShiftRightOperator through label 0.
        /// </summary>
        public Flowable InterleaveValueD(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame iframe = cframe;
            Flowable joinresult = null;
            joinresult = RequireKeywordI(exp, cframe, env, globals);
            return
                joinresult.interleave(new GenericPromise(this, 0, exp, iframe, env, globals))
;
        }
        /// <summary>
        /// Reached only through label 0.
        /// </summary>
        public Flowable RequireKeywordH(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// First head test of the D set.
        /// </summary>
        public Flowable RequireKeywordI(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator)))
                return KStream.theEmptyStream;
            else
                return cframe;
        }
        /// <summary>
        /// Same rewrite shape, with the joined list passed to DotOperator's binding.
        /// </summary>
        public Flowable ApplyLookupFlowD(Environment env, Globals globals)
        {
            return
                env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals)
;
        }
        /// <summary>
        /// Selects the method set in apply: 3, 2, 1 and 0 map to the unsuffixed, B, C and D
        /// methods.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not kept. Only the environment goes to the base closure.
        /// </summary>
        public InterleavedClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
        /// <summary>
        /// Resumes a deferred step by label. The state array holds the extra values given to the
        /// GenericPromise or GenericInternalFunction, in order. Promise labels read the frame from
        /// state, while function labels receive the current stream element as arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 24:
                // The shared static InternalFunction.addjoinresult is written and read straight
                // away. The environment is extended with the Frame taken from arg.getHead(), and
                // the rewrite is evaluated in it.
                InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                result = ApplyLookupFlow(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                // Resumes the split search one cell past the split that last matched. state[0] is
                // that split, and iseg and the pre-S1 frame come back unchanged.
                case 23:
                result = EvaluateSegmentsInFrame(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
                // arg is the frame produced by the candidate check. state[0] is the list after the
                // candidate, which becomes S2.
                case 22:
                result = BindEmptySegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                // state[0] is the matched compound's arguments, which become S3.
                case 21:
                result = BindSegmentOuter((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                // state[0] is the head expression, which becomes Func2.
                case 20:
                result = BindSingleValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 19:
                // Second step of the operator chain: test AddOperator, then defer SubtractOperator
                // to label 18 against the same frame.
                Flowable expfp = RequireKeywordB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);result = expfp.interleave(new GenericPromise(this, 18, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                break;
                // Last alternative of the unsuffixed chain.
                case 18:
                result = RequireKeywordA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
                // Labels 17 to 12 mirror 24 to 19 for the B set. Its chain has two operators, so
                // label 12 ends it directly.
                case 17:
                InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                result = ApplyLookupFlowB(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 16:
                result = EvaluateSegmentsInFrameB(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
                case 15:
                result = BindEmptySegmentB((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 14:
                result = BindSegmentOuterB((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 13:
                result = BindSingleValueB((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 12:
                result = RequireKeywordD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
                // Labels 11 to 6 mirror the same steps for the C set.
                case 11:
                InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                result = ApplyLookupFlowC(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 10:
                result = EvaluateSegmentsInFrameC(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
                case 9:
                result = BindEmptySegmentC((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 8:
                result = BindSegmentOuterC((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 7:
                result = BindSingleValueC((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 6:
                result = RequireKeywordF((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
                // Labels 5 to 0 mirror the same steps for the D set.
                case 5:
                InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                result = ApplyLookupFlowD(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                case 4:
                result = EvaluateSegmentsInFrameD(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
                case 3:
                result = BindEmptySegmentD((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 2:
                result = BindSegmentOuterD((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 1:
                result = BindSingleValueD((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
                case 0:
                result = RequireKeywordH((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            // An unlisted label leaves result null.
            return result;
        }
        /// <summary>
        /// Matches args against the variant's pattern. When exp is not CallXOperator, only the
        /// first matching frame is used, and the rewrite is applied once in env extended by it.
        /// When exp is CallXOperator, every matching frame is rewritten through a flatmap.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable checkArgs = null;
            // Any other closureid leaves checkArgs null. The empty-stream check below is then
            // false, so the method returns null.
            switch (closureid)
            {
                case 3:
                checkArgs = EvaluateSegmentsFromEnv(args, env, globals);
                if (checkArgs != KStream.theEmptyStream)
                {
                    // Uses getHead, so later matches are never produced or evaluated on this path.
                    if (exp != Symbols.CallXOperator)
                    {
                        result = ApplyLookupFlow(env.adjoin(((Frame)checkArgs.getHead())), globals);
                    }
                    else
                    {
                        // The label 24 step extends env with each frame and runs ApplyLookupFlow
                        // for it.
                        result = checkArgs.flatmap(new GenericInternalFunction(this, 24, globals));
                    }
                }
                break;
                case 2:
                checkArgs = EvaluateSegmentsFromEnvB(args, env, globals);
                if (checkArgs != KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator)
                    {
                        result = ApplyLookupFlowB(env.adjoin(((Frame)checkArgs.getHead())), globals);
                    }
                    else
                    {
                        result = checkArgs.flatmap(new GenericInternalFunction(this, 17, globals));
                    }
                }
                break;
                case 1:
                checkArgs = EvaluateSegmentsFromEnvC(args, env, globals);
                if (checkArgs != KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator)
                    {
                        result = ApplyLookupFlowC(env.adjoin(((Frame)checkArgs.getHead())), globals);
                    }
                    else
                    {
                        result = checkArgs.flatmap(new GenericInternalFunction(this, 11, globals));
                    }
                }
                break;
                case 0:
                checkArgs = EvaluateSegmentsFromEnvD(args, env, globals);
                if (checkArgs != KStream.theEmptyStream)
                {
                    if (exp != Symbols.CallXOperator)
                    {
                        result = ApplyLookupFlowD(env.adjoin(((Frame)checkArgs.getHead())), globals);
                    }
                    else
                    {
                        result = checkArgs.flatmap(new GenericInternalFunction(this, 5, globals));
                    }
                }
                break;
            }
            // No split of args matched the pattern.
            if (checkArgs == KStream.theEmptyStream)
            {
                // Outside the CallXOperator case, a failed match is reported as the empty stream.
                if (exp != Symbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                    if (exp is SymbolAtom)
                    {
                        // In the CallXOperator case a SymbolAtom exp is returned unchanged.
                        result = exp;
                    }
                    else
                    {
                        // Any other exp in the CallXOperator case raises OutOfTheLanguageException
                        // carrying exp.
                        throw new OutOfTheLanguageException(exp);
                    }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps closureid, so it runs the same method set in the new environment. Globals
        /// is passed as null because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new InterleavedClosure(this.closureid, env, null);
        }
    }
}
