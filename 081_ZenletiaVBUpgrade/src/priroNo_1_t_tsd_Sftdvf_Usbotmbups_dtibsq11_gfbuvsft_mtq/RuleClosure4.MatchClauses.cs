/*
 * Scans a clause list for elements whose statement passes a pattern test, binding the elements
 * before and after each candidate as segments, and rebuilds the sequence around a rewritten
 * statement. MatchClausesFrom walks the list and keeps S1 bound to the prefix already passed. For
 * each element, MatchClauseList binds Stat, and ContinueWithMatch keeps the frame only if
 * EvaluateUnlessFalse accepts it. InitializeRuleVariables and RunRuleQuery expect Stat, S1 and S2
 * to be bound in the environment already; they pick a try-form rewrite, an expansion rewrite, or
 * an unchanged rebuild. Results are lazy Flowable streams, and a hit returns immediately,
 * interleaved with a deferred continuation of the search.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class RuleClosure4 : ClosureAtom
    {
        public Flowable MatchClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchClausesFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// iseg marks where the list started. The span from iseg to the current position is the
        /// prefix that is bound as S1.
        /// </summary>
        public Flowable MatchClausesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The caller's frame is kept unchanged so the deferred continuation can start again
            // without the S1 binding added below.
            Frame bframe = cframe;
            Flowable ss = null;
            // Starts as an empty span, since iseg equals exp on the first call.
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(ParserSymbols.S1, prefix));
            while (exp != Compound.nil)
            {
                // On the first element that yields frames, those frames are returned at once. They
                // are interleaved with a promise that carries the current position, the list start
                // and the original frame, so later matches are produced lazily instead of being
                // searched eagerly here.
                if ((ss = MatchClauseList(exp, cframe, env, globals)) != KStream.theEmptyStream) return ss.interleave(new GenericPromise(this, 35, new object[] { exp, iseg, bframe, env, globals }));
                exp = exp.cdr;
                // Widens the bound prefix in place, so it covers every element skipped so far.
                prefix.setEnd(exp);
            }
            // The loop ends only when exp is nil, so this call always returns the empty stream.
            return MatchClauseList(exp, cframe, env, globals);
        }
        public Flowable MatchClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty clause list produces no frames.
            if (exp != Compound.nil)
            {
                // Binds the head element as Stat and filters it. The surviving frames are
                // flat-mapped through continuation 34, together with the remaining elements.
                return ContinueWithMatch(AddMatchBinding(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        public Flowable BindRestOfSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// iseg is not used. S2 covers everything from exp to the end of the list, so the whole
        /// suffix becomes one segment.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return (cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil))));
        }
        public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty match is passed through without evaluating the test.
            if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
            Flowable result = null;
            // The test runs in an environment extended with the candidate frame, so that Stat
            // resolves to the element under consideration.
            result = EvaluateUnlessFalse(env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
            else if (result.isSingletonStream())
            {
                // For a single answer, any value other than FALSE keeps the original frame rather
                // than the test's value. FALSE drops the candidate.
                if (result != Globals.FALSE) result = matchresult; else result = KStream.theEmptyStream;
            }
            else result = result.flatmap(new GenericInternalFunction(this, 33, new object[] { matchresult }));
            return result;
        }
        public Flowable EvaluateUnlessFalse(Environment env, Globals globals)
        {
            // The inner ternary negates TestPatternMatch. If Stat is of the
            // NonDiscardableStructure type, the test gives TRUE, the negation gives FALSE, and the
            // whole call returns FALSE. Only statements outside that type go on to
            // CheckMatchResults.
            return (TestPatternMatch(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : CheckMatchResults(env, globals);
        }
        public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ParserSymbols.Stat, exp));
            return cframe;
        }
        public Flowable TestPatternMatch(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
            Flowable res = null;
            Frame matchresult = PairFrame.nil;
            // Any non-empty result counts as TRUE. The frame from MatchTypeOrEmpty is not used
            // afterwards.
            if ((res = MatchTypeOrEmpty(stat, PairFrame.nil, env, globals)) != KStream.theEmptyStream) return Globals.TRUE;
            res = PairFrame.nil;
            return Globals.FALSE;
        }
        public Flowable MatchTypeOrEmpty(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            // Returns the frame it was given unchanged when the type check passes, so the result
            // is PairFrame.nil when called from TestPatternMatch.
            if (!AMHelper.isType(ParserSymbols.NonDiscardableStructure, expr, env, globals)) return KStream.theEmptyStream;
            return cframe;
        }
        public Flowable CheckMatchResults(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
            Flowable res = null;
            Frame matchresult = PairFrame.nil;
            // The check starts from an empty frame, so bindings made by earlier clauses do not
            // affect the scheme-argument match.
            if ((res = MatchSchemeArgs(stat, matchresult, env, globals)) != KStream.theEmptyStream) return Globals.TRUE;
            res = PairFrame.nil;
            return Globals.FALSE;
        }
        public Flowable MatchSchemeArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable actions = null;
            // The same SchemeArgsMatcher list is built twice: once for the initial match, and once
            // for the continuation that binds results under Sch.
            actions = new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure4.SchemeArgsMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new RuleClosure4.SchemeArgsMatcher(env), null), exp, env));
            // Each match found is passed to continuation 32 with the statement itself.
            return actions.flatmap(new GenericInternalFunction(this, 32, new object[] { exp, env, globals }));
        }
        public Flowable ApplyMatcherArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Follows the same shape as MatchSchemeArgs, but uses RuleMatcherFunc and adds no
            // further flat-map step.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure4.RuleMatcherFunc(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new RuleClosure4.RuleMatcherFunc(env), null), exp, env));
        }
        public Flowable InitializeRuleVariables(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(ParserSymbols.Result, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.NewStat, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(ParserSymbols.VarName, Compound.nil)).forceAllSolutions();
            // VarName is defined as nil first and then overwritten, so the variable exists in env
            // before it is assigned.
            env.setVariable(ParserSymbols.VarName, CollectVariableNames(env, globals)).forceAllSolutions();
            return RunRuleQuery(env, globals);
        }
        public Flowable RunRuleQuery(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(ParserSymbols.Stat).getHead();
            Flowable match = null;
            Frame matchresult = PairFrame.nil;
            // A try form is checked first. If it matches, the expansion pattern is never
            // attempted.
            if ((match = MatchExpressionFunctor(stat, matchresult, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used. Any further solutions are
                // ignored.
                env = env.adjoin((Frame)match.getHead());
                return RunSecondQuery(env, globals);
            }
            // The second pattern binds its results under Sch2, which RunNegatedQuery reads
            // afterwards.
            if ((match = new MatchSchArgs().apply(new SchMatcherFuncList(new RuleClosure4.ExpansionMatcher(env), null), stat, matchresult, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch2, new SchMatcherFuncList(new RuleClosure4.ExpansionMatcher(env), null), stat, env))) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                return RunNegatedQuery(env, globals);
            }
            // If neither pattern matches, the environment is extended with an empty frame.
            match = PairFrame.nil;
            env = env.adjoin((Frame)match.getHead());
            // Rebuilds the sequence as S1, then Stat, then S2, leaving the statement unchanged.
            return env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))), null, globals);
        }
        public Flowable RunNegatedQuery(Environment env, Globals globals)
        {
            // NewStat is built with Caret over Sch2 and a Structure. The Structure holds St1, then
            // InternalBody after it passes through DiscardVariables, then St2.
            env.setVariable(ParserSymbols.NewStat, env.lookupVariable(ParserSymbols.CaretKeyword).apply(env.lookupVariable(ParserSymbols.Sch2).crossCons(env.lookupVariable(ParserSymbols.Structure).apply(env.lookupVariable(ParserSymbols.St1).crossAppend(env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.InternalBody).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.St2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // IsEqual is negated twice. If NewStat equals Stat, the inner ternary gives FALSE and
            // the outer one picks ReturnNewSolutions. If they differ, the sequence S1, NewStat, S2
            // is rebuilt and passed through DiscardVariables.
            return (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NewStat).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? ReturnNewSolutions(env, globals) : env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewStat).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable ReturnNewSolutions(Environment env, Globals globals)
        {
            // When the rewrite changes nothing, the current VarName values are placed before the
            // existing BannedVariables, and the result is stored back.
            env.setVariable(ParserSymbols.BannedVariables, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.VarName).crossAppend(env.lookupVariable(ParserSymbols.BannedVariables).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            // The original Stat is kept in the rebuilt sequence, because the rewrite produced an
            // equal statement.
            return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable RunSecondQuery(Environment env, Globals globals)
        {
            // NewStat is DiscardTry applied to the VarName values followed by Stat.
            env.setVariable(ParserSymbols.NewStat, env.lookupVariable(ParserSymbols.DiscardTry).apply(env.lookupVariable(ParserSymbols.VarName).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Uses the same equality branch as RunNegatedQuery. An equal result goes to
            // ReturnAccumulated; a different result replaces Stat with NewStat in the sequence.
            return (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NewStat).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? ReturnAccumulated(env, globals) : env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewStat).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable ReturnAccumulated(Environment env, Globals globals)
        {
            // Has the same effect as ReturnNewSolutions: VarName is added to BannedVariables, and
            // the sequence is rebuilt with the original Stat.
            env.setVariable(ParserSymbols.BannedVariables, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.VarName).crossAppend(env.lookupVariable(ParserSymbols.BannedVariables).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        public Flowable MatchExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is the statement confirmed as a TryKeyword form. Its arguments,
            // which follow the functor, are what get matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TryKeyword)) != null) return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list yields no frames, so a try form with no arguments never
            // matches.
            if (exp != Compound.nil)
            {
                // Matches the first argument, then passes its frames to continuation 31 along with
                // the remaining arguments.
                return MatchTryArgument(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
            }
            else return KStream.theEmptyStream;
        }
        public Flowable BindWildcardSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindWildcardAtom(exp, exp, cframe, env, globals);
        }
        public Flowable BindWildcardAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // iseg is not used. Rest is bound to the entire suffix, from exp to nil.
            return (cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil))));
        }
    }
}
