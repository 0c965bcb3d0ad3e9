/*
 * Rewrites an argument list by finding an element that is a compound headed by the BitXorOperator
 * or XorOperator symbol, then rebuilding the list around that element and passing it to an
 * operator looked up in the environment. The closureid given at construction picks one of four
 * parallel pipelines: Conjunction, Disjunction, Rule or Query. They differ only in their
 * continuation labels and in the operator symbol their Finish method applies. Each pipeline runs
 * Start, Iterate, Each, Expression, ExpressionCompound, Chain and Interleave, and the methods
 * produce streams of frames. Continuations are GenericPromise or GenericInternalFunction objects
 * that carry a label and a state array, and call routes each label to the next step. A successful
 * frame binds S1 to the elements before the match, Func2 to the matched head, S3 to the head's
 * remaining elements and S2 to the elements after the match; apply adjoins that frame to the
 * environment and Finish builds the result from those four bindings.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// A serializable ClosureAtom whose environment is passed to the base constructor and read
    /// through the inherited env field; closureid selects which pipeline apply runs.
    /// </summary>
    [System.Serializable]
    public class QueryClosure7 : ClosureAtom
    {
        /// <summary>
        /// Starts the scan from an empty frame, passing the list as both exp and iseg so that the
        /// prefix segment begins at the list's first element.
        /// </summary>
        public Flowable ConjunctionStart(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            return ConjunctionIterate(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Walks the list one position at a time until some element matches, then returns that
        /// element's frames merged with a promise that resumes the walk just after it, so every
        /// matching position is eventually offered. Example: for (A E B) where only E matches, the
        /// first pass fails at A, the prefix is extended to cover A, and E then yields a frame with
        /// S1 covering A.
        /// </summary>
        public Flowable ConjunctionIterate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Kept without the S1 binding so that the resumed walk (label 22) builds its own fresh
            // segment instead of extending this one.
            Frame original = cframe;
            // The segment runs from iseg up to the current position; with iseg equal to exp it
            // starts out empty.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The binding refers to the segment object itself, so the setEnd call below widens the
            // prefix without adding a new binding.
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while (exp != Compound.nil)
            {
                Flowable matches = ConjunctionEach(exp, cframe, env, globals);
                // Reference comparison with the shared empty-stream instance; the first position
                // yielding anything ends the loop and label 22 later restarts the search at
                // exp.cdr.
                if (matches != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 22, new object[] { exp, iseg, original, env, globals }));
                // No match here, so this element becomes part of the prefix: moving the end to
                // exp.cdr makes S1 include it.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Here exp is nil, so Each returns the empty stream and the caller sees that no
            // position matched.
            return ConjunctionEach(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the current position; every frame it yields continues at label
        /// 21, which binds S2 to the elements after that position. An empty list yields nothing.
        /// </summary>
        public Flowable ConjunctionEach(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return ConjunctionExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds S2 to the tail passed in, which is the cdr of the matched element's cell, running
        /// to the end of the list.
        /// </summary>
        public Flowable ConjunctionBindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConjunctionBindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable ConjunctionBindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // A SegmentAtom ending at Compound.nil covers everything from exp to the end of the
            // list; an empty tail gives an empty segment.
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Elements rejected by wfeCheckExpression, which returns null for them, never match; any
        /// other result is treated as a Compound.
        /// </summary>
        public Flowable ConjunctionExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
                return ConjunctionExpressionCompound((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// An empty compound never matches; otherwise its head is tested by Chain, and each
        /// resulting frame continues at label 20 to bind S3 to the elements after the head.
        /// </summary>
        public Flowable ConjunctionExpressionCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return ConjunctionChain(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds S3 to the matched compound's elements after its head, for example (X Y) when the
        /// compound is (H X Y).
        /// </summary>
        public Flowable ConjunctionBindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ConjunctionBindRestFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable ConjunctionBindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Each frame in which the head matched continues at label 19, which records the head
        /// itself under Func2.
        /// </summary>
        public Flowable ConjunctionChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ConjunctionInterleave(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Stores the head as it appeared, so a typed expression wrapping the operator is kept
        /// wrapped rather than reduced to the bare symbol.
        /// </summary>
        public Flowable ConjunctionBindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        
        /// <summary>
        /// Tries the BitXorOperator test right away and defers the XorOperator test behind a label
        /// 18 promise, merging both results with interleave.
        /// </summary>
        public Flowable ConjunctionInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return ConjunctionMatchClose(exp, cframe, env, globals).interleave(new GenericPromise(this, 18, new object[] { exp, cframe, env, globals }));
        }
        
        /// <summary>
        /// Succeeds when the head equals XorOperator directly or is a typed expression whose inner
        /// expression equals it; success returns the unchanged frame as a single result.
        /// </summary>
        public Flowable ConjunctionMatchOpen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same test as ConjunctionMatchOpen but for BitXorOperator.
        /// </summary>
        public Flowable ConjunctionMatchClose(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Reads the four bindings from the adjoined environment and builds the list S1, then P,
        /// then S2, where P is the value of ParenOperator applied to a one-element list holding
        /// Func2's value applied to S3's elements. Example: with S1 = (A), Func2 = H, S3 = (X Y)
        /// and S2 = (B), ShiftLeftOperator's value receives (A P B), with P built from H applied to
        /// (X Y).
        /// </summary>
        public Flowable ConjunctionFinish(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ShiftLeftOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil),
                        null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                null, globals);
        }
        
        /// <summary>
        /// Same search as ConjunctionStart; its continuations use labels 12 to 16 and its frames
        /// end in DisjunctionFinish.
        /// </summary>
        public Flowable DisjunctionStart(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            return DisjunctionIterate(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Same walk as ConjunctionIterate, resuming through label 16 after a matching position.
        /// </summary>
        public Flowable DisjunctionIterate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame original = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while (exp != Compound.nil)
            {
                Flowable matches = DisjunctionEach(exp, cframe, env, globals);
                if (matches != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 16, new object[] { exp, iseg, original, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return DisjunctionEach(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Each frame from the element at this position continues at label 15 to bind S2.
        /// </summary>
        public Flowable DisjunctionEach(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return DisjunctionExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable DisjunctionBindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return DisjunctionBindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S2 covers from exp to the end of the list.
        /// </summary>
        public Flowable DisjunctionBindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Elements rejected by wfeCheckExpression yield no frames.
        /// </summary>
        public Flowable DisjunctionExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
                return DisjunctionExpressionCompound((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The head goes to DisjunctionChain; label 14 binds S3 to the remaining elements.
        /// </summary>
        public Flowable DisjunctionExpressionCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return DisjunctionChain(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable DisjunctionBindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return DisjunctionBindRestFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable DisjunctionBindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Label 13 records the matched head under Func2.
        /// </summary>
        public Flowable DisjunctionChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return DisjunctionInterleave(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
        }
        
        public Flowable DisjunctionBindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        
        /// <summary>
        /// BitXorOperator is tested first; label 12 defers the XorOperator test.
        /// </summary>
        public Flowable DisjunctionInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return DisjunctionMatchClose(exp, cframe, env, globals).interleave(new GenericPromise(this, 12, new object[] { exp, cframe, env, globals }));
        }
        
        public Flowable DisjunctionMatchOpen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable DisjunctionMatchClose(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the same list as ConjunctionFinish but hands it to the value bound to
        /// TypeOfIsOperator.
        /// </summary>
        public Flowable DisjunctionFinish(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.TypeOfIsOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil),
                        null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                null, globals);
        }
        
        /// <summary>
        /// Rule pipeline, used when closureid is 1; its continuations use labels 6 to 10 and its
        /// frames end in RuleFinish.
        /// </summary>
        public Flowable RuleStart(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            return RuleIterate(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Same walk as ConjunctionIterate, resuming through label 10.
        /// </summary>
        public Flowable RuleIterate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame original = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while (exp != Compound.nil)
            {
                Flowable matches = RuleEach(exp, cframe, env, globals);
                if (matches != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, original, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return RuleEach(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 9 binds S2 to the elements after the matched position.
        /// </summary>
        public Flowable RuleEach(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return RuleExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable RuleBindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return RuleBindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable RuleBindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Elements rejected by wfeCheckExpression yield no frames.
        /// </summary>
        public Flowable RuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
                return RuleExpressionCompound((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 8 binds S3 to the compound's elements after its head.
        /// </summary>
        public Flowable RuleExpressionCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return RuleChain(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable RuleBindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return RuleBindRestFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable RuleBindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Label 7 records the head under Func2.
        /// </summary>
        public Flowable RuleChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return RuleInterleave(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
        }
        
        public Flowable RuleBindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        
        /// <summary>
        /// BitXorOperator is tested first; label 6 defers the XorOperator test.
        /// </summary>
        public Flowable RuleInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return RuleMatchClose(exp, cframe, env, globals).interleave(new GenericPromise(this, 6, new object[] { exp, cframe, env, globals }));
        }
        
        public Flowable RuleMatchOpen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable RuleMatchClose(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the same list as ConjunctionFinish and applies the value bound to IsOperator to
        /// it.
        /// </summary>
        public Flowable RuleFinish(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IsOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil),
                        null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                null, globals);
        }
        
        /// <summary>
        /// Query pipeline, used when closureid is 0; its continuations use labels 0 to 4 and its
        /// frames end in QueryFinish.
        /// </summary>
        public Flowable QueryStart(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            return QueryIterate(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Same walk as ConjunctionIterate, resuming through label 4.
        /// </summary>
        public Flowable QueryIterate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame original = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)segment));
            while (exp != Compound.nil)
            {
                Flowable matches = QueryEach(exp, cframe, env, globals);
                if (matches != KStream.theEmptyStream)
                    return matches.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, original, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return QueryEach(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 3 binds S2 to the elements after the matched position.
        /// </summary>
        public Flowable QueryEach(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return QueryExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable QueryBindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return QueryBindSegmentFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable QueryBindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Elements rejected by wfeCheckExpression yield no frames.
        /// </summary>
        public Flowable QueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
                return QueryExpressionCompound((Compound)exp, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 2 binds S3 to the compound's elements after its head.
        /// </summary>
        public Flowable QueryExpressionCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
                return QueryChain(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable QueryBindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return QueryBindRestFrame(exp, exp, cframe, env, globals);
        }
        
        public Flowable QueryBindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Label 1 records the head under Func2.
        /// </summary>
        public Flowable QueryChain(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return QueryInterleave(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }
        
        public Flowable QueryBindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp));
        }
        
        /// <summary>
        /// BitXorOperator is tested first; label 0 defers the XorOperator test.
        /// </summary>
        public Flowable QueryInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return QueryMatchClose(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[] { exp, cframe, env, globals }));
        }
        
        public Flowable QueryMatchOpen(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        public Flowable QueryMatchClose(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builds the same list as ConjunctionFinish and applies the value bound to
        /// GreaterOrEqualOperator to it.
        /// </summary>
        public Flowable QueryFinish(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.GreaterOrEqualOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(
                    env.lookupVariable(Symbols.ParenOperator).apply(
                        env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil),
                        null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))),
                null, globals);
        }
        
        /// <summary>
        /// Continuation entry point: labels come in blocks of six (Query 0 to 5, Rule 6 to 11,
        /// Disjunction 12 to 17, Conjunction 18 to 23), in the order MatchOpen, BindValue,
        /// BindRest, BindSegment, Iterate resume, Finish. Promise labels carry the frame inside
        /// state, while flatmap labels receive it as arg. A label outside 0 to 23 matches no case
        /// and returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch( label )
            {
                // Reached once per frame when apply asks for every match; the environment adjoined
                // with that frame is written to the static InternalFunction.addjoinresult before
                // ConjunctionFinish reads it.
                case 23:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ConjunctionFinish(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    
                // Resumes the scan after the position where the last match was found, using the
                // frame saved without S1 so that a fresh prefix segment is built.
                case 22:
                    result = ConjunctionIterate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    
                // Binds S2 for each frame from the element match; state[0] holds the elements
                // after that element.
                case 21:
                    result = ConjunctionBindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                // Binds S3 for each frame from the head match; state[0] holds the compound's
                // elements after its head.
                case 20:
                    result = ConjunctionBindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                // state[0] is the head that matched, which becomes Func2.
                case 19:
                    result = ConjunctionBindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                // The deferred half of ConjunctionInterleave: the XorOperator test on the same
                // head and frame.
                case 18:
                    result = ConjunctionMatchOpen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                    
                // Per-frame Finish for the Disjunction pipeline, built the same way as label 23.
                case 17:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = DisjunctionFinish(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    
                // Disjunction resume, built the same way as label 22.
                case 16:
                    result = DisjunctionIterate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    
                case 15:
                    result = DisjunctionBindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 14:
                    result = DisjunctionBindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 13:
                    result = DisjunctionBindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 12:
                    result = DisjunctionMatchOpen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                    
                // Per-frame Finish for the Rule pipeline.
                case 11:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = RuleFinish(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    
                // Rule resume, built the same way as label 22.
                case 10:
                    result = RuleIterate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    
                case 9:
                    result = RuleBindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 8:
                    result = RuleBindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 7:
                    result = RuleBindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 6:
                    result = RuleMatchOpen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                    
                // Per-frame Finish for the Query pipeline.
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = QueryFinish(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                    
                // Query resume, built the same way as label 22.
                case 4:
                    result = QueryIterate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                    
                case 3:
                    result = QueryBindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 2:
                    result = QueryBindRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 1:
                    result = QueryBindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                    
                case 0:
                    result = QueryMatchOpen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                    
            }
        
            return result;
        }
        /// <summary>
        /// Selects the pipeline in apply: 3 is Conjunction, 2 Disjunction, 1 Rule and 0 Query.
        /// </summary>
        public int closureid = 0;
    
        public QueryClosure7(int cid, Environment env, Globals globals)
        : 
    
            base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the chosen pipeline on args. When exp is the CallXOperator symbol, the result is a
        /// stream with one Finish result per matching frame; otherwise only the first frame is
        /// rewritten. When nothing matches, CallXOperator gives the empty stream, a SymbolAtom exp
        /// is returned as it is, and any other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable r0 = null;
            Flowable decomposed = null;
            // A closureid outside 0 to 3 matches no case, so decomposed and r0 stay null and null
            // is returned without reaching the no-match handling.
            switch (closureid)
            {
                case 3:
                    decomposed = ConjunctionStart(args, env, globals);
                    if (decomposed != KStream.theEmptyStream)
                    {
                        // Reference comparison with the CallXOperator symbol; any other exp uses
                        // only the head of the match stream, adjoined to the environment.
                        if (exp != Symbols.CallXOperator)
                            r0 = ConjunctionFinish(env.adjoin((Frame)decomposed.getHead()), globals);
                        else
                            r0 = decomposed.flatmap(new GenericInternalFunction(this, 23, new object[] {globals}));
                    }
                    break;
                case 2:
                    decomposed = DisjunctionStart(args, env, globals);
                    if (decomposed != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                            r0 = DisjunctionFinish(env.adjoin((Frame)decomposed.getHead()), globals);
                        else
                            r0 = decomposed.flatmap(new GenericInternalFunction(this, 17, new object[] {globals}));
                    }
                    break;
                case 1:
                    decomposed = RuleStart(args, env, globals);
                    if (decomposed != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                            r0 = RuleFinish(env.adjoin((Frame)decomposed.getHead()), globals);
                        else
                            r0 = decomposed.flatmap(new GenericInternalFunction(this, 11, new object[] {globals}));
                    }
                    break;
                case 0:
                    decomposed = QueryStart(args, env, globals);
                    if (decomposed != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                            r0 = QueryFinish(env.adjoin((Frame)decomposed.getHead()), globals);
                        else
                            r0 = decomposed.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
                    }
                    break;
            }
            
            // Only the shared empty-stream instance counts as no match here.
            if (decomposed == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                    r0 = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    r0 = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return r0;
            
        }
        
        /// <summary>
        /// The copy keeps closureid, so it runs the same pipeline against the supplied environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure7(closureid, env, null);
        }
    }
}
