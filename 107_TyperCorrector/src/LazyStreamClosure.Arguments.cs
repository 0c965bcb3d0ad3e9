/*
 * Evaluates s-expression patterns against frames of bindings, where each method returns a stream
 * of frames and the shared empty stream means no match. Shape checks through WfeHelper guard each
 * step, and single frames are threaded through flatmap continuations. The segment methods bind a
 * SegmentAtom under a catalog symbol, then try each suffix of a list in turn, interleaving the
 * first success with a GenericPromise that carries the unbound original frame. The Reduce methods
 * take a non-symbolic condition value and either return it or go on to a further lookup-based test
 * when it is FALSE.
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

namespace TyperCorrector
{
    public partial class LazyStreamClosure : ClosureAtom
    {
        /// <summary>
        /// Answers TRUE when the head of the Decl variable yields at least one frame from an empty
        /// starting frame, and FALSE otherwise.
        /// </summary>
        public Flowable TestAny(Environment env, Globals globals)
        {
            Sexp decl = env.lookupVariable(SymbolCatalog.Decl).getHead();
            Frame cframe = PairFrame.nil;
            // Only the identity of the shared empty stream is compared, so any non-empty result
            // counts as success whatever frames it holds.
            if (EvaluateOperands2(decl, cframe, env, globals) != KStream.theEmptyStream)
                return Globals.TRUE;
            else return Globals.FALSE;
        }

        /// <summary>
        /// Accepts only a compound headed by the AmpDim functor and evaluates its argument list.
        /// Any other shape yields the empty stream.
        /// </summary>
        public Flowable EvaluateOperands2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null on a functor mismatch, and the non-null
            // result is reassigned to exp before the cast.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDim)) != null)
                return EvaluateBody2(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateBody2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAll(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the list one element at a time, carrying the frame forward while each step yields
        /// exactly one frame. A step with several frames hands the rest of the walk to a
        /// GenericInternalFunction through flatmap.
        /// </summary>
        public Flowable EvaluateAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame frame = cframe;
            while (exp != Compound.nil)
            {
                // PassFrame returns the frame it was given, so this step succeeds unless that
                // frame is the empty stream.
                if ((result = PassFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A singleton result is unwrapped with getHead so the loop can continue
                    // without building a stream.
                    if (!result.isSingletonStream())
                        return result.flatmap(new GenericInternalFunction(this, 17, new object[] { exp, iseg, env, globals }));
                    else frame = (Frame)result.getHead();
                }
                else return FinishFrame(exp, cframe, env, globals);
            }
            // Reached only after every element has passed. FinishFrame receives the frame the walk
            // started from, not the one carried through the loop.
            return FinishFrame(exp, cframe, env, globals);
        }

        public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable FinishFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-nil exp means the walk stopped early, so the result is the empty stream.
            if (exp == Compound.nil)
                return cframe;
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluates the first element from an empty frame and passes every resulting frame,
        /// together with the rest of the list, to a GenericInternalFunction. An empty list yields
        /// the empty stream.
        /// </summary>
        public Flowable EvaluateFirstThen(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
                return EvaluateSingletonForm(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 15, new object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only on a list with exactly one element. Both nil and lists of two or more
            // elements give the empty stream.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateLet(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateLet(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return BindFirst((Compound)exp, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first element under SymbolCatalog.F, then matches the remaining elements as a
        /// segment followed by one final element.
        /// </summary>
        public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                // addBinding returns the extended frame, and it replaces cframe. The cast assumes
                // the first element is itself a Flowable.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.F, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Name to a growing prefix and tries the suffix after it. For (a b c), the prefix is
        /// first empty and the suffix (a b c) fails the one-element test. Next the prefix is (a)
        /// and the suffix (b c) also fails. Then the prefix is (a b) and the suffix (c) is
        /// evaluated.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame originalFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The same SegmentAtom object is bound once and then widened in place by setEnd, so
            // the frame always sees the current prefix.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, segment));
            while (exp != Compound.nil)
            {
                // On the first suffix that yields frames, further alternatives are deferred to a
                // promise. That promise carries originalFrame, which has no Name binding.
                if ((result = EvaluateOnly(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave(new GenericPromise(this, 14, new object[] { exp, iseg, originalFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // The loop exits only when exp is nil, and EvaluateOnly rejects nil, so this final
            // attempt yields the empty stream.
            return EvaluateOnly(exp, cframe, env, globals);
        }

        public Flowable EvaluateOnly(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateChecked(exp.car, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Any expression rejected by wfeCheckExpression gives no frames. An accepted one is
            // cast to Compound and evaluated as a chain.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateChain((Compound)exp, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Runs MatchAlternatives on the first element. Each frame it yields continues through
            // a GenericInternalFunction that holds the rest of the list.
            if (exp != Compound.nil)
                return MatchAlternatives(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateSegments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return CollectSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same prefix and suffix search as InterleaveSegments, but binds Prev and tries
        /// EvaluateHeadChain on each suffix.
        /// </summary>
        public Flowable CollectSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame originalFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, segment));
            while (exp != Compound.nil)
            {
                if ((result = EvaluateHeadChain(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave(new GenericPromise(this, 12, new object[] { exp, iseg, originalFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // exp is nil here, so EvaluateHeadChain yields the empty stream.
            return EvaluateHeadChain(exp, cframe, env, globals);
        }

        public Flowable EvaluateHeadChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Evaluates the first element as an AmpDimList functor form and continues over the
            // rest with a GenericInternalFunction.
            if (exp != Compound.nil)
                return EvaluateFunctor(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }

        public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment2(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a segment covering the whole remaining list through to nil. This always
        /// succeeds and returns the extended frame.
        /// </summary>
        public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only a compound headed by AmpDimList and searches its arguments by suffix.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) != null)
                return EvaluateArguments2(((Compound)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable EvaluateArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveArguments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same suffix search as InterleaveSegments, bound under PrevDim and tried with
        /// EvaluatePair.
        /// </summary>
        public Flowable InterleaveArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame originalFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevDim, segment));
            while (exp != Compound.nil)
            {
                if ((result = EvaluatePair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return result.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, originalFrame, env, globals }));
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return EvaluatePair(exp, cframe, env, globals);
        }

        public Flowable EvaluatePair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Each operand frame passes through two chained continuations in turn. The first
            // captures only env and globals, and the second also captures the rest of the list.
            if (exp != Compound.nil)
                return EvaluateOperand(exp.car, cframe, env, globals)
                    .flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals }))
                    .flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            else return KStream.theEmptyStream;
        }

        public Flowable ExpandAll(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAll(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Like BindSegment2, binds RestDim to a segment from exp to nil and always returns a
        /// frame.
        /// </summary>
        public Flowable BindAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.RestDim, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable ApplyEnvironment(Environment env, Globals globals)
        {
            // Looks up the CorrectingSub variable and passes each value it yields to a
            // continuation that holds env and globals.
            return env.lookupVariable(SymbolCatalog.CorrectingSub)
                .flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }));
        }

        public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateAllForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns a non-FALSE value unchanged. A FALSE value is replaced by the negated result of
        /// TyperIsSharedModule applied to the lowercase current module name.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot be tested against FALSE, so it raises an error instead of
            // producing a stream.
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                Flowable localarg;
                // The module name is consed onto nil to form a one-element argument list. The
                // call's head is compared with FALSE to pick the opposite truth value.
                if (env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE)
                    localarg = Globals.FALSE;
                else localarg = Globals.TRUE;
                return localarg.flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
            }
            else return arg;
        }

        public Flowable ReduceAndCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            // For FALSE, calls SegmentIncludes with two arguments: the result of calling
            // AmpPrivate with no arguments, and the PrevDim value. Its result is then passed to a
            // further continuation.
            if (arg == Globals.FALSE)
                return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply((Compound)Compound.nil, (Flowable)null,
                        globals).crossCons(env.lookupVariable(SymbolCatalog.PrevDim).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
                    .flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
            else return arg;
        }

        /// <summary>
        /// Rejects symbolic values. Any other value, FALSE included, comes back as given.
        /// </summary>
        public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
                return Globals.FALSE;
            else return arg;
        }
    }
}
