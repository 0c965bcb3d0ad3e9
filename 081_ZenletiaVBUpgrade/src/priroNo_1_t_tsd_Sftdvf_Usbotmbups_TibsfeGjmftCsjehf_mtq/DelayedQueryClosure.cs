/*
 * Implements a closure whose behaviour is chosen by closureid. apply runs one of four clauses, and
 * each clause first matches its argument list against a pattern. The pattern yields either a
 * binding Frame or KStream.theEmptyStream, and on success the clause evaluates a body in the
 * closure's environment adjoined with that frame. Clause 0 reports through Wc, then maps a
 * closureid-1 copy over ArgDecls while IsConvertingSharedFilesBridgeElement is temporarily FALSE;
 * clause 1 rewrites one ArgAmpMarker form, replacing an enum type with the IntegerMarker result.
 * Clause 2 accepts two empty segments and calls Segment with no arguments, and clause 3 rebuilds
 * an ArgParamArray form and passes it through Segment. When a pattern has several solutions, the
 * remaining work is deferred through flatmap and GenericInternalFunction, which call back into
 * call with a label and a state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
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
    /// The matching methods share one convention: success returns the extended Frame and failure
    /// returns KStream.theEmptyStream, so callers test failure by reference identity with that
    /// object rather than by emptiness.
    /// </summary>
    [System.Serializable]
    public class DelayedQueryClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the clause that apply runs (0 to 3) and is carried into copies by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only cid and the environment handed to the base
        /// constructor are kept.
        /// </summary>
        public DelayedQueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Pattern for clause 3: the list must hold exactly two items, the first bound to Types and
        /// the second passed on to EvaluateSegment. For example (t s) binds Types=t and continues
        /// with s, while (t) or (t s u) gives the empty stream.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.Types, (Flowable)exp.car));
            exp = exp.cdr;
            // Once the first item is consumed, exactly one must remain: nil means too few, and a
            // non-nil cdr means too many.
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateSegment(exp.car, frame, env, globals);
        }

        public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a SegmentAtom can match; its contents are unpacked with segmentValue and must
            // form a single term.
            SegmentAtom segment = exp as SegmentAtom;
            if (segment != null)
            {
                return EvaluateFirstTerm(segment.segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The segment must contain exactly one element, and that element must be an ArgParamArray
        /// form.
        /// </summary>
        public Flowable EvaluateFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateFunctor(exp.car, cframe, env, globals);
        }

        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when the expression is not headed by
            // ArgParamArray; otherwise its result is treated as a Compound whose cdr is the
            // argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgParamArray);
            if ((object)exp != null)
            {
                return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // The first argument becomes Name, and everything after it, possibly nothing, becomes
            // the TypeKeyword segment; an ArgParamArray form with no arguments fails.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
            exp = exp.cdr;
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // This step always succeeds, because the segment simply runs from exp to the end of
            // the list.
            return cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable ApplyJoinQuery(Environment env, Globals globals)
        {
            // Rebuilds the matched form: Name is consed in front of the TypeKeyword elements
            // spliced onto nil, ArgParamArray is applied to that list, and its result is wrapped
            // in a one-element list for Segment. With Name=n and TypeKeyword=[a b], ArgParamArray
            // receives (n a b).
            return env.lookupVariable(SymbolCatalog.Segment).apply(
                env.lookupVariable(SymbolCatalog.ArgParamArray).apply(
                    env.lookupVariable(SymbolCatalog.Name).crossCons(
                        env.lookupVariable(SymbolCatalog.TypeKeyword).crossAppend((Flowable)Compound.nil)),
                    (Flowable)null, globals).crossCons((Flowable)Compound.nil),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for clause 2: exactly two arguments, each an empty SegmentAtom. Nothing is
        /// bound, so success is the empty frame PairFrame.nil.
        /// </summary>
        public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            SegmentAtom first = exp.car as SegmentAtom;
            if (first == null || !first.isEmpty())
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            SegmentAtom second = exp.car as SegmentAtom;
            if (second == null || !second.isEmpty())
            {
                return KStream.theEmptyStream;
            }
            return frame;
        }

        public Flowable EmptyQueryResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
        }

        /// <summary>
        /// Pattern for clause 0: exactly two arguments of any kind, bound to ExpressionTypes and
        /// ArgDecls in that order.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.ExpressionTypes, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ArgDecls, (Flowable)exp.car));
            return frame;
        }

        public Flowable AssertFact(Environment env, Globals globals)
        {
            // Wc receives a four-element list: the ErrorNewReferenceArgumentMismatch text, the
            // ExpressionTypes and ArgDecls values, and the Separator text. Each step in this
            // method is forced with forceAllSolutions so that the steps run in order.
            env.lookupVariable(SymbolCatalog.Wc).apply(
                ((Sexp)SharedFilesBridgeStrings.ErrorNewReferenceArgumentMismatch).crossCons(
                    env.lookupVariable(SymbolCatalog.ExpressionTypes).crossCons(
                        env.lookupVariable(SymbolCatalog.ArgDecls).crossCons(
                            ((Sexp)SharedFilesBridgeStrings.Separator).crossCons((Flowable)Compound.nil)))),
                (Flowable)null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.TempIsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement))).forceAllSolutions();
            // The previous step saved the flag in TempIsConvertingSharedFilesBridgeElement, and
            // the flag is cleared here. MapSegment then applies a closureid-1 copy, which runs
            // EvaluateRule, to ArgDecls, and the result is stored in Ret.
            env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, (Flowable)Globals.FALSE).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.Ret,
                env.lookupVariable(SymbolCatalog.MapSegment).apply(
                    new DelayedQueryClosure(1, env, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.ArgDecls).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals))).forceAllSolutions();
            // The flag is restored from the saved copy only after Ret has been defined and forced,
            // so the mapping over ArgDecls runs with the flag FALSE.
            env.setVariable(SymbolCatalog.IsConvertingSharedFilesBridgeElement, env.lookupVariable(SymbolCatalog.TempIsConvertingSharedFilesBridgeElement)).forceAllSolutions();
            // The caller receives the mapped list held in Ret, not the result of setVariable.
            return env.lookupVariable(SymbolCatalog.Ret);
        }

        /// <summary>
        /// Pattern for clause 1: exactly one argument, bound to Arg.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.Arg, (Flowable)exp.car));
            return frame;
        }

        public Flowable EvaluateRuleEntry(Environment env, Globals globals)
        {
            return EvaluateRule(env, globals);
        }

        public Flowable EvaluateRule(Environment env, Globals globals)
        {
            // getHead takes the first value of Arg's binding, and that value is matched against
            // the ArgAmpMarker pattern starting from an empty frame.
            Sexp argument = env.lookupVariable(SymbolCatalog.Arg).getHead();
            Flowable match = EvaluateFunctorCall(argument, PairFrame.nil, env, globals);
            if ((object)match != (object)KStream.theEmptyStream)
            {
                // On success, the first solution's bindings (OldType, ArgName and the two
                // segments) are adjoined to the environment.
                env = env.adjoin((Frame)(object)match.getHead());
                // IsEnum is called on OldType, and any result other than Globals.FALSE counts as
                // true.
                bool isEnum = (object)env.lookupVariable(SymbolCatalog.IsEnum).apply(
                    env.lookupVariable(SymbolCatalog.OldType).crossCons((Flowable)Compound.nil),
                    (Flowable)null, globals).getHead() != (object)Globals.FALSE;
                if (!isEnum)
                {
                    // A non-enum type is kept, so ArgAmpMarker is applied to (OldType ArgName).
                    return env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(
                        env.lookupVariable(SymbolCatalog.OldType).crossCons(
                            env.lookupVariable(SymbolCatalog.ArgName).crossCons((Flowable)Compound.nil)),
                        (Flowable)null, globals);
                }
                // An enum type is replaced by the value of IntegerMarker called with no arguments,
                // so ArgAmpMarker receives that value followed by ArgName.
                return env.lookupVariable(SymbolCatalog.ArgAmpMarker).apply(
                    env.lookupVariable(SymbolCatalog.IntegerMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(
                        env.lookupVariable(SymbolCatalog.ArgName).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals);
            }
            // Fallback: an argument that is not an ArgAmpMarker form is bound to Arg as it stands
            // and returned unchanged.
            match = BindExpression(argument, PairFrame.nil, env, globals);
            if ((object)match != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)match.getHead());
                return env.lookupVariable(SymbolCatalog.Arg);
            }
            throw new OutOfTheLanguageException((Flowable)SharedFilesBridgeStrings.MatchCaseName);
        }

        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, (Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Matches an ArgAmpMarker form whose arguments are an OptionalMarker form, then any run of
        /// ByvalAmpMarker forms, then a type, a name and optional trailing items. For example,
        /// (ArgAmpMarker (OptionalMarker) (ByvalAmpMarker) T x d) binds IsByval to the
        /// (ByvalAmpMarker) run, OldType=T, ArgName=x and HasDefaultValue to [d].
        /// </summary>
        public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgAmpMarker);
            if ((object)exp != null)
            {
                return EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // The first argument must be an OptionalMarker form with no arguments. Each frame it
            // yields goes, together with the remaining arguments, to call label 1, which continues
            // with EvaluateSequence.
            Flowable heads = EvaluateHeadFunctor(exp.car, cframe, env, globals);
            object[] state = new object[] { exp.cdr, env, globals };
            return heads.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, state));
        }

        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The starting list serves both as the cursor and as iseg, the start of the IsByval
            // segment.
            return EvaluateSequenceBody(exp, exp, cframe, env, globals);
        }

        public Flowable EvaluateSequenceBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable item = null;
            Frame itemFrame = cframe;
            // The segment spans from iseg up to the current cursor, and setEnd moves its end past
            // each ByvalAmpMarker item consumed.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // IsByval is bound once in cframe before the loop, while each item is matched against
            // itemFrame, the frame produced by the previous item.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.IsByval, (Flowable)segment));
            while ((object)exp != (object)Compound.nil)
            {
                // Consumption is greedy: the loop takes every leading ByvalAmpMarker form. It
                // stops at the first item that does not match and hands that item and the rest to
                // FinishSequence.
                item = EvaluateItem(exp.car, itemFrame, env, globals);
                if ((object)item == (object)KStream.theEmptyStream)
                {
                    return FinishSequence(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // If an item yields anything other than exactly one frame, flatmap runs call label
                // 0 for each solution frame. That restarts this method on the remaining list, with
                // iseg kept as the segment start.
                if (!item.isSingletonStream())
                {
                    object[] state = new object[] { exp, iseg, env, globals };
                    return item.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, state));
                }
                itemFrame = (Frame)(object)item.getHead();
                segment.setEnd(exp);
            }
            // Reached only when the whole list consisted of ByvalAmpMarker forms, so
            // FinishSequence receives nil and fails.
            return FinishSequence(exp, cframe, env, globals);
        }

        public Flowable EvaluateItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateFunctorAtom(exp, cframe, env, globals);
        }

        /// <summary>
        /// Needs at least two items after the IsByval run: the first becomes OldType, the second
        /// ArgName, and any others form the HasDefaultValue segment. Fewer than two items gives the
        /// empty stream.
        /// </summary>
        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OldType, (Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp == (object)Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgName, (Flowable)exp.car));
            exp = exp.cdr;
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // This always succeeds; a nil rest gives an empty HasDefaultValue segment.
            return cframe.addBinding(new Binding(SymbolCatalog.HasDefaultValue, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable EvaluateFunctorAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // An item matches only as a ByvalAmpMarker form. CheckEndOfArguments then requires
            // that form to have no arguments, and no binding is added.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ByvalAmpMarker);
            if ((object)exp != null)
            {
                return CheckEndOfArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEndOfArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same shape as EvaluateFunctorAtom, but it accepts an OptionalMarker form with no
            // arguments.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.OptionalMarker);
            if ((object)exp != null)
            {
                return CheckEndOfList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp == (object)Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes work deferred through GenericInternalFunction. label picks the continuation,
        /// state holds the saved values in the order the caller stored them, and arg is the
        /// solution being processed.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    // Label 0 continues the ByvalAmpMarker loop, reading state as (remaining list,
                    // iseg, env, globals).
                    result = EvaluateSequenceBody((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    // Label 1 starts the ByvalAmpMarker sequence after the OptionalMarker item,
                    // reading state as (rest, env, globals).
                    result = EvaluateSequence((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    // Label 2 serves clause 3 under CallXOperator: the closure's own env is
                    // adjoined with the head of arg, the result is kept in the static
                    // InternalFunction.addjoinresult, and the join query runs in that environment.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyJoinQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            // For a closureid outside 0 to 3, bindings stays null, neither check below fires, and
            // null is returned.
            switch (closureid)
            {
                case 0:
                    bindings = BindTwoArguments(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        result = AssertFact(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 1:
                    bindings = BindSingleArgument(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        result = EvaluateRuleEntry(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 2:
                    bindings = MatchTwoArguments(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        result = EmptyQueryResult(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    break;
                case 3:
                    bindings = EvaluateHead(args, env, globals);
                    if ((object)bindings != (object)KStream.theEmptyStream)
                    {
                        // Under CallXOperator every solution of the clause-3 pattern is processed
                        // through flatmap and call label 2; otherwise only the first solution's
                        // bindings are used.
                        if ((object)exp != (object)SymbolCatalog.CallXOperator)
                        {
                            result = ApplyJoinQuery(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                        else
                        {
                            object[] state = new object[] { globals };
                            result = bindings.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, state));
                        }
                    }
                    break;
            }
            // A pattern failure is reported according to exp: under CallXOperator it becomes the
            // empty stream, a symbol exp is returned as the result, and any other exp is thrown
            // inside OutOfTheLanguageException.
            if ((object)bindings == (object)KStream.theEmptyStream)
            {
                if ((object)exp == (object)SymbolCatalog.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // A copy keeps the clause selector but uses the given environment; globals can be null
            // because the constructor does not keep it.
            return new DelayedQueryClosure(closureid, env, null);
        }
    }
}
