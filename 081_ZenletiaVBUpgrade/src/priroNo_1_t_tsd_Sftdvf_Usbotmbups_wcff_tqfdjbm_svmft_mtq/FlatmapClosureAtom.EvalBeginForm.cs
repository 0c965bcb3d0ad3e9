/*
 * Matches s-expression forms against fixed functor shapes and yields binding frames as a Flowable;
 * the shared KStream.theEmptyStream instance stands for "no match", and several callers test for
 * it by reference. EvalBeginForm accepts an AmpCall form and hands its element list to
 * EvalBeginBody, where each element must pass EvalSingleArgForm, BindSingleArgument, EvalCheckForm
 * and CheckTrailingSymbol, binding Nodelist on the way. EvalInterleavedRoot starts from an empty
 * PairFrame and lets EvalInterleaved bind Sub to a segment atom whose end moves along the list
 * while EvalFlatMapHead is tried on each suffix. EvalGuardConditions and the four Matches…Pattern
 * methods read their inputs from the environment rather than a frame and answer Globals.TRUE or
 * Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq
{
    public partial class FlatmapClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBeginForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not headed by AmpCall; a non-null
            // result is treated as a Compound and only its cdr is matched further.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
            {
                // The whole cdr list goes to EvalBeginBody, which handles its first element and
                // defers the rest.
                return EvalBeginBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // Any form not headed by AmpCall fails the match with the shared empty stream.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalBeginBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty list gives the empty stream, so a body with no elements yields no frames
            // rather than the incoming frame.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Only the first element is matched here. The continuation object captures the
                // remaining elements, env and globals (with the integer 25 passed alongside), and
                // is handed to flatmap on the frames the first element produced.
                return EvalSingleArgForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape as EvalBeginBody, but each element goes through EvalArgsForm, and the
        /// continuation carries the integer 24 instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOrBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty list fails with the empty stream rather than returning cframe.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first element must match through EvalArgsForm; the remaining elements travel
                // in the continuation together with env and globals.
                return EvalArgsForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes exp as both the list and the segment start.
            return BindSegment2(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds StatPredicate to a segment atom built from exp with end Compound.nil and
            // returns the extended frame directly as the single result. Unlike the other methods
            // here, this never yields the empty stream.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StatPredicate, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgsForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result from the functor check means exp is not an AmpParamList form.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
            {
                // Only the cdr after the functor is inspected, and it must be empty for a match.
                return ReturnFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The match succeeds only for an empty list. For example, an AmpParamList form with
            // nothing after the functor returns cframe unchanged, while one with any argument
            // fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame is returned as it came in; nothing is bound for this shape.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The form must be headed by AmpDot; its cdr then needs exactly two elements, as
            // checked in BindSingleArgument.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
            {
                // The cdr is matched element by element in BindSingleArgument.
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // At least one element is required, because the first one becomes the Nodelist
            // binding.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first element is bound as it stands, without evaluation, and the extended
                // frame replaces cframe for the steps below.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nodelist, exp.car));
                // Advances past the bound element so the following check looks at what remains.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one element must remain. For arguments (n x), Nodelist is bound to n and x
            // goes to EvalCheckForm. For (n) or (n x y) the result is the empty stream, and the
            // Nodelist binding made above is dropped with it.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame passed on already holds the Nodelist binding, so a successful check
                // returns a frame that includes it.
                return EvalCheckForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalCheckForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The form must be headed by AmpId; its cdr is then checked for the reset atom.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
            {
                // Only the cdr after AmpId is checked.
                return CheckTrailingSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrailingSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires a list of exactly one element that is equalp to KeywordAtoms.ResetAtom. For
            // (r) with r equal to that atom the frame comes back; for (), (r s) or any other
            // single atom the result is empty. The comparison uses equalp, not reference identity.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtoms.ResetAtom))
            {
                // Success adds no binding, so the caller's frame passes through unchanged.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalInterleavedRoot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame, so no earlier bindings are visible to the
            // interleaved search.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The list is passed as both the current position and the segment start iseg.
            return EvalInterleaved(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame is kept before Sub is bound so that the deferred promise can
            // start again from it without this Sub binding.
            var tail = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            // The segment runs from iseg to the current position. It is created once and then
            // changed in place by setEnd, so the Sub binding made next always sees the latest end.
            var seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Sub, seg));
            // Walks the suffixes of exp. EvalFlatMapHead only succeeds on a one-element list, so
            // for (a b c) the tries on (a b c) and (b c) fail, and (c) is the first suffix that
            // can match, with Sub then ending at (c).
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first suffix that yields anything other than the shared empty stream stops
                // the walk.
                if ((h = EvalFlatMapHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The frames found so far are interleaved with a promise that captures the
                    // current position, the segment start, the frame without Sub, env and globals
                    // (with the integer 22 passed alongside), so any further results come from
                    // that promise when it is forced.
                    return h.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, new object[] { exp, iseg, tail, env, globals }));
                }
                // Moves to the next suffix before the segment end is updated, so the segment grows
                // by one element per failed attempt.
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // Reached only once exp is Compound.nil; EvalFlatMapHead rejects an empty list, so
            // this returns the empty stream.
            return EvalFlatMapHead(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFlatMapHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Requires exactly one element; any longer or empty list yields the empty stream at
            // once.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The single element is matched through EvalExpression, and its frames are passed
                // to flatmap with a continuation that carries only env and globals (plus the
                // integer 21).
                return EvalExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalGuardConditions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns Globals.TRUE only when every one of the eight checks returns a head that is
            // reference-equal to Globals.FALSE; the && chain stops at the first check that does
            // not. In order, the checks are: SegmentIncludes applied to the result of AmpStatic
            // and Sub; the same applied to the AmpStatic result and Mods; the four pattern
            // matches; VarUsedInCode applied to the GetName result for Decl and RemoveSetNothing
            // of that name over CodeBetween; and VarUsedInCode applied to that name and Value.
            // Argument lists are built with crossCons ending in Compound.nil.
            return (env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpStatic).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Sub).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpStatic).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Mods).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && MatchesFirstPattern(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && MatchesSecondPattern(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && MatchesThirdPattern(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && MatchesFourthPattern(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && env.lookupVariable(SymbolCatalog.VarUsedInCode).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetName, env.lookupVariable(SymbolCatalog.Decl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RemoveSetNothing).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetName, env.lookupVariable(SymbolCatalog.Decl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.CodeBetween).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                && env.lookupVariable(SymbolCatalog.VarUsedInCode).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetName, env.lookupVariable(SymbolCatalog.Decl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Delegates directly to the AmpSeq functor check.
            return EvalFunctorForm(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesFirstPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The subject is the head of the CodeBetween variable in env, not a value from a
            // frame.
            var x = env.lookupVariable(SymbolCatalog.CodeBetween).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            // Each pattern check starts from an empty frame so that no outside bindings take part
            // in the match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchSchArgs is applied once with an InterleavingMatcher over env, and its frames
            // are passed to flatmap with a second, separately built InterleavingMatcher list keyed
            // by Sch and the same subject. Any result other than the shared empty-stream instance
            // counts as a match.
            if ((h = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.InterleavingMatcher(env), null), x, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.InterleavingMatcher(env), null), x, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                // Only the exact empty-stream instance leads here.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesSecondPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Uses the same CodeBetween subject as MatchesFirstPattern, but matches it with
            // SequenceMatcher.
            var x = env.lookupVariable(SymbolCatalog.CodeBetween).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same two-stage matcher application as MatchesFirstPattern, built from
            // SequenceMatcher instances.
            if ((h = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.SequenceMatcher(env), null), x, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.SequenceMatcher(env), null), x, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesThirdPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // This check and MatchesFourthPattern take the head of S1 rather than CodeBetween.
            var x = env.lookupVariable(SymbolCatalog.S1).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same two-stage matcher application, built from TypeCheckMatcher instances.
            if ((h = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.TypeCheckMatcher(env), null), x, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.TypeCheckMatcher(env), null), x, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesFourthPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Uses the same S1 subject as MatchesThirdPattern.
            var x = env.lookupVariable(SymbolCatalog.S1).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same two-stage matcher application, built from BindingFrameMatcher instances, with
            // the result tested against the shared empty stream.
            if ((h = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.BindingFrameMatcher(env), null), x, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FlatmapClosureAtom.BindingFrameMatcher(env), null), x, env))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The form must be headed by AmpSeq. A null from the functor check means no match.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq)) != null)
            {
                // Only the cdr after AmpSeq goes on to z1160109, with the incoming frame
                // unchanged.
                return z1160109(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // Any other form yields the empty stream, which EvalFlatMapHead and
                // EvalInterleaved read as failure.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
