using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq {

    [System.Serializable]
    public class PatternMatchClosure : ClosureAtom
    {
        public int closureid = 0;

        public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable match = MatchSegmentAtom(exp.car, frame, env, globals);
            return match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame initialFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.Stats1, (Flowable)segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable match = MatchHead(exp, cframe, env, globals);
                if (!ReferenceEquals(match, KStream.theEmptyStream))
                {
                    return match.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 6, new object[] { exp, iseg, initialFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchHead(exp, cframe, env, globals);
        }

        public Flowable MatchHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            if (!AMHelper.isType(OnErrorSymbols.MultilineStatementRule, exp.car, env, globals))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.MStat, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(OnErrorSymbols.Stats2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable ExpandTemplate(Environment env, Globals globals)
        {
            var sequence = env.lookupVariable(OnErrorSymbols.SeqKeyword);

            Flowable leadingStats;
            if (ReferenceEquals(env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.Stats1).crossCons((Flowable)Compound.nil), null, globals).getHead(), Globals.FALSE))
            {
                leadingStats = env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(OnErrorSymbols.Stats1).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)), null, globals);
            }
            else
            {
                leadingStats = env.lookupVariable(OnErrorSymbols.Segment).apply((Compound)Compound.nil, null, globals);
            }

            Flowable multilineStat = env.lookupVariable(OnErrorSymbols.GenerateResumeNextMultipleStat).apply(env.lookupVariable(OnErrorSymbols.MStat).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)), null, globals);

            Flowable trailingStats;
            if (ReferenceEquals(env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.Stats2).crossCons((Flowable)Compound.nil), null, globals).getHead(), Globals.FALSE))
            {
                trailingStats = env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(OnErrorSymbols.Stats2).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)), null, globals);
            }
            else
            {
                trailingStats = env.lookupVariable(OnErrorSymbols.Segment).apply((Compound)Compound.nil, null, globals);
            }

            return sequence.apply(leadingStats.crossAppend(multilineStat.crossCons(trailingStats.crossAppend((Flowable)Compound.nil))), null, globals);
        }

        public Flowable MatchTail(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable match = MatchResultAdjoin(BindSingleMatch(exp.car, frame, env, globals), env, globals);
            return match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchTailFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchResultAdjoin(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable result = ExpandSolutions(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            if (result.isSingletonStream())
            {
                return ReferenceEquals(result, Globals.FALSE) ? KStream.theEmptyStream : matchresult;
            }
            return result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { matchresult }));
        }

        public Flowable ExpandSolutions(Environment env, Globals globals)
        {
            return env.lookupVariable(OnErrorSymbols.IsSegment).apply(env.lookupVariable(OnErrorSymbols.Stats).crossCons((Flowable)Compound.nil), null, globals);
        }

        public Flowable BindSingleMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(OnErrorSymbols.Stats, (Flowable)exp));
        }

        public Flowable EvaluateConjunction(Environment env, Globals globals)
        {
            bool wrapInTry = !ReferenceEquals(env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.ExtraParams).crossCons((Flowable)Compound.nil), null, globals).getHead(), Globals.FALSE)
                && ReferenceEquals(env.lookupVariable(OnErrorSymbols.ContainsMoreThanOneStat).apply(env.lookupVariable(OnErrorSymbols.Stats).crossCons((Flowable)Compound.nil), null, globals).getHead(), Globals.FALSE);
            if (!wrapInTry)
            {
                return DefineAndForceSolutions(env, globals);
            }
            Flowable body = env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.Stats).crossAppend((Flowable)Compound.nil), null, globals);
            Flowable catchClause = env.lookupVariable(OnErrorSymbols.CatchKeyword).apply(env.lookupVariable(OnErrorSymbols.SeqKeyword).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals);
            Flowable catches = env.lookupVariable(OnErrorSymbols.CatchesKeyword).apply(catchClause.crossCons((Flowable)Compound.nil), null, globals);
            return env.lookupVariable(OnErrorSymbols.TryKeyword).apply(body.crossCons(catches.crossCons((Flowable)Compound.nil)), null, globals);
        }

        public Flowable DefineAndForceSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(OnErrorSymbols.PrevComments, env.lookupVariable(OnErrorSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            Flowable mapped = env.lookupVariable(OnErrorSymbols.MapSegment).apply(new PatternMatchClosure(2, env, globals).crossCons(env.lookupVariable(OnErrorSymbols.Stats).crossCons((Flowable)Compound.nil)), null, globals);
            Flowable flattened = env.lookupVariable(OnErrorSymbols.SegmentFlatten).apply(mapped.crossCons((Flowable)Compound.nil), null, globals);
            ((Sexp)env.defineVariable(OnErrorSymbols.Result, env.lookupVariable(OnErrorSymbols.GetResumeNextCall).apply(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend(flattened.crossAppend((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            if (ReferenceEquals(env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.PrevComments).crossCons((Flowable)Compound.nil), null, globals).getHead(), Globals.FALSE))
            {
                return env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.Result).crossCons(env.lookupVariable(OnErrorSymbols.PrevComments).crossAppend((Flowable)Compound.nil)), null, globals);
            }
            return env.lookupVariable(OnErrorSymbols.Result);
        }

        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return frame.addBinding(new Binding(OnErrorSymbols.Stat, (Flowable)exp.car));
        }

        public Flowable EvaluateMembership(Environment env, Globals globals)
        {
            if (ReferenceEquals(TestMembership(env, globals).getHead(), Globals.FALSE))
            {
                return ExtractAccumulated(env, globals);
            }
            return AppendToAccumulator(env, globals);
        }

        public Flowable TestMembership(Environment env, Globals globals)
        {
            Sexp stat = env.lookupVariable(OnErrorSymbols.Stat).getHead();
            if (!ReferenceEquals(CheckMatchType(stat, PairFrame.nil, env, globals), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable CheckMatchType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(OnErrorSymbols.InvalidStatRule, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable AppendToAccumulator(Environment env, Globals globals)
        {
            var comments = env.lookupVariable(OnErrorSymbols.PrevComments).crossAppend(env.lookupVariable(OnErrorSymbols.Stat).crossCons((Flowable)Compound.nil));
            env.setVariable(OnErrorSymbols.PrevComments, env.lookupVariable(OnErrorSymbols.Segment).apply(comments, null, globals)).forceAllSolutions();
            return env.lookupVariable(OnErrorSymbols.Segment).apply((Compound)Compound.nil, null, globals);
        }

        public Flowable ExtractAccumulated(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(OnErrorSymbols.TmpPrevComments, env.lookupVariable(OnErrorSymbols.PrevComments))).forceAllSolutions();
            env.setVariable(OnErrorSymbols.PrevComments, env.lookupVariable(OnErrorSymbols.Segment).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
            return env.lookupVariable(OnErrorSymbols.GenerateLinqDelegate).apply(env.lookupVariable(OnErrorSymbols.Stat).crossCons(env.lookupVariable(OnErrorSymbols.TmpPrevComments).crossAppend((Flowable)Compound.nil)), null, globals);
        }

        public Flowable MatchPairSequence(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable match = MatchPairHead(exp.car, frame, env, globals);
            return match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPairSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindPairSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(OnErrorSymbols.ExtraParams, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable match = MatchFunctorCall(exp, cframe, env, globals);
            return match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp, env, globals }));
        }

        public Flowable BindPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(OnErrorSymbols.DeclStat, (Flowable)exp));
        }

        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.DefListKeyword);
            if (!ReferenceEquals(exp, null))
            {
                return MatchTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.ModifierList, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.Decls, (Flowable)exp.car));
            return cframe;
        }

        public Flowable EvaluateLetBinding(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(OnErrorSymbols.Initializations, env.lookupVariable(OnErrorSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
            BindLetValues(env, globals).forceAllSolutions();
            if (ReferenceEquals(env.lookupVariable(OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(OnErrorSymbols.Initializations).crossCons((Flowable)Compound.nil), null, globals).getHead(), Globals.FALSE))
            {
                Flowable initStats = env.lookupVariable(OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(OnErrorSymbols.Initializations).crossCons(env.lookupVariable(OnErrorSymbols.ExtraParams).crossAppend((Flowable)Compound.nil)), null, globals);
                return env.lookupVariable(OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(OnErrorSymbols.DeclStat).crossCons(initStats.crossCons((Flowable)Compound.nil)), null, globals);
            }
            return env.lookupVariable(OnErrorSymbols.DeclStat);
        }

        public Flowable BindLetValues(Environment env, Globals globals)
        {
            Sexp extracted = env.lookupVariable(OnErrorSymbols.ExtractVariableDeclInitializations).apply(env.lookupVariable(OnErrorSymbols.DeclStat).crossCons((Flowable)Compound.nil), null, globals).getHead();
            Flowable match = MatchLetExpression(extracted, PairFrame.nil, env, globals);
            if (!ReferenceEquals(match, KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)(object)match.getHead());
                return StoreLetResult(env, globals);
            }
            return Compound.nil;
        }

        public Flowable StoreLetResult(Environment env, Globals globals)
        {
            env.setVariable(OnErrorSymbols.Initializations, env.lookupVariable(OnErrorSymbols.Inits)).forceAllSolutions();
            return env.setVariable(OnErrorSymbols.DeclStat, env.lookupVariable(OnErrorSymbols.NewDecl));
        }

        public Flowable MatchLetExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)OnErrorSymbols.EPair);
            if (!ReferenceEquals(exp, null))
            {
                return MatchLetArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchLetArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.Inits, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(OnErrorSymbols.NewDecl, (Flowable)exp.car));
            return cframe;
        }

        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
            case 8:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = ExpandTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 7:
                result = MatchSequenceFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6:
                result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = EvaluateConjunction(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 4:
                result = MatchTailFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                if (ReferenceEquals(arg, Globals.FALSE))
                {
                    return KStream.theEmptyStream;
                }
                result = (Flowable)state[0];
                break;
            case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                result = EvaluateLetBinding(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 1:
                result = MatchPairFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                result = BindPairHead((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return result;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            switch (closureid)
            {
            case 2:
                match = MatchSingleElement(args, env, globals);
                if (!ReferenceEquals(match, KStream.theEmptyStream))
                {
                    result = EvaluateMembership(env.adjoin((Frame)(object)match.getHead()), globals);
                }
                break;
            case 3:
                match = MatchSequence(args, env, globals);
                if (!ReferenceEquals(match, KStream.theEmptyStream))
                {
                    if (!ReferenceEquals(exp, OnErrorSymbols.CallXOperator))
                    {
                        result = ExpandTemplate(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    else
                    {
                        result = match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 8, new object[] { globals }));
                    }
                }
                break;
            case 1:
                match = MatchTail(args, env, globals);
                if (!ReferenceEquals(match, KStream.theEmptyStream))
                {
                    if (!ReferenceEquals(exp, OnErrorSymbols.CallXOperator))
                    {
                        result = EvaluateConjunction(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    else
                    {
                        result = match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { globals }));
                    }
                }
                break;
            case 0:
                match = MatchPairSequence(args, env, globals);
                if (!ReferenceEquals(match, KStream.theEmptyStream))
                {
                    if (!ReferenceEquals(exp, OnErrorSymbols.CallXOperator))
                    {
                        result = EvaluateLetBinding(env.adjoin((Frame)(object)match.getHead()), globals);
                    }
                    else
                    {
                        result = match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { globals }));
                    }
                }
                break;
            }
            if (ReferenceEquals(match, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, OnErrorSymbols.CallXOperator))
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
            return new PatternMatchClosure(closureid, env, null);
        }
    }
};
