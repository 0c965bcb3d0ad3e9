/*
 * Matches parsed s-expression terms against a fixed pattern, collects variable bindings in frames,
 * tests side conditions and builds a rewritten term. Every matching step returns a Flowable
 * stream. A failed shape or functor check gives KStream.theEmptyStream, a completed binder gives
 * its frame, and a step that can succeed in several ways gives a flat-mapped or interleaved
 * stream. Functor checks through WfeHelper accept a term headed by a given keyword and pass its
 * argument list to a binder. Continuations are GenericInternalFunction or GenericPromise objects
 * on this closure, tagged with a number and carrying the remaining list, the environment and
 * globals. BuildCrossProduct and EvaluateConjunction read values by name through
 * env.lookupVariable rather than from the frames directly.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class StreamClosure: ClosureAtom
    {

        /// <summary>
        /// Accepts only a term headed by VariableKeyword; any other term yields the empty stream,
        /// which callers treat as no match.
        /// </summary>
        public Flowable EvaluateTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The check returns null on mismatch. Otherwise it reassigns exp to a Compound whose
            // cdr holds the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VariableKeyword)) != null)
                return EvaluateCarThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with EvaluateSecondForm and feeds each resulting frame to
        /// continuation 30 together with the unmatched rest of the list. An empty list gives no
        /// results.
        /// </summary>
        public Flowable EvaluateCarThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateSecondForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on a list of exactly one element, binding VarType to it. Both nil and a
        /// list of two or more elements fail.
        /// </summary>
        public Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same exactly-one test as in BindOneArgument: for (x) the cdr is nil and the binding
            // happens, while for (x y) the cdr is not nil and the result is empty.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The frame itself is returned as the single successful result; addBinding's
                // return value is what carries the new binding.
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarType, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a term headed by VarKeyword and passes its arguments to BindTwoArguments2.
        /// </summary>
        public Flowable EvaluateSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VarKeyword)) != null)
                return BindTwoArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments. It binds the first to VarName and matches the second as
        /// an InitValue form through EvaluateThirdForm.
        /// </summary>
        public Flowable BindTwoArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list fails before any binding is made.
            bool noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return KStream.theEmptyStream;
            // After stepping past the first argument, exactly one must remain. For (n v) this
            // leaves (v) and matching continues; for (n) or (n v w) the result is empty.
            noMatch = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch)
                return EvaluateThirdForm(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a term headed by InitValue and binds its single argument through
        /// BindOneArgument.
        /// </summary>
        public Flowable EvaluateThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.InitValue)) != null)
                return BindOneArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Expr to the single element of a one-element list and returns the extended frame.
        /// Any other length yields the empty stream.
        /// </summary>
        public Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, (Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Builds the replacement term from the bound variables. Elements bound elsewhere in this
        /// class as segments (S1, S2, S5) are joined with crossAppend, and single elements are
        /// joined with crossCons. The resulting shape is seq(S1 ++ [Decl] ++ S2 ++ [caret(Sch,
        /// structure(St1 ++ [seq(S3 ++ [equals(id(_), Assign1)] ++ S4 ++ [A2] ++ S5)] ++ St2))] ++
        /// S6), passed as the single argument of DiscardVariables.
        /// </summary>
        public Flowable BuildCrossProduct(Environment env, Globals globals)
        {
            Flowable discardVariables = env.lookupVariable(ParserSymbols.DiscardVariables);
            Flowable seqKeyword = env.lookupVariable(ParserSymbols.SeqKeyword);
            Flowable s1 = env.lookupVariable(ParserSymbols.S1);
            Flowable decl = env.lookupVariable(ParserSymbols.Decl);
            Flowable s2 = env.lookupVariable(ParserSymbols.S2);
            Flowable caretKeyword = env.lookupVariable(ParserSymbols.CaretKeyword);
            Flowable sch = env.lookupVariable(ParserSymbols.Sch);
            Flowable structure = env.lookupVariable(ParserSymbols.Structure);
            Flowable st1 = env.lookupVariable(ParserSymbols.St1);
            Flowable seqKeyword2 = env.lookupVariable(ParserSymbols.SeqKeyword);
            Flowable s3 = env.lookupVariable(ParserSymbols.S3);
            Flowable equalsKeyword = env.lookupVariable(ParserSymbols.EqualsKeyword);
            Flowable idKeyword = env.lookupVariable(ParserSymbols.IdKeyword);
            // The one-element list holding UnderscoreSeparator is built once and cached in
            // UsingDefaultsTable.UsingsCompoundSlot3, so later calls reuse the same Compound.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound usings = UsingDefaultsTable.UsingsCompoundSlot3;
            if (usings != null)
                usings = UsingDefaultsTable.UsingsCompoundSlot3;
            else
            {
                usings = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UsingDefaultsTable.UnderscoreSeparator, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UsingDefaultsTable.UsingsCompoundSlot3 = usings;
            }
            // The innermost call is built first: id applied to the cached list, then equals of
            // that and Assign1. The outer applications wrap it layer by layer, each passing null
            // and globals to apply.
            return discardVariables.apply(seqKeyword.apply(s1.crossAppend(decl.crossCons(s2.crossAppend(caretKeyword.apply(sch.crossCons(structure.apply(st1.crossAppend(seqKeyword2.apply(s3.crossAppend(equalsKeyword.apply(idKeyword.apply(usings, null, globals).crossCons(env.lookupVariable(ParserSymbols.Assign1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S4).crossAppend(env.lookupVariable(ParserSymbols.A2).crossCons(env.lookupVariable(ParserSymbols.S5).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(ParserSymbols.St2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S6).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry point for matching. It needs a list of exactly one pattern and starts from the
        /// empty PairFrame. Each frame produced by EvaluateFrameForm goes to continuation 28 with
        /// the environment and globals.
        /// </summary>
        public Flowable MatchEachPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
        {
            // Starting from PairFrame.nil means no bindings from earlier matches leak into this
            // one.
            Frame cframe = PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return EvaluateFrameForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Yields TRUE only when every condition holds: IsValidInitValue accepts Assign1, and
        /// VarUsedInCode reports VarName absent from each of four places. Each check runs only if
        /// the previous one passed, and any failure returns FALSE at once.
        /// </summary>
        public Flowable EvaluateConjunction(Environment env, Globals globals)
        {
            // Any head other than Globals.FALSE counts as true, following the convention used
            // throughout this method.
            if (env.lookupVariable(ParserSymbols.IsValidInitValue).apply(env.lookupVariable(ParserSymbols.Assign1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                Flowable notUsedInAssign;
                // This call takes three arguments: VarName, the caret form rebuilt from Sch, and
                // TheAssign. The later checks pass only VarName and one segment.
                if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.CaretKeyword).apply(env.lookupVariable(ParserSymbols.Sch).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.TheAssign).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() != Globals.FALSE)
                    notUsedInAssign = Globals.FALSE;
                else
                    notUsedInAssign = Globals.TRUE;
                if (notUsedInAssign.getHead() != Globals.FALSE)
                {
                    Flowable notUsedInS4;
                    if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S4).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                        notUsedInS4 = Globals.FALSE;
                    else
                        notUsedInS4 = Globals.TRUE;
                    if (notUsedInS4.getHead() != Globals.FALSE)
                    {
                        Flowable notUsedInSt2;
                        if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.St2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                            notUsedInSt2 = Globals.FALSE;
                        else
                            notUsedInSt2 = Globals.TRUE;
                        if (notUsedInSt2.getHead() != Globals.FALSE)
                        {
                            // The last condition, on S5, decides the result directly instead of
                            // going through another negated flag.
                            if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S5).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                                return Globals.FALSE;
                            else
                                return Globals.TRUE;
                        }
                        else
                            return Globals.FALSE;
                    }
                    else
                        return Globals.FALSE;
                }
                else
                    return Globals.FALSE;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Delegates unchanged to EvaluateSegmentForm.
        /// </summary>
        public Flowable EvaluateFrameForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegmentForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts a term headed by SeqKeyword and matches its body as a sequence with a leading
        /// segment.
        /// </summary>
        public Flowable EvaluateSegmentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
                return EvaluateSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the body twice: once as the scanning position and once as the fixed start of
        /// segment S1.
        /// </summary>
        public Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries every split of the list, binding S1 to the prefix before the current position. For
        /// body (a b c), S1 is first [] with a tried next, then [a] with b, then [a b] with c. The
        /// first position that yields results is returned interleaved with promise 26. That promise
        /// holds the current position, the start and rframe, the frame from before S1 was added.
        /// </summary>
        public Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame rframe = cframe;
            Flowable iterate = null;
            // The atom is created as an empty segment from iseg to exp. setEnd later widens it in
            // place.
            SegmentAtom segAtom = new SegmentAtom(iseg, exp);
            // The frame holds a reference to segAtom, so the setEnd calls below change what S1
            // covers in this frame.
            cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable)segAtom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A non-empty stream ends the scan. The remaining splits are left to the promise,
                // so they are explored lazily.
                if ((iterate = EvaluateSequencePair(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return iterate.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, rframe, env, globals }));
                exp = exp.cdr;
                // Extends S1 by one element before the next attempt.
                segAtom.setEnd(exp);
            }
            // The loop exits only when exp is nil, and EvaluateSequencePair returns the empty
            // stream for nil, so this call yields no results.
            return EvaluateSequencePair(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at the current position through EvaluateFormDispatch. It then chains
        /// continuations 22 and 25, the second carrying the elements after that element.
        /// </summary>
        public Flowable EvaluateSequencePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return EvaluateFormDispatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { env, globals })).flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts a segment scan for S2 at the given list, with an initially empty segment.
        /// </summary>
        public Flowable MatchSegmentFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentWithBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors MatchSegmentSequence. It binds S2 to a growing prefix, tries
        /// MatchSchemeArguments at each position and defers the remaining splits to promise 24.
        /// </summary>
        public Flowable MatchSegmentWithBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame rframe = cframe;
            Flowable iterate = null;
            SegmentAtom segAtom = new SegmentAtom(iseg, exp);
            // The frame holds a reference to segAtom, so the setEnd calls in the loop change what
            // S2 covers in this frame.
            cframe = cframe.addBinding(new Binding(ParserSymbols.S2, (Flowable)segAtom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((iterate = MatchSchemeArguments(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return iterate.interleave(new GenericPromise(this, 24, new object[] { exp, iseg, rframe, env, globals }));
                exp = exp.cdr;
                segAtom.setEnd(exp);
            }
            return MatchSchemeArguments(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the current element with MatchSchArgs, using a matcher list built on an
        /// EnvironmentMatcher2 for env. Each result passes through a SchMatcherInternalFunction
        /// keyed on Sch and then through continuation 23 with the rest of the list.
        /// </summary>
        public Flowable MatchSchemeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The two SchMatcherFuncList instances are built separately, each with its own
            // EnvironmentMatcher2 over the same env.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return new MatchSchArgs().apply(new SchMatcherFuncList(new StreamClosure.EnvironmentMatcher2(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new StreamClosure.EnvironmentMatcher2(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 23, new object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the whole remaining list as a segment, with no scanning.
        /// </summary>
        public Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindWholeSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // S5 covers everything from exp to the end of the list. For (x y) it covers both
            // elements, and for nil the segment is empty. The frame is returned as the single
            // result.
            return cframe = cframe.addBinding(new Binding(ParserSymbols.S5, (Flowable)new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Yields TRUE unless IsEqual reports VarName equal to UnderscoreSeparator.
        /// </summary>
        public Flowable CheckNotBound(Environment env, Globals globals)
        {
            // The comparison list is built fresh on each call from VarName and
            // UnderscoreSeparator. Any non-FALSE head counts as equal and gives FALSE.
            if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(UsingDefaultsTable.UnderscoreSeparator.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Globals.FALSE)
                return Globals.FALSE;
            else
                return Globals.TRUE;
        }

        /// <summary>
        /// Delegates unchanged to BindAndEvaluate with the same frame and environment.
        /// </summary>
        public Flowable EvaluateFormDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAndEvaluate(exp, cframe, env, globals);
        }

    }

}
