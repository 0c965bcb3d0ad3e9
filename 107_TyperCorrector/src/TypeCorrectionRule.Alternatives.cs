/*
 * Matches the first element of FileDecls against three list shapes in a fixed order and records
 * the parts of the first match in shared environment variables, then builds a result from them.
 * Every shape binds F to the list head. Two shapes split the rest into a prefix, bound to Name,
 * and a trailing form with a given head symbol whose arguments go to Exps; the third binds the
 * whole rest to Exps. Matchers return a frame as the result stream, and the empty stream singleton
 * means no match. RunProgram sets defaults, runs EvaluateClauses, rewrites InternalExps, and then
 * picks its result from the Skeleton and WebClass flags the chosen branch left.
 */
namespace TyperCorrector
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    public partial class TypeCorrectionRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matches a list whose first element is bound to F and whose remainder is split by
        /// EvaluateSegments. The steps are those of EvaluateFirstTail, without the
        /// wfeCheckExpression test on the input.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty list cannot supply F, so it fails at once with the empty stream, which
            // callers treat as no match.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // F holds the element itself, cast to Flowable. addBinding returns the extended
                // frame, so its result has to be assigned back to cframe.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.F, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder is passed both as the current position and as the segment start, so
            // the Name segment begins with no elements.
            return EvaluateSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches for a split of exp into a prefix and a last element that passes EvaluateSingle.
        /// The prefix is bound to Name as the segment from iseg up to the current position. Returns
        /// the first success interleaved with a deferred search, or the empty stream when no split
        /// works.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved before Name is added, so the deferred continuation receives the frame without
            // that binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment runs from iseg to exp; with both equal it starts empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentedList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentedList))));
            // Example with the list (a b c): at (a b c) and (b c) EvaluateSingle fails because
            // more than one element remains. At (c) it checks c, with Name covering (a b). Only
            // the position with exactly one element left can succeed.
            while (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The assignment inside the test keeps the stream for the return below. The empty
                // stream is compared by reference, so only that singleton object counts as
                // failure.
                if (!((object)(result = EvaluateSingle(exp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    // The promise captures this object, index 9 and the current position, segment
                    // start, frame before Name, env and globals. These let later solutions be
                    // produced from the same search state.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new System.Object[] {
                        exp,
                        iseg,
                        startFrame,
                        env,
                        globals}));
                }
                // Advancing the position and moving the segment end together keeps Name equal to
                // every element before the one being tested.
                exp = exp.cdr;
                segmentedList.setEnd(exp);
            }
            ;
            // After the loop exp is nil, so EvaluateSingle returns the empty stream; this is the
            // result when no split matched.
            return EvaluateSingle(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only on a list of exactly one element, which it hands to EvaluateFunctorCall.
        /// Nil or a longer list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated disjunction reads: exp is not nil and exp.cdr is nil.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return this.EvaluateFunctorCall(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the element only when wfeFunctorCheckExpression with the AmpClass symbol returns
        /// non-null. The returned value, treated as a compound, has its head dropped, and its
        /// arguments are bound by EvaluateArgumentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the helper's result, so the cast below applies to what the
            // helper returned rather than to the original element.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TyperCorrector.SymbolCatalog.AmpClass)) != null)
            {
                return EvaluateArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                // A null from the helper means the element does not fit; this is reported as the
                // empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes the argument list as both position and segment start, as the other segment
            // binders expect.
            return this.BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Exps to the segment from exp to the end of the list, taking every remaining
        /// argument. The extended frame is returned as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // With nil as the end, a list (x y) gives Exps the segment (x y). An empty argument
            // list gives an empty segment rather than a failure.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.Exps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        /// <summary>
        /// Matches a list starting from a frame with no bindings. The first element must be an
        /// Epair form with exactly two operands. Each frame that yields is passed to internal
        /// function 7 through flatmap, together with the rest of the list, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from PairFrame.nil keeps bindings from any outer match out of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Index 7 and the captured values select the continuation on this object. The
                // stream that flatmap returns is this method's result.
                return this.EvaluateOperatorForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[] {
                    exp.cdr,
                    env,
                    globals}));
            }
            else
            {
                // An empty list cannot hold the operator form.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds FileDecls to the sole element of a one-element list and returns the frame; any
        /// other length fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same one-element test as EvaluateSingle: exp is non-nil and exp.cdr is nil.
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.FileDecls, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires wfeFunctorCheckExpression with the Epair symbol to return non-null, then hands
        /// the operands after the head to BindTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TyperCorrector.SymbolCatalog.Epair)) != null)
            {
                return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds V to the first operand and T to the second when there are exactly two; for (p q),
        /// V is p and T is q. One, three or no operands give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length is checked first, so the two car reads below never run on a shorter list.
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.V, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.T, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the whole correction against env. The five definitions set defaults for variables
        /// that the branch methods later change with setVariable, so they must exist before
        /// EvaluateClauses runs. The defaults Skeleton TRUE and WebClass FALSE are exactly what
        /// ApplyTrueBranch leaves in place, since it changes neither.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(TyperCorrector.SymbolCatalog.Skeleton, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(TyperCorrector.SymbolCatalog.WebClass, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(TyperCorrector.SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(TyperCorrector.SymbolCatalog.FileFunctor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(TyperCorrector.SymbolCatalog.FileName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
            // Applies whichever clause matches the FileDecls head and fills FileFunctor, FileName
            // and InternalExps. Forcing the stream makes these updates happen before the lines
            // below read them.
            EvaluateClauses(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(TyperCorrector.SymbolCatalog.IsEvent, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))).forceAllSolutions();
            // Replaces InternalExps with ChangeEventDeclType applied to three arguments: IsEvent,
            // the Epair function applied to V and T, and the previous InternalExps. crossCons
            // builds each argument list element by element, ending with nil.
            env.setVariable(TyperCorrector.SymbolCatalog.InternalExps, env.lookupVariable(TyperCorrector.SymbolCatalog.ChangeEventDeclType).apply(
                env.lookupVariable(TyperCorrector.SymbolCatalog.IsEvent).crossCons(
                    env.lookupVariable(TyperCorrector.SymbolCatalog.Epair).apply(
                        env.lookupVariable(TyperCorrector.SymbolCatalog.V).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.T).crossCons((Flowable)Compound.nil)),
                        null, globals).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.InternalExps).crossCons((Flowable)Compound.nil))),
                null, globals)).forceAllSolutions();
            // Chooses the result from the flags the clause left. If the IsNull call's first result
            // is not FALSE, FileDecls is returned unchanged. Otherwise, Skeleton FALSE (set only
            // by ApplyFalseBranch) applies FileFunctor to the elements of InternalExps. WebClass
            // FALSE (the default, kept by ApplyTrueBranch) applies it to FileName followed by one
            // AmpClass call on InternalExps. WebClass TRUE (set by ApplySecondClause) puts an
            // AmpVbObjectWebClass call in that last position instead.
            return (object)env.lookupVariable(TyperCorrector.SymbolCatalog.IsNull).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.InternalExps).crossCons((Flowable)Compound.nil), null, globals).getHead() == (object)Globals.FALSE
                ? ((object)env.lookupVariable(TyperCorrector.SymbolCatalog.Skeleton).getHead() == (object)Globals.FALSE
                    ? env.lookupVariable(TyperCorrector.SymbolCatalog.FileFunctor).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.InternalExps).crossAppend((Flowable)Compound.nil), null, globals)
                    : ((object)env.lookupVariable(TyperCorrector.SymbolCatalog.WebClass).getHead() == (object)Globals.FALSE
                        ? env.lookupVariable(TyperCorrector.SymbolCatalog.FileFunctor).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.FileName).crossAppend(env.lookupVariable(TyperCorrector.SymbolCatalog.AmpClass).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.InternalExps).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals)
                        : env.lookupVariable(TyperCorrector.SymbolCatalog.FileFunctor).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.FileName).crossAppend(env.lookupVariable(TyperCorrector.SymbolCatalog.AmpVbObjectWebClass).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.InternalExps).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals)))
                : env.lookupVariable(TyperCorrector.SymbolCatalog.FileDecls);
        }
        /// <summary>
        /// Tries three patterns on the first element of FileDecls in a fixed order and commits to
        /// the first that matches. It adds that match's first frame to env before running the
        /// matching update method. TryAltClause goes last because it accepts every input the other
        /// two accept: it needs only a non-empty list that passes wfeCheckExpression, so trying it
        /// earlier would hide the other two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the FileDecls stream is examined; any further values it holds play
            // no part here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.FileDecls))).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Every attempt starts from this empty frame, so bindings from a failed attempt are
            // not carried into the next one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(result = TryFirstClause(cexp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                // Only the first frame of the match is used, so further splits the interleaved
                // stream could yield are not read. adjoin returns the environment used below, so
                // env is reassigned before the branch reads F, Name and Exps.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return ApplyTrueBranch(env, globals);
            }
            else
            {
                // Reached only when no split ends in an AmpClass form; this pattern needs a
                // trailing AmpVbObjectWebClass form instead.
                if (!((object)(result = TryThirdClause(cexp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                    return ApplySecondClause(env, globals);
                }
                else
                {
                    // Fallback for any non-empty list that passes wfeCheckExpression; it binds the
                    // head to F and the rest to Exps.
                    if (!((object)(result = TryAltClause(cexp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                        return ApplyFalseBranch(env, globals);
                    }
                    else
                    {
                        // No pattern fit. An empty frame is adjoined as in the other branches, and
                        // InternalExps becomes nil while FileFunctor and FileName keep their
                        // defaults.
                        result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                        return env.setVariable(TyperCorrector.SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    }
                }
            }
        }
        /// <summary>
        /// Runs after TryAltClause matches. Clearing Skeleton makes RunProgram take the plain
        /// FileFunctor call on InternalExps. FileName stays at its default nil, because this
        /// pattern binds no Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFalseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each setVariable except the last is forced here; the last one's stream is returned,
            // and RunProgram forces it through EvaluateClauses.
            env.setVariable(TyperCorrector.SymbolCatalog.Skeleton, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
            env.setVariable(TyperCorrector.SymbolCatalog.FileFunctor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.F)))).forceAllSolutions();
            return env.setVariable(TyperCorrector.SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.Exps))));
        }
        /// <summary>
        /// Accepts exp when wfeCheckExpression returns non-null, and passes the returned value on
        /// as a compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAltClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateAltTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds F to the head and leaves the tail to BindAltSegment; an empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.F, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindAltSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Exps to the whole remaining list from exp to its end, with no test on its
        /// elements; for (f x y), after F is f, Exps is (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.Exps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        /// <summary>
        /// Runs after TryThirdClause matches. It copies F, Name and Exps into FileFunctor, FileName
        /// and InternalExps. Setting WebClass TRUE makes RunProgram wrap InternalExps with
        /// AmpVbObjectWebClass after FileName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(TyperCorrector.SymbolCatalog.FileFunctor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.F)))).forceAllSolutions();
            env.setVariable(TyperCorrector.SymbolCatalog.WebClass, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
            // Name is the prefix segment bound by EvaluateAmbSegments.
            env.setVariable(TyperCorrector.SymbolCatalog.FileName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.Name)))).forceAllSolutions();
            return env.setVariable(TyperCorrector.SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.Exps))));
        }
        /// <summary>
        /// Same entry test as TryFirstClause, but the tail is searched for a trailing
        /// AmpVbObjectWebClass form instead of an AmpClass one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryThirdClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateThirdTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// F takes the head, and the rest goes to EvaluateAmbSegments with an empty starting
        /// segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.F, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.EvaluateAmbSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same split search as EvaluateSegments, except that EvaluateAmbLast tests the last
        /// element and the deferred continuation uses index 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // This segment object is extended in place by setEnd as the loop advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentedList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentedList))));
            while (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Fails at every position except the one with a single element left, as in
                // EvaluateSegments.
                if (!((object)(result = EvaluateAmbLast(exp, cframe, env, globals)) == (object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                {
                    // Captures position, segment start, the frame before Name, env and globals for
                    // later solutions.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[] {
                        exp,
                        iseg,
                        startFrame,
                        env,
                        globals}));
                }
                exp = exp.cdr;
                // Keeps Name covering all elements before the current position.
                segmentedList.setEnd(exp);
            }
            ;
            // exp is nil here, so this returns the empty stream.
            return EvaluateAmbLast(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the sole element of a one-element list with EvaluateAmbFunctor; nil or a longer
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !((object)(exp.cdr) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return EvaluateAmbFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts the element only when wfeFunctorCheckExpression with the AmpVbObjectWebClass
        /// symbol returns non-null, then binds the arguments after its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TyperCorrector.SymbolCatalog.AmpVbObjectWebClass)) != null)
            {
                return this.EvaluateAmbArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the argument list to BindAmbSegment as both position and segment start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindAmbSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Exps to every argument of the matched form, from exp to the end; the extended
        /// frame is the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAmbSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.Exps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        /// <summary>
        /// Runs after TryFirstClause matches. It copies F, Name and Exps into FileFunctor, FileName
        /// and InternalExps and leaves Skeleton TRUE and WebClass FALSE. RunProgram therefore wraps
        /// InternalExps with AmpClass after FileName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTrueBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(TyperCorrector.SymbolCatalog.FileFunctor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.F)))).forceAllSolutions();
            env.setVariable(TyperCorrector.SymbolCatalog.FileName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.Name)))).forceAllSolutions();
            return env.setVariable(TyperCorrector.SymbolCatalog.InternalExps, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(TyperCorrector.SymbolCatalog.Exps))));
        }
        /// <summary>
        /// First pattern tried. wfeCheckExpression must return non-null; the value is then treated
        /// as a compound and split by EvaluateFirstTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateFirstTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Example: for (f a b g), where g is an AmpClass form with arguments x and y, F is f, Name
        /// is (a b) and Exps is (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)(exp) == (object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TyperCorrector.SymbolCatalog.F, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Uses the same split search as EvaluateSequence, which requires the list to end in an
            // AmpClass form.
            return this.EvaluateSegments(exp, exp, cframe, env, globals);
        }
    }
}
