/*
 * Rewrites an argument list by finding an element whose head is the BitAndOperator symbol, either
 * directly or as a typed expression, and rebuilding the list around it under an operator chosen by
 * closureid. apply runs one of four parallel scanners (Triples, Pairs, Groups, Segments). Each
 * scanner yields a stream of frames binding S1 to the items before the match, Func2 to the matched
 * head, S3 to the matched element's own tail and S2 to the items after it. The scanners are in
 * continuation style: GenericInternalFunction and GenericPromise objects carry a numeric label and
 * a state array back into call, which dispatches on that label to resume the work. The four
 * families share one structure and differ only in their labels and in the operator their Compute
 * method looks up.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// Closure whose behaviour is fixed at construction by closureid; the environment captured
    /// through the base constructor is the one each Compute method adjoins match frames to.
    /// </summary>
    [System.Serializable()]
    public class CrossProductClosure5 : ClosureAtom
    {
        /// <summary>
        /// Selects the scanner family in apply: 0 Triples, 1 Pairs, 2 Groups, 3 Segments; getcopy
        /// carries it over unchanged.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; apply and the continuations receive globals per call
        /// instead.
        /// </summary>
        public CrossProductClosure5(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Scans args for a BitAndOperator-headed element and returns the rewritten list. When exp
        /// is not CallXOperator, only the head frame of the match stream is used, giving one
        /// result. When exp is CallXOperator, every match frame is rewritten and the results come
        /// back as a stream. With no match, a symbol exp is returned unchanged, CallXOperator
        /// yields the empty stream and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable param = null;
            Flowable theargs = null;
            // Each case uses the label of its own Compute continuation (2, 5, 8, 11), so call
            // routes each frame to the matching rewrite.
            switch (closureid) {
                case 0:
                    theargs = this.EvaluateTriples(args, this.env, globals);
                    if ((theargs != KStream.theEmptyStream)) {
                        // Single-result path: the first match frame is layered onto the captured
                        // environment so the Compute method can look up S1, S2, S3 and Func2 as
                        // variables.
                        if ((exp != Symbols.CallXOperator)) {
                            param = this.ComputeTripleCrossProduct(this.env.adjoin(((Frame)(theargs.getHead()))), globals);
                        }
                        else {
                            // Multi-result path: label 2 makes call rebuild from each frame with
                            // ComputeTripleCrossProduct, and the flatmap joins the results into
                            // one stream.
                            return theargs.flatmap(((InternalFunction)(new GenericInternalFunction(this, 2, new object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 1:
                    theargs = this.EvaluatePairs(args, this.env, globals);
                    if ((theargs != KStream.theEmptyStream)) {
                        if ((exp != Symbols.CallXOperator)) {
                            param = this.ComputePairCrossProduct(this.env.adjoin(((Frame)(theargs.getHead()))), globals);
                        }
                        else {
                            return theargs.flatmap(((InternalFunction)(new GenericInternalFunction(this, 5, new object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 2:
                    theargs = this.EvaluateGroups(args, this.env, globals);
                    if ((theargs != KStream.theEmptyStream)) {
                        if ((exp != Symbols.CallXOperator)) {
                            param = this.ComputeGroupCrossProduct(this.env.adjoin(((Frame)(theargs.getHead()))), globals);
                        }
                        else {
                            return theargs.flatmap(((InternalFunction)(new GenericInternalFunction(this, 8, new object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 3:
                    theargs = this.EvaluateSegments(args, this.env, globals);
                    if ((theargs != KStream.theEmptyStream)) {
                        if ((exp != Symbols.CallXOperator)) {
                            param = this.ComputeCrossProduct(this.env.adjoin(((Frame)(theargs.getHead()))), globals);
                        }
                        else {
                            return theargs.flatmap(((InternalFunction)(new GenericInternalFunction(this, 11, new object[] {
                                            globals}))));
                        }
                    }
                    break;
            }
            // Reached when no element matched, or when a match was handled on the single-result
            // path; in that case param already holds the result.
            if ((theargs == KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperator)) {
                    return KStream.theEmptyStream;
                }
                else {
                    // A bare symbol with nothing to rewrite is passed through as it is.
                    if ((exp is SymbolAtom)) {
                        return exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return param;
        }
        
        /// <summary>
        /// Copies the closure onto another environment while keeping the same scanner family; null
        /// globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new CrossProductClosure5(this.closureid, env, null);
        }
        
        /// <summary>
        /// Starts the Segments scan with an empty frame; iseg and exp both begin at the list head,
        /// so S1 starts empty.
        /// </summary>
        public Flowable EvaluateSegments(Compound exp, Environment env, Globals globals)
        {
            return this.EvaluateSegmentsLoop(exp, exp, PairFrame.nil, env, globals);
        }
        
        /// <summary>
        /// Walks exp as a cursor over the list that starts at iseg. The SegmentAtom bound to S1
        /// spans from iseg up to the cursor, and its end is moved forward on each miss. On the
        /// first position whose item matches, it returns that item's frames interleaved with a
        /// deferred promise (label 10) that resumes the scan one item later. Example, with args (a
        /// (&amp; b c) d) and a not accepted: the cursor moves past a, so S1 becomes (a), then the
        /// second item matches with Func2 &amp;, S3 (b c) and S2 (d).
        /// </summary>
        public Flowable EvaluateSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The untouched starting frame is kept for the resume promise, so a resumed scan does
            // not inherit this call's S1 binding.
            Frame frame = cframe;
            Flowable stream = null;
            // A new atom is made for each call because setEnd mutates it; it is only mutated on
            // misses, before any frame holding it has been returned.
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, atom));
            while ((exp != Compound.nil)) {
                stream = this.EvaluateFirstSegment(exp, cframe, env, globals);
                if ((stream != KStream.theEmptyStream)) {
                    // The promise state holds the current cursor; call label 10 continues from its
                    // cdr, which makes later matches follow this one.
                    return stream.interleave(new GenericPromise(this, 10, new object[] {
                                    exp,
                                    iseg,
                                    frame,
                                    env,
                                    globals}));
                }
                // Advances the cursor and stretches S1 to cover the item just rejected.
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            // By now exp is nil, so this returns the empty stream; it is reached only when no item
            // matched.
            return this.EvaluateFirstSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tests one list position. Its item is evaluated as a tagged element, and each resulting
        /// frame is passed through label 9, which binds S2 to the items after the position.
        /// </summary>
        public Flowable EvaluateFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                return this.EvaluateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Continuation target of label 9: adds the S2 binding for the rest of the list to the
        /// frame produced for the matched item.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// iseg is unused; S2 becomes the segment from exp to the list end, which is empty when the
        /// match was the last item.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Only an item that WfeHelper.wfeCheckExpression accepts (a non-null result) is examined
        /// further; anything else is a miss.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((exp != null)) {
                return this.EvaluateTaggedSegments(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only for a non-empty compound whose first element is BitAndOperator itself, or
        /// a typed expression wrapping it. It binds Func2 to that first element as written, typed
        /// wrapper included, and S3 to the remaining elements.
        /// </summary>
        public Flowable EvaluateTaggedSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindTaggedRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S3 spans the matched element's tail to its end, for example (b c) for (&amp; b c).
        /// </summary>
        public Flowable BindTaggedRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Builds the Segments result in the form BitNotOperator( S1 ++ [ ParenOperator( [
        /// Func2(S3) ] ) ] ++ S2 ). Func2 applied to S3 rebuilds the element, it is wrapped by the
        /// ParenOperator value, consed onto S2, appended after S1, and the whole list is passed to
        /// BitNotOperator. All five names must already be bound in env, which apply or call
        /// arranges by adjoining a match frame.
        /// </summary>
        public Flowable ComputeCrossProduct(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Groups counterpart of EvaluateSegments; its continuations use labels 6 and 7 instead of
        /// 9 and 10.
        /// </summary>
        public Flowable EvaluateGroups(Compound exp, Environment env, Globals globals)
        {
            return this.EvaluateGroupsLoop(exp, exp, PairFrame.nil, env, globals);
        }
        
        /// <summary>
        /// Same cursor scan as EvaluateSegmentsLoop; the resume promise is label 7, which restarts
        /// from the matched position's cdr with the saved starting frame.
        /// </summary>
        public Flowable EvaluateGroupsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable stream = null;
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, atom));
            while ((exp != Compound.nil)) {
                stream = this.EvaluateFirstGroup(exp, cframe, env, globals);
                if ((stream != KStream.theEmptyStream)) {
                    return stream.interleave(new GenericPromise(this, 7, new object[] {
                                    exp,
                                    iseg,
                                    frame,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return this.EvaluateFirstGroup(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Evaluates the item at the cursor and sends each frame through label 6 to bind S2 to the
        /// items that follow.
        /// </summary>
        public Flowable EvaluateFirstGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                return this.EvaluateGroupItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 6 target: binds S2 to the rest of the list after the matched group item.
        /// </summary>
        public Flowable BindGroupFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindGroupRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindGroupRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Gate for the Groups scan; a null result from wfeCheckExpression means no match at this
        /// position.
        /// </summary>
        public Flowable EvaluateGroupItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((exp != null)) {
                return this.EvaluateTaggedGroup(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same head test as EvaluateTaggedSegments: Func2 gets the head as written and S3 gets the
        /// element's tail.
        /// </summary>
        public Flowable EvaluateTaggedGroup(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindTaggedGroupRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTaggedGroupRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same list shape as ComputeCrossProduct, but the outer operator is the value bound to
        /// CastAsOperator.
        /// </summary>
        public Flowable ComputeGroupCrossProduct(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Pairs counterpart of the scan; labels 3 and 4 carry its continuations.
        /// </summary>
        public Flowable EvaluatePairs(Compound exp, Environment env, Globals globals)
        {
            return this.EvaluatePairsLoop(exp, exp, PairFrame.nil, env, globals);
        }
        
        /// <summary>
        /// Cursor scan for the Pairs family; a match returns its frames interleaved with label 4,
        /// which resumes after the matched item.
        /// </summary>
        public Flowable EvaluatePairsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable stream = null;
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, atom));
            while ((exp != Compound.nil)) {
                stream = this.EvaluateFirstPair(exp, cframe, env, globals);
                if ((stream != KStream.theEmptyStream)) {
                    return stream.interleave(new GenericPromise(this, 4, new object[] {
                                    exp,
                                    iseg,
                                    frame,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return this.EvaluateFirstPair(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Evaluates one position for the Pairs scan; label 3 adds the S2 binding to each frame.
        /// </summary>
        public Flowable EvaluateFirstPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                return this.EvaluatePairItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 3 target: binds S2 to the items after the matched pair element.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindPairRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindPairRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Items that wfeCheckExpression rejects give the empty stream, which makes the loop
        /// advance the cursor.
        /// </summary>
        public Flowable EvaluatePairItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((exp != null)) {
                return this.EvaluateTaggedPair(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts a BitAndOperator head, bare or typed, binding Func2 and then S3 through
        /// BindTaggedPairRemainder.
        /// </summary>
        public Flowable EvaluateTaggedPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindTaggedPairRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTaggedPairRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Same rebuild as the other Compute methods, with the value bound to CastOperator as the
        /// outer operator.
        /// </summary>
        public Flowable ComputePairCrossProduct(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Label 0 target in the Triples scan: adds S2 for the items after the matched element.
        /// </summary>
        public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTripleRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTripleRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Triples gate: only a compound accepted by wfeCheckExpression reaches the head test.
        /// </summary>
        public Flowable EvaluateTripleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if ((exp != null)) {
                return this.EvaluateTaggedTriple(((Compound)(exp)), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Head test for the Triples scan, identical to the other families; an empty compound or
        /// any other head is a miss.
        /// </summary>
        public Flowable EvaluateTaggedTriple(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                if (!(exp.car.equalp(Symbols.BitAndOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitAndOperator)))) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindTaggedTripleRemainder(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTaggedTripleRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Rebuilds the Triples result under the value bound to PreDecrementOperator; the inner
        /// list shape matches the other Compute methods.
        /// </summary>
        public Flowable ComputeTripleCrossProduct(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Resumes deferred work by label. Labels 0, 3, 6 and 9 add S2 to an item frame. Labels 1,
        /// 4, 7 and 10 restart a scan loop after the cursor stored in state[0]. Labels 2, 5, 8 and
        /// 11 rewrite one match frame. State layouts differ by kind: binders hold {rest, env,
        /// globals}, loops hold {cursor, iseg, frame, env, globals}, and rewrites hold {globals}.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnCall = default(Flowable);
            switch (label) {
                case 11:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult field, which is shared state; it is written
                    // immediately before the Compute call that reads it.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    returnCall = this.ComputeCrossProduct(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 10:
                    // Resuming from the cdr keeps the same iseg and starting frame, so the new S1
                    // spans from the list start up to the next candidate.
                    returnCall = this.EvaluateSegmentsLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 9:
                    // Here arg is a frame from the item stream, not a stream, so it is cast
                    // directly; the rewrite labels instead take the frame from arg's head.
                    returnCall = this.BindSegmentFrame(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    returnCall = this.ComputeGroupCrossProduct(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 7:
                    returnCall = this.EvaluateGroupsLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 6:
                    returnCall = this.BindGroupFrame(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    returnCall = this.ComputePairCrossProduct(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4:
                    returnCall = this.EvaluatePairsLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 3:
                    returnCall = this.BindPairFrame(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 2:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    returnCall = this.ComputeTripleCrossProduct(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    returnCall = this.EvaluateTriplesLoop(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    returnCall = this.BindTripleFrame(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return returnCall;
        }
        
        /// <summary>
        /// Entry for closureid 0: scans the whole argument list from its start with an empty frame.
        /// </summary>
        public Flowable EvaluateTriples(Compound exp, Environment env, Globals globals)
        {
            return this.EvaluateTriplesLoop(exp, exp, PairFrame.nil, env, globals);
        }
        
        /// <summary>
        /// Triples cursor scan. It binds S1 to the prefix before the cursor and returns the first
        /// matching position's frames interleaved with a label 1 promise that continues one item
        /// later. An exhausted list gives the empty stream.
        /// </summary>
        public Flowable EvaluateTriplesLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable stream = null;
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, atom));
            while ((exp != Compound.nil)) {
                stream = this.EvaluateFirstTriple(exp, cframe, env, globals);
                if ((stream != KStream.theEmptyStream)) {
                    return stream.interleave(new GenericPromise(this, 1, new object[] {
                                    exp,
                                    iseg,
                                    frame,
                                    env,
                                    globals}));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return this.EvaluateFirstTriple(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Evaluates the item at the cursor as a tagged element; each frame then goes through label
        /// 0 to bind S2 to the rest of the list.
        /// </summary>
        public Flowable EvaluateFirstTriple(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil)) {
                return this.EvaluateTripleItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
    }
}
