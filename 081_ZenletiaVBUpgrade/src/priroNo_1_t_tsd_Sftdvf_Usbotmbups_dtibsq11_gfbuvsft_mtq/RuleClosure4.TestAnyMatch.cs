/*
 * Runs pattern tests for the expression bound to Stat or Stat2. The tests check whether it is an
 * equals form, whether its arguments match alternative or segment patterns, and how a seq list
 * splits into segments. Each matcher returns a stream of frames, and the predicates turn an empty
 * or non-empty stream into Globals.FALSE or Globals.TRUE. The segment searches bind S1 or S2 to a
 * SegmentAtom that grows by one element per step. They return the first non-empty result
 * interleaved with a promise that carries the loop state for later alternatives.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq{
#pragma warning disable 1591
    public partial class RuleClosure4 : ClosureAtom
    {
        /// <summary>
        /// Yields Globals.TRUE or Globals.FALSE. It first matches Stat against alternative patterns
        /// and filters the frames through internal function 53. If any frame survives, the answer
        /// depends on VarUsedInCode. If none survives, segment patterns are tried, and TRUE comes
        /// back only when that filtered stream is empty as well.
        /// </summary>
        public Flowable TestAnyMatch(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
            Flowable tflow = null;
            Frame winnow;
            winnow = PairFrame.nil;
            tflow = MatchAlternatives(stat, winnow, env, globals);
            // Assignment and test happen together. Emptiness is judged by reference against the
            // shared KStream.theEmptyStream instance, so a stream that is empty but is a different
            // object would count as a match.
            if ((tflow = tflow.flatmap(new GenericInternalFunction(this, 53, (object) env, (object) globals))) != KStream.theEmptyStream)
            {
                // Only the first surviving frame is used. It must be adjoined before the lookups
                // below, so that they see the bindings the match produced.
                env = env.adjoin((Frame)tflow.getHead());
                // Builds the argument list (NewVarName Stat E), where E is EqualsKeyword applied
                // to ((IdKeyword InternalVarName) Value), and applies VarUsedInCode to it. The
                // result is negated: a FALSE head gives TRUE, and any other head gives FALSE.
                return env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.InternalVarName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE;
            }
            else
            {
                Flowable tflow2 = null;
                Frame winnow2;
                winnow2 = PairFrame.nil;
                tflow2 = MatchArguments(stat, winnow2, env, globals);
                // Only emptiness matters here; the frames of this filtered stream are never read.
                if (tflow2.flatmap(new GenericInternalFunction(this, 55, (object) env, (object) globals)) != KStream.theEmptyStream)
                {
                    return Globals.FALSE;
                }
                else
                {
                    tflow = PairFrame.nil;
                    return Globals.TRUE;
                }
            }
        }

        /// <summary>
        /// Short-circuit chain. It returns FALSE when InternalVarName and NewVarName are not
        /// IsEqual, and FALSE when Stat is an equals form according to HasMatch. Otherwise it
        /// returns the VarUsedInCode stream for (NewVarName Some2) itself, not negated as
        /// CheckGuardedAlternative does.
        /// </summary>
        public Flowable CheckGuardedMatch(Environment env, Globals globals)
        {
            return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.InternalVarName).crossCons(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : HasMatch(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Some2).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Runs MatchSchArgs with a segment pattern matcher over exp from cframe. It then flat-maps
        /// every resulting frame through a Sch matcher built from a second, separate segment
        /// matcher on the same exp and env.
        /// </summary>
        public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new SegmentPatternMatcher(env), null), exp, env));
        }

        /// <summary>
        /// Gives TRUE exactly when MatchBody returns anything other than the shared empty stream
        /// for Stat, starting from an empty frame.
        /// </summary>
        public Flowable HasMatch(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
            Flowable tflow = null;
            Frame winnow;
            winnow = PairFrame.nil;
            if ((tflow = MatchBody(stat, winnow, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                tflow = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The functor check returns null unless exp is headed by EqualsKeyword. On success,
            // cdr drops the functor, so for (= x 1) the tail (x 1) is passed on.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
            {
                return MatchSegments2(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSegments2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to a SegmentAtom covering the whole tail through nil, and returns the
        /// extended frame as the result stream. In this branch, therefore, only a failed functor
        /// check upstream yields the empty stream.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable CheckGuardedAlternative(Environment env, Globals globals)
        {
            // Same guards as CheckGuardedMatch, but HasAlternativeMatch is used. The final
            // VarUsedInCode result is negated, so TRUE comes back only when that call's head is
            // FALSE.
            return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.InternalVarName).crossCons(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : HasAlternativeMatch(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Some2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
        }

        public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Mirrors MatchArguments, but with alternative pattern matchers in both the
            // MatchSchArgs step and the Sch flat-map.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new AlternativePatternMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new AlternativePatternMatcher(env), null), exp, env));
        }

        /// <summary>
        /// Same emptiness test as HasMatch, routed through the alternative-body chain.
        /// </summary>
        public Flowable HasAlternativeMatch(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
            Flowable tflow = null;
            Frame winnow;
            winnow = PairFrame.nil;
            if ((tflow = MatchAlternativeBody(stat, winnow, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                tflow = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchAlternativeBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
            {
                return MatchAlternativeTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAlternativeSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // As in BindSegment: Rest is bound to the full argument tail, and the frame is
            // returned as the stream.
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Differs from HasMatch and HasAlternativeMatch only in reading Stat2 rather than Stat.
        /// </summary>
        public Flowable HasSequenceMatch(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat2).getHead();
            Flowable tflow = null;
            Frame winnow;
            winnow = PairFrame.nil;
            if ((tflow = MatchSequence(stat, winnow, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                tflow = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
            {
                return MatchSequenceTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchRepeatedItems(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts only SeqKeyword-headed forms and passes their argument tail on; any other
            // shape yields the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
            {
                return MatchRepeatedTail(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchRepeatedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveMatches(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches for a split of the list. S1 is a prefix segment starting at iseg, and the
        /// remainder is matched by MatchInterleaved. For (a b c), S1 is tried as (), (a), (a b),
        /// then (a b c) with a nil remainder, and the search stops at the first non-empty match.
        /// </summary>
        public Flowable InterleaveMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable rflow = null;
            // Start and end are the same cell at first, so S1 begins as an empty segment.
            SegmentAtom sHead = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.S1, sHead));
            while (exp != Compound.nil)
            {
                if ((rflow = MatchInterleaved(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise gets startFrame, the frame before S1 was bound, together with
                    // the current position, so later splits are produced lazily and interleaved
                    // with this one.
                    return rflow.interleave(new GenericPromise(this, 51, (object) exp, (object) iseg, (object) startFrame, (object) env, (object) globals));
                }
                else
                {
                    exp = exp.cdr;
                    // Mutates the atom already bound in cframe, so S1 grows without a new binding.
                    // This is also why the atom is not shared across promises.
                    sHead.setEnd(exp);
                }

            }

            // Reached only when no proper prefix worked; S1 now spans the whole list, and the
            // empty remainder is tried.
            return MatchInterleaved(exp, cframe, env, globals);
        }

        public Flowable MatchInterleaved(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPairs(exp, cframe, env, globals);
        }

        public Flowable MatchPairs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For an empty list there is nothing to consume, so only the branch that binds
            // IsDeclaration to FALSE is possible.
            if (Compound.nil == exp)
            {
                return BindNextElement(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else
            {
                {
                    Flowable firstMatches = MatchFirstElement(exp.car, cframe, env, globals);
                    // Two alternatives are interleaved. The first element is matched by
                    // MatchAndFlatten and its frames are continued by internal function 50. In the
                    // other alternative, nothing is consumed: FALSE is consed in front so that
                    // BindNextElement binds IsDeclaration to FALSE and keeps the whole list.
                    return (KStream.theEmptyStream != firstMatches) ?
                        (firstMatches.flatmap(new GenericInternalFunction(this, 50, (object) exp, (object) env, (object) globals)).interleave(BindNextElement(new Compound(Globals.FALSE, exp), cframe, env, globals))) : BindNextElement(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }

            }

        }

        public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchAndFlatten(exp, cframe, env, globals);
        }

        public Flowable BindNextElement(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // MatchPairs always passes a freshly consed cell, so from there the nil branch is
            // never taken.
            if (exp != Compound.nil)
            {
                // Binds IsDeclaration to the head, which is FALSE on the no-consume path, and
                // continues with the tail.
                cframe = cframe.addBinding(new Binding(ParserSymbols.IsDeclaration, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return MatchRemainingSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same growing-segment search as InterleaveMatches, but it binds S2, tests each remainder
        /// with EvaluateSequence, and resumes through promise 49.
        /// </summary>
        public Flowable MatchRemainingSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable rflow = null;
            SegmentAtom sHead = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.S2, sHead));
            while (exp != Compound.nil)
            {
                if ((rflow = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return rflow.interleave(new GenericPromise(this, 49, (object) exp, (object) iseg, (object) startFrame, (object) env, (object) globals));
                }
                else
                {
                    exp = exp.cdr;
                    sHead.setEnd(exp);
                }

            }

            // All prefixes failed; S2 covers the whole remaining list, and EvaluateSequence gets
            // nil.
            return EvaluateSequence(exp, cframe, env, globals);
        }
    }
#pragma warning restore 1591
}
