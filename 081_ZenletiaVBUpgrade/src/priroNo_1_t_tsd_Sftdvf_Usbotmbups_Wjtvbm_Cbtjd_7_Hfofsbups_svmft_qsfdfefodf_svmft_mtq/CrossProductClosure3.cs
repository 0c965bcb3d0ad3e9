/*
 * Rewrites a list argument by finding an element whose head is Symbols.EscapedSubtractOperator,
 * either directly or inside a typed expression, splitting the list around that element and
 * rebuilding it under one of four outer operators chosen by closureid. apply runs one of four
 * parallel method families. Each family scans the list left to right and binds Symbols.S1 to the
 * prefix, Symbols.Func2 and Symbols.S3 to the matched element's head and remaining items, and
 * Symbols.S2 to the items after it, giving a lazy stream of frames. Continuations are numbered
 * labels, not delegates: GenericPromise and GenericInternalFunction call back into call with a
 * label and an object array, so every label's array layout must match what call reads. When exp is
 * Symbols.CallXOperator every frame is rebuilt; otherwise only the first is, and a failed match
 * yields an empty stream, the symbol itself, or an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.evaluator.environments;
    using Kablok.Runtime.evaluator.streams;
    using Kablok.Runtime.exceptions;
    using Kablok.Runtime.parser.sexpressions;
    using Kablok.Runtime.parser.sexpressions.atoms;
    using Kablok.Runtime.parser.sexpressions.compounds;
    using Kablok.Runtime.matcher;
    using Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// One closure type serves four rewrites: closureid picks the family, and the label ranges 0–2,
    /// 3–5, 6–8 and 9–11 in call belong to closureid 0, 1, 2 and 3 respectively.
    /// </summary>
    [System.Serializable]
    public class CrossProductClosure3 : ClosureAtom
    {
        /// <summary>
        /// Selects the rewrite in apply: 0 uses the Quad methods, 1 the Triple methods, 2 the
        /// Paired methods and 3 the Matched methods; getcopy carries it over unchanged.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored, which is why getcopy can pass null for it.
        /// </summary>
        public CrossProductClosure3(int cid, Environment env, Globals globals) :
            base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// The frames stream from the chosen expansion is rebuilt into a result in one of two ways:
        /// lazily, one result per frame, when exp is Symbols.CallXOperator; otherwise once, from
        /// the first frame only. The checks after the switch then turn an empty match into the
        /// value the caller gets.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // include holds the value to return and include2 holds the raw stream of match frames;
            // the checks after the switch compare include2 against the shared
            // KStream.theEmptyStream instance.
            Flowable include = null;
            Flowable include2 = null;
            switch (this.closureid)
            {
                case 0:
                    // Quad family: the frames carry S1, Func2, S3 and S2 bindings, and
                    // BuildQuadResult wraps the rebuilt list in Symbols.PreIncrementOperator.
                    include2 = this.ExpandQuadTopLevel(args, base.env, globals);
                    if (include2 != KStream.theEmptyStream)
                    {
                        // For any exp other than CallXOperator, only the head of the frame stream
                        // is used, so later alternative matches are never built.
                        if (exp != Symbols.CallXOperator)
                        {
                            include = this.BuildQuadResult(base.env.adjoin((Frame)include2.getHead()), globals);
                            break;
                        }
                        Flowable quadFrames = include2;
                        CrossProductClosure3 quadOwner = this;
                        int quadLabel = 2;
                        // This array becomes state in call; label 2 reads state[0] as the Globals,
                        // and the env it adjoins is this closure's own env field.
                        object[] quadState = new object[] { globals };
                        include = quadFrames.flatmap(new GenericInternalFunction(quadOwner, quadLabel, quadState));
                    }
                    break;

                case 1:
                    // Triple family, rebuilt under Symbols.PreDecrementOperator; label 5 is its
                    // per-frame builder in call.
                    include2 = this.ExpandTripleTopLevel(args, base.env, globals);
                    if (include2 != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            include = this.BuildTripleResult(base.env.adjoin((Frame)include2.getHead()), globals);
                            break;
                        }
                        Flowable tripleFrames = include2;
                        CrossProductClosure3 tripleOwner = this;
                        int tripleLabel = 5;
                        object[] tripleState = new object[] { globals };
                        include = tripleFrames.flatmap(new GenericInternalFunction(tripleOwner, tripleLabel, tripleState));
                    }
                    break;

                case 2:
                    // Paired family, rebuilt under Symbols.CastOperator; label 8 is its per-frame
                    // builder in call.
                    include2 = this.ExpandPairedTopLevel(args, base.env, globals);
                    if (include2 != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            include = this.BuildPairedResult(base.env.adjoin((Frame)include2.getHead()), globals);
                            break;
                        }
                        Flowable pairedFrames = include2;
                        CrossProductClosure3 pairedOwner = this;
                        int pairedLabel = 8;
                        object[] pairedState = new object[] { globals };
                        include = pairedFrames.flatmap(new GenericInternalFunction(pairedOwner, pairedLabel, pairedState));
                    }
                    break;

                case 3:
                    // Matched family, rebuilt under Symbols.CastAsOperator; label 11 is its
                    // per-frame builder in call.
                    include2 = this.ExpandFromEmptyFrame(args, base.env, globals);
                    if (include2 != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            include = this.BuildMatchedResult(base.env.adjoin((Frame)include2.getHead()), globals);
                            break;
                        }
                        Flowable matchedFrames = include2;
                        CrossProductClosure3 matchedOwner = this;
                        int matchedLabel = 11;
                        object[] matchedState = new object[] { globals };
                        include = matchedFrames.flatmap(new GenericInternalFunction(matchedOwner, matchedLabel, matchedState));
                    }
                    break;
            }
            // An empty match under CallXOperator is a valid answer: no frames means an empty
            // result stream rather than an error.
            if ((include2 == KStream.theEmptyStream) && (exp == Symbols.CallXOperator))
            {
                include = KStream.theEmptyStream;
            }
            else if ((include2 == KStream.theEmptyStream) && (exp is SymbolAtom))
            {
                // An empty match for a symbol exp returns that symbol unchanged, leaving it
                // unrewritten.
                include = exp;
            }
            else
            {
                if (include2 == KStream.theEmptyStream)
                {
                    // Reached only when nothing matched and exp is neither CallXOperator nor a
                    // symbol.
                    throw new OutOfTheLanguageException(exp);
                }
                return include;
            }
            return include;
        }

        /// <summary>
        /// Dispatch target for every GenericPromise and GenericInternalFunction created in this
        /// class. Each family uses three consecutive labels: bind the trailing segment, resume the
        /// scan, then build the result. The casts below depend on the exact object array layout
        /// built at each creation site.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable include = null;
            switch(label) {
                case 0:
                    // Labels 0, 3, 6 and 9 receive the frame produced for one matched element as
                    // arg; state holds the list after that element, then env and globals, and the
                    // result binds S2 to that remainder.
                    return BindQuadSegment(((Compound)(((System.Object[])state)[0])), ((Frame)(arg)), ((Environment)(((System.Object[])state)[1])), ((Globals)(((System.Object[])state)[2])));
                case 1:
                    // Labels 1, 4, 7 and 10 resume a scan. state[0] is the position where the last
                    // match was found, so taking its cdr restarts the search one element later.
                    // state[1] is the list start, state[2] is the frame from before S1 was bound,
                    // and state[3] and state[4] are env and globals.
                    return this.ExpandQuadSegments(((Compound)(((System.Object[])state)[0])).cdr, ((Compound)(((System.Object[])state)[1])), ((Frame)(((System.Object[])state)[2])), ((Environment)(((System.Object[])state)[3])), ((Globals)(((System.Object[])state)[4])));
                case 2:
                    // Labels 2, 5, 8 and 11 rebuild one result per frame from apply's flatmap. The
                    // adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult, which every instance shares.
                    return BuildQuadResult(InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()), ((Globals)(((System.Object[])state)[0])));
                case 3:
                    return BindTripleSegment(((Compound)(((System.Object[])state)[0])), ((Frame)(arg)), ((Environment)(((System.Object[])state)[1])), ((Globals)(((System.Object[])state)[2])));
                case 4:
                    return this.ExpandTripleSegments(((Compound)(((System.Object[])state)[0])).cdr, ((Compound)(((System.Object[])state)[1])), ((Frame)(((System.Object[])state)[2])), ((Environment)(((System.Object[])state)[3])), ((Globals)(((System.Object[])state)[4])));
                case 5:
                    return BuildTripleResult(InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()), ((Globals)(((System.Object[])state)[0])));
                case 6:
                    return BindPairedSegment(((Compound)(((System.Object[])state)[0])), ((Frame)(arg)), ((Environment)(((System.Object[])state)[1])), ((Globals)(((System.Object[])state)[2])));
                case 7:
                    return this.ExpandPairedSegments(((Compound)(((System.Object[])state)[0])).cdr, ((Compound)(((System.Object[])state)[1])), ((Frame)(((System.Object[])state)[2])), ((Environment)(((System.Object[])state)[3])), ((Globals)(((System.Object[])state)[4])));
                case 8:
                    return BuildPairedResult(InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()), ((Globals)(((System.Object[])state)[0])));
                case 9:
                    return this.BindTailSegmentFrame(((Compound)(((System.Object[])state)[0])), ((Frame)(arg)), ((Environment)(((System.Object[])state)[1])), ((Globals)(((System.Object[])state)[2])));
                case 10:
                    return ExpandSegmentsFrom(((Compound)(((System.Object[])state)[0])).cdr, ((Compound)(((System.Object[])state)[1])), ((Frame)(((System.Object[])state)[2])), ((Environment)(((System.Object[])state)[3])), ((Globals)(((System.Object[])state)[4])));
                case 11:
                    return BuildMatchedResult(InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()), ((Globals)(((System.Object[])state)[0])));
                // A label outside 0 to 11 falls through and returns null.
                default:
                    break;
            }
            return include;
        }

        /// <summary>
        /// Copies only the family selector into a closure over the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new CrossProductClosure3(this.closureid, env, null);
        }

        /// <summary>
        /// Starts the Matched scan at the first element with the empty PairFrame.nil, so the list
        /// start and the scan position are the same list.
        /// </summary>
        public Flowable ExpandFromEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.ExpandSegmentsFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp one element at a time and grows the S1 prefix segment. At the first position
        /// whose element yields frames, it returns those frames interleaved with a promise that
        /// continues from the next element, so every matching element in the list eventually
        /// produces a frame. Example with (a (op x) b) where op equals EscapedSubtractOperator and
        /// a yields nothing: the first frame has S1 = (a), Func2 = op, S3 = (x) and S2 = (b).
        /// </summary>
        public Flowable ExpandSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame from before S1 is added is kept so that the resumed scan binds a fresh S1
            // instead of stacking a second one on this frame.
            Frame frame = cframe;
            Flowable expvalue = null;
            // The segment spans from iseg up to exp and is first empty at the scan position; its
            // binding is added once, and later positions widen it in place.
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            Binding binding = new Binding(Symbols.S1, atom);
            cframe = cframe.addBinding(binding);
            while (exp != Compound.nil)
            {
                // Returning right after a match stops further setEnd calls on this atom, so the
                // frames already produced keep the S1 prefix they were matched with; the promise
                // builds its own atom.
                if ((expvalue = this.ExpandHeadElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return expvalue.interleave(new GenericPromise(this, 10, 
                        new object[] { exp, iseg, frame, env, globals }));
                }
                exp = exp.cdr;
                // Widens the S1 segment already held in cframe by one element, so S1 covers
                // everything before the next element tried.
                atom.setEnd(exp);
            }
            // The loop has exhausted the list here, and ExpandHeadElement returns the empty stream
            // for nil, so this line yields no frames.
            return this.ExpandHeadElement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the current element as a match and, for each frame it yields, runs label 9 to bind
        /// S2 to the rest of the list after the element.
        /// </summary>
        public Flowable ExpandHeadElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ExpandSexpElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, 
                    new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Called through label 9 with exp already set to the items after the matched element.
        /// </summary>
        public Flowable BindTailSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the whole remaining list. The returned frame serves as the one-frame result
        /// of the flatmap step, and the iseg argument is not read.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S2,
                new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Only a non-null result from WfeHelper.wfeCheckExpression is tried, and it is cast to
        /// Compound; a null result means no frames.
        /// </summary>
        public Flowable ExpandSexpElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ExpandMatchedForm((Compound)exp, cframe, env, globals);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Succeeds only for a non-empty list whose head is the operator. It binds Func2 to that
        /// head as written, including any typed wrapper, then passes the rest of the element to S3.
        /// </summary>
        public Flowable ExpandMatchedForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Accepts either the bare operator or a typed expression whose inner expression
                // equals it.
                if (!((exp.car.equalp(Symbols.EscapedSubtractOperator)) || ((exp.car.typedExpressionp()) &&
                (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
                {
                    return (KStream.theEmptyStream);
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
            }
            else
            {
                return (KStream.theEmptyStream);
            }
            return (this.BindMatchedSegment(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S3 to every item of the matched element after its head, for example (x y) from (op
        /// x y); the iseg argument is not read.
        /// </summary>
        public Flowable BindMatchedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S3,
                new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Reads the four bindings from the adjoined environment. Func2 is applied to the S3 items;
        /// that result is consed onto nil to make a one-item list, ParenOperator is applied to that
        /// list, and its result is consed in front of the S2 items. The S1 items are appended
        /// before all of it, and the whole list goes to CastAsOperator. With S1 = (a), S3 = (x) and
        /// S2 = (b), the argument is a, the paren result, then b.
        /// </summary>
        public Flowable BuildMatchedResult(Environment env, Globals globals)
        {
            return (env.lookupVariable(Symbols.CastAsOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
                    .apply(env.lookupVariable(Symbols.Func2)
                        .apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals)
                        .crossCons(Compound.nil), null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2)
                        .crossAppend(Compound.nil))), null, globals));
        }
        /// <summary>
        /// Entry for closureid 2; it scans from the first element with an empty frame.
        /// </summary>
        public Flowable ExpandPairedTopLevel(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return (this.ExpandPairedSegments(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Same prefix scan as ExpandSegmentsFrom, but it resumes through label 7, so the promise
        /// array must keep the layout exp, iseg, frame, env, globals that call reads.
        /// </summary>
        public Flowable ExpandPairedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable expvalue = null;
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            Binding binding = new Binding(Symbols.S1, atom);
            cframe = cframe.addBinding(binding);
            while (exp != Compound.nil)
            {
                if ((expvalue = this.ExpandPairedTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return (expvalue.interleave(new GenericPromise(this, 7, 
                        new object[] { exp, iseg, frame, env, globals})));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return (this.ExpandPairedTail(exp, cframe, env, globals));
        }
        /// <summary>
        /// Per-element step for the Paired family; label 6 then binds S2 to the items after the
        /// element.
        /// </summary>
        public Flowable ExpandPairedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return (this.ExpandPairedSexp(exp.car, cframe, env, globals).flatmap(
                    new GenericInternalFunction(this, 6, 
                    new object[] { exp.cdr, env, globals })));
            }
            return (KStream.theEmptyStream);
        }
        public Flowable BindPairedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (this.BindPairedRemainder(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S2 to the list after the matched element; the iseg argument is not read.
        /// </summary>
        public Flowable BindPairedRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S2,
                new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// A null check result means this element yields no frames.
        /// </summary>
        public Flowable ExpandPairedSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return (ExpandPairedForm((Compound)exp, cframe, env, globals));
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Uses the same operator test and Func2 binding as ExpandMatchedForm, so a change to which
        /// heads match must be made in all four families.
        /// </summary>
        public Flowable ExpandPairedForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!((exp.car.equalp(Symbols.EscapedSubtractOperator)) || ((exp.car.typedExpressionp()) &&
                (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
                {
                    return (KStream.theEmptyStream);
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
            }
            else
            {
                return (KStream.theEmptyStream);
            }
            return (this.BindPairedForm(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S3 to the matched element's items after its head.
        /// </summary>
        public Flowable BindPairedForm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S3,
                new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Rebuilds S1, the paren-wrapped Func2 result over S3, and S2 in that order, then applies
        /// CastOperator instead of CastAsOperator.
        /// </summary>
        public Flowable BuildPairedResult(Environment env, Globals globals)
        {
            return (env.lookupVariable(Symbols.CastOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
                    .apply(env.lookupVariable(Symbols.Func2)
                        .apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals)
                        .crossCons(Compound.nil), null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2)
                        .crossAppend(Compound.nil))), null, globals));
        }
        /// <summary>
        /// Entry for closureid 1; it scans from the first element with an empty frame.
        /// </summary>
        public Flowable ExpandTripleTopLevel(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return (this.ExpandTripleSegments(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Prefix scan whose resume step is label 4.
        /// </summary>
        public Flowable ExpandTripleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable expvalue = null;
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            Binding binding = new Binding(Symbols.S1, atom);
            cframe = cframe.addBinding(binding);
            while (exp != Compound.nil)
            {
                if ((expvalue = this.ExpandTripleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return expvalue.interleave(new GenericPromise(this, 4, 
                        new object[] { exp, iseg, frame, env, globals }));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return this.ExpandTripleTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-element step; label 3 binds S2 to the items after the element.
        /// </summary>
        public Flowable ExpandTripleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return ExpandTripleSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, 
                    new object[] { exp.cdr, env, globals}));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindTripleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (this.BindTripleRemainder(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S2 to the list after the matched element; the iseg argument is not read.
        /// </summary>
        public Flowable BindTripleRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S2,
                new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable ExpandTripleSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ExpandTripleForm((Compound)exp, cframe, env, globals);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same operator test and Func2 binding as the other three families.
        /// </summary>
        public Flowable ExpandTripleForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!((exp.car.equalp(Symbols.EscapedSubtractOperator)) || ((exp.car.typedExpressionp()) &&
                (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
                {
                    return (KStream.theEmptyStream);
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
            }
            else
            {
                return (KStream.theEmptyStream);
            }
            return (this.BindTripleForm(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S3 to the matched element's items after its head.
        /// </summary>
        public Flowable BindTripleForm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S3,
                new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Same rebuilt list as the other builders, applied to PreDecrementOperator.
        /// </summary>
        public Flowable BuildTripleResult(Environment env, Globals globals)
        {
            return (env.lookupVariable(Symbols.PreDecrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
                    .apply(env.lookupVariable(Symbols.Func2)
                        .apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals)
                        .crossCons(Compound.nil), null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2)
                        .crossAppend(Compound.nil))), null, globals));
        }
        /// <summary>
        /// Entry for closureid 0; it scans from the first element with an empty frame.
        /// </summary>
        public Flowable ExpandQuadTopLevel(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return (this.ExpandQuadSegments(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Prefix scan whose resume step is label 1, the label dispatched in call right after label
        /// 0.
        /// </summary>
        public Flowable ExpandQuadSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame frame = cframe;
            Flowable expvalue = null;
            SegmentAtom atom = new SegmentAtom(iseg, exp);
            Binding binding = new Binding(Symbols.S1, atom);
            cframe = cframe.addBinding(binding);
            while (exp != Compound.nil)
            {
                if ((expvalue = this.ExpandQuadTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return expvalue.interleave(new GenericPromise(this, 1, 
                        new object[] { exp, iseg, frame, env, globals }));
                }
                exp = exp.cdr;
                atom.setEnd(exp);
            }
            return this.ExpandQuadTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Per-element step; label 0 binds S2 to the items after the element.
        /// </summary>
        public Flowable ExpandQuadTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                return this.ExpandQuadSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, 
                    new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindQuadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return (this.BindQuadRemainder(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S2 to the list after the matched element; the iseg argument is not read.
        /// </summary>
        public Flowable BindQuadRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S2,
                new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable ExpandQuadSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return (ExpandQuadForm((Compound)exp, cframe, env, globals));
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }
        /// <summary>
        /// Same operator test and Func2 binding as the other families.
        /// </summary>
        public Flowable ExpandQuadForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!((exp.car.equalp(Symbols.EscapedSubtractOperator)) || ((exp.car.typedExpressionp()) &&
                (exp.car.getExpression().equalp(Symbols.EscapedSubtractOperator)))))
                {
                    return (KStream.theEmptyStream);
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
                    exp = exp.cdr;
                }
            }
            else
            {
                return (KStream.theEmptyStream);
            }
            return (this.BindQuadForm(exp, exp, cframe, env, globals));
        }
        /// <summary>
        /// Binds S3 to the matched element's items after its head.
        /// </summary>
        public Flowable BindQuadForm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(Symbols.S3,
                new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Same rebuilt list as the other builders, applied to PreIncrementOperator; reached from
        /// apply for the first frame or from label 2 for each frame.
        /// </summary>
        public Flowable BuildQuadResult(Environment env, Globals globals)
        {
            return (env.lookupVariable(Symbols.PreIncrementOperator).apply(
                env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
                    .apply(env.lookupVariable(Symbols.Func2)
                        .apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals)
                        .crossCons(Compound.nil), null, globals)
                    .crossCons(env.lookupVariable(Symbols.S2)
                        .crossAppend(Compound.nil))), null, globals));
        }

    }
}
