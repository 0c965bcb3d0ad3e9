/*
 * Rewrites an argument list by searching it for an item that starts with the bar operator, then
 * rebuilding the list around that item. There are four nearly identical method families (Expand,
 * ExpandAll, Scan, Filter), and closureid picks which one apply runs. Each family walks the list
 * to split it into a prefix bound to S1, an accepted item whose head is bound to Func2 and whose
 * tail is bound to S3, and a remainder bound to S2. Matches come back as lazy streams of frames.
 * Later positions are reached through numbered continuations that call dispatches on. A Compose
 * method then adjoins a frame to the closure's environment and applies that family's operator
 * symbol to the rebuilt list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid. Its continuations re-enter through the call
    /// override, using label numbers 0 to 11, three per family.
    /// </summary>
    [Serializable]
    public class ComprehensionClosure : ClosureAtom {
        /// <summary>
        /// Starts the Expand search from an empty frame, with iseg equal to exp so that the S1
        /// prefix begins at the first argument.
        /// </summary>
        public Flowable Expand(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ExpandSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of exp in turn as the accepted item. Every element skipped so far
        /// stays in the S1 segment, which runs from iseg to the current position.
        /// </summary>
        public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            /* loop_until */
            Frame initialFrame = cframe;
            Flowable s = null;
            // The frame binds this same SegmentAtom object, so each setEnd below grows the prefix
            // the frame sees. Example with args (a b (| x) c): a fails and the prefix becomes a, b
            // fails and it becomes a b, then (| x) is tried with S1 = a b.
            SegmentAtom elist = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, elist));
            for ( ; exp != Compound.nil; exp = exp.cdr) {
                // The first position that gives a non-empty stream ends the loop. Its frames are
                // interleaved with promise label 10, which lazily resumes the search one element
                // further on, so later matches are also produced.
                if ((s = ExpandHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable result = s;
                    return result.interleave(new GenericPromise(this, 10, new object[] {  exp, iseg, initialFrame, env, globals }));
                }
                elist.setEnd(exp.cdr);
            }
            // Reached only when no position matched. Here exp is nil, so ExpandHead returns the
            // empty stream.
            return ExpandHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Evaluates the item at the head of exp. Each frame this produces is passed, through label
        /// 9, to ExpandRest along with the elements after the item, so S2 can be bound.
        /// </summary>
        public Flowable ExpandHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable heads = EvaluateItem(exp.car, cframe, env, globals);
                return heads.flatmap(new GenericInternalFunction(this, 9, new object[] {  exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds S2 to the segment from exp to the end of the list, which is everything after the
        /// accepted item. The value of the assignment, the extended frame, is the single result
        /// returned as the Flowable.
        /// </summary>
        public Flowable ExpandRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Only an item that wfeCheckExpression accepts (returns non-null) goes on. That result is
        /// cast to Compound, so the check has to hand back a compound for this path.
        /// </summary>
        public Flowable EvaluateItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a compound whose first element is BitOrOperator, either bare or as a typed
        /// expression wrapping it. An empty compound or any other head gives the empty stream,
        /// which makes the caller move to the next position.
        /// </summary>
        public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitOrOperator)) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                // Func2 is bound to the original car, so a typed wrapper is kept rather than
                // stripped.
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindMatchedTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S3 is bound to the elements after the operator, up to the end of the item.
        /// </summary>
        public Flowable BindMatchedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Applies the operator bound to SubtractOperator to a list built from S1, then a
        /// ParenOperator application over Func2 applied to S3, then S2. With the example above,
        /// that gives the operator over a b, a paren around the bar applied to x, and c.
        /// </summary>
        public Flowable ComposeMatches(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Same search as Expand, but with continuation labels 6 and 7, and composed by ComposeAll.
        /// </summary>
        public Flowable ExpandAll(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ExpandAllSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same prefix-growing loop as ExpandSegments. Its resumption promise uses label 7.
        /// </summary>
        public Flowable ExpandAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            /* loop_until */
            Frame initialFrame = cframe;
            Flowable s = null;
            SegmentAtom elist = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, elist));
            for ( ; exp != Compound.nil; exp = exp.cdr) {
                if ((s = ExpandAllHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable result = s;
                    // Label 7 restarts ExpandAllSegments after exp, using the frame captured
                    // before S1 was bound.
                    return result.interleave(new GenericPromise(this, 7, new object[] {  exp, iseg, initialFrame, env, globals }));
                }
                elist.setEnd(exp.cdr);
            }
            return ExpandAllHead(exp, cframe, env, globals);
        }
        public Flowable ExpandAllHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable heads = EvaluateAllItem(exp.car, cframe, env, globals);
                // Label 6 binds S2 to the remainder for every frame the item evaluation yields.
                return heads.flatmap(new GenericInternalFunction(this, 6, new object[] {  exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ExpandAllRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAllRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S2 covers everything after the accepted item.
        /// </summary>
        public Flowable BindAllRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Items that fail wfeCheckExpression contribute no frames.
        /// </summary>
        public Flowable EvaluateAllItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateAllCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same head test as EvaluateCompound: a bare or typed BitOrOperator is required, and
        /// anything else yields the empty stream.
        /// </summary>
        public Flowable EvaluateAllCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitOrOperator)) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindAllTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindAllTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S3 holds the item's elements after the operator.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same rebuilt list as ComposeMatches, applied to the operator bound to AddOperator.
        /// </summary>
        public Flowable ComposeAll(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Filter family entry. It uses labels 0 and 1 for the search and label 2 for composing.
        /// </summary>
        public Flowable Filter(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return FilterSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Prefix-growing loop. A match is interleaved with promise label 1, which resumes the scan
        /// past the matched position.
        /// </summary>
        public Flowable FilterSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            /* loop_until */
            Frame initialFrame = cframe;
            Flowable s = null;
            SegmentAtom elist = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, elist));
            for ( ; exp != Compound.nil; exp = exp.cdr) {
                // A head that yields nothing leaves the loop running, and setEnd then adds that
                // element to the prefix.
                if ((s = FilterHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable result = s;
                    return result.interleave(new GenericPromise(this, 1, new object[] {  exp, iseg, initialFrame, env, globals }));
                }
                elist.setEnd(exp.cdr);
            }
            return FilterHead(exp, cframe, env, globals);
        }
        public Flowable FilterHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable heads = EvaluateFilterItem(exp.car, cframe, env, globals);
                // Label 0 routes each produced frame to FilterRest to bind S2.
                return heads.flatmap(new GenericInternalFunction(this, 0, new object[] {  exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Scan family counterpart of FilterRest. Label 3 calls it with the elements after the
        /// matched item.
        /// </summary>
        public Flowable ScanRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindScanRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindScanRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Scan items go through the same wfeCheckExpression filter and the same Compound cast.
        /// </summary>
        public Flowable EvaluateScanItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateScanCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Bare or typed BitOrOperator head required. Func2 keeps the car as written.
        /// </summary>
        public Flowable EvaluateScanCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitOrOperator)) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindScanTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindScanTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S3 is the rest of the matched item after its operator.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rebuilds the list as in ComposeMatches and applies the operator bound to ConcatOperator.
        /// </summary>
        public Flowable ComposeScan(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Scan family entry. It uses labels 3 and 4 for the search and label 5 for composing.
        /// </summary>
        public Flowable Scan(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return ScanSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same search loop. Promise label 4 resumes it from the element after a match.
        /// </summary>
        public Flowable ScanSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            /* loop_until */
            Frame initialFrame = cframe;
            Flowable s = null;
            SegmentAtom elist = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, elist));
            for ( ; exp != Compound.nil; exp = exp.cdr) {
                if ((s = ScanHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable result = s;
                    return result.interleave(new GenericPromise(this, 4, new object[] {  exp, iseg, initialFrame, env, globals }));
                }
                elist.setEnd(exp.cdr);
            }
            return ScanHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Label 3 sends each frame from EvaluateScanItem on to ScanRest with the remaining
        /// elements.
        /// </summary>
        public Flowable ScanHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                Flowable heads = EvaluateScanItem(exp.car, cframe, env, globals);
                return heads.flatmap(new GenericInternalFunction(this, 3, new object[] {  exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable FilterRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindFilterRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindFilterRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S2 runs from the element after the matched one to the end of the list.
            return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable EvaluateFilterItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return EvaluateFilterCompound((Compound)exp, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Head test is identical to the other families. An empty item or a different head gives
        /// the empty stream.
        /// </summary>
        public Flowable EvaluateFilterCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                if (!(exp.car.equalp(Symbols.BitOrOperator)) && !(exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindFilterTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindFilterTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // S3 is the tail of the matched item.
            return cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rebuilds the list as in ComposeMatches and applies the operator bound to
        /// ShiftRightOperator.
        /// </summary>
        public Flowable ComposeFilter(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Resumes a continuation by label. Labels 2, 5, 8 and 11 compose, with state {globals}.
        /// Labels 1, 4, 7 and 10 resume a search, with state {matched position, iseg, initial
        /// frame, env, globals}. Labels 0, 3, 6 and 9 bind the rest, with state {remaining
        /// elements, env, globals} and arg holding the frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retstream = null;
            switch (label) {
                case 11:
                    // The head of arg is taken as a frame and adjoined to the closure's own env.
                    // The result goes through the static InternalFunction.addjoinresult, which is
                    // overwritten on every compose label, before the Compose method looks up its
                    // variables in it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retstream = ComposeMatches(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 10:
                    // Restarts from the cdr of the position that matched, so that element is not
                    // tried again. The new S1 segment then includes it.
                    retstream = ExpandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 9:
                    // Here arg is a frame produced by evaluating the item, and state[0] holds the
                    // elements after that item.
                    retstream = ExpandRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retstream = ComposeAll(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 7:
                    retstream = ExpandAllSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 6:
                    retstream = ExpandAllRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retstream = ComposeScan(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    retstream = ScanSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    retstream = ScanRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retstream = ComposeFilter(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    retstream = FilterSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    retstream = FilterRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

            }

            // A label outside 0 to 11 leaves retstream null.
            return retstream;
        }
        /// <summary>
        /// Selects the family in apply: 3 is Expand, 2 is ExpandAll, 1 is Scan, 0 is Filter.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class. The globals argument is not stored.
        /// </summary>
        public ComprehensionClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Searches args with the family chosen by closureid. What exp is decides both how many
        /// results come back and what happens when nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retstream = null;
            Flowable stream = null;
            switch (closureid) {
                case 3:
                    stream = Expand(args, env, globals);
                    if (stream != KStream.theEmptyStream) {
                        // For any exp other than CallXOperator, only the first frame is composed,
                        // and the remaining matches are never forced.
                        if (exp != Symbols.CallXOperator) {
                            retstream = ComposeMatches(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else {
                            // With CallXOperator, every frame is composed lazily through label 11,
                            // giving a stream of all the rewritten results.
                            Flowable frames = stream;
                            retstream = frames.flatmap(new GenericInternalFunction(this, 11, new object[] {  globals }));
                        }
                    }
                    break;
                case 2:
                    stream = ExpandAll(args, env, globals);
                    if (stream != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            retstream = ComposeAll(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else {
                            Flowable frames = stream;
                            retstream = frames.flatmap(new GenericInternalFunction(this, 8, new object[] {  globals }));
                        }
                    }
                    break;
                case 1:
                    stream = Scan(args, env, globals);
                    if (stream != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            retstream = ComposeScan(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else {
                            Flowable frames = stream;
                            retstream = frames.flatmap(new GenericInternalFunction(this, 5, new object[] {  globals }));
                        }
                    }
                    break;
                case 0:
                    stream = Filter(args, env, globals);
                    if (stream != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperator) {
                            retstream = ComposeFilter(env.adjoin((Frame)stream.getHead()), globals);
                        }
                        else {
                            Flowable frames = stream;
                            retstream = frames.flatmap(new GenericInternalFunction(this, 2, new object[] {  globals }));
                        }
                    }
                    break;

            }

            // When nothing matched, CallXOperator gets the empty stream, and a symbol exp is
            // returned unchanged as the result. Any other exp raises OutOfTheLanguageException.
            if (stream == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) {
                    retstream = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom) {
                    retstream = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return retstream;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the given environment, and passes null for
        /// globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ComprehensionClosure(closureid, env, null);
        }
    }
}
