/*
 * Matches Kablok s-expressions against fixed list shapes and binds named parts into a Frame, and
 * runs a fixed sequence of skeleton-loading steps. EvaluateFirst accepts a one-element list
 * holding a RenamesToType form, and binds that form's first argument and its remaining arguments.
 * ExecuteSteps loads nine compiled skeletons into MySkeleton in turn and runs a step after each of
 * the first eight. FinishMatch then matches the ninth skeleton against an ActiveXSkeletonType form
 * with this shape: VbKey, then a greedy run of AliasType items bound as IsAlias, then a greedy run
 * of RenamesToType items bound as IsRenames, then the remainder bound as Rest. Matchers return
 * KStream.theEmptyStream on failure, which callers test by reference, and return a Frame on
 * success. Segments are SegmentAtom start/end pointers into the input list that are widened in
 * place.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    public partial class SegmentMatchClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a list of exactly one element. Nil or a longer list yields the empty
        /// stream, so ((RenamesToType a b)) can match but ((RenamesToType a) x) cannot.
        /// </summary>
        public Flowable EvaluateFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.MatchFunctorBody(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A null result from wfeFunctorCheckExpression means the form is not headed by
        /// RenamesToType and is treated as no match. On success only the cdr (the arguments,
        /// without the functor) goes on.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType);
            if (exp != null)
            {
                return this.BindFirstTerm(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument, so a form with no arguments fails. For (RenamesToType a b
        /// c), RenName is bound to a and the rest (b c) goes to BindRemainder2.
        /// </summary>
        public Flowable BindFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolNames.RenName, (Flowable)(exp.car)));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRemainder2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds VbCtrlFlag to a segment from exp to the end of the list, (b c) in the example
        /// above, and returns the extended frame as the match result.
        /// </summary>
        public Flowable BindRemainder2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.VbCtrlFlag, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Each skeleton is stored in MySkeleton before the step that follows it runs. Every stream
        /// is forced with forceAllSolutions, so each step has finished before the next skeleton
        /// overwrites MySkeleton.
        /// </summary>
        public Flowable ExecuteSteps(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.MySkeleton, Compound.nil)).forceAllSolutions();
            // The define on the line above creates MySkeleton in env before these setVariable
            // calls. Each such line builds the list (key BasicSkeletonsEnv) with crossCons,
            // applies LoadCompiled to it, applies Eval to that result and env.optimize(), and
            // stores the value.
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton1Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ApplyPatternRule(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton2Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ApplyRewriteRuleOnce(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton3Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ApplyRewriteRule(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton4Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ExpandRule(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton5Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ProcessSkeleton5(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton6Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ProcessSkeleton6(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton7Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ProcessSkeleton7(env, globals).forceAllSolutions();
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton8Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            this.ProcessSkeleton8(env, globals).forceAllSolutions();
            // The ninth skeleton gets no step of its own; FinishMatch reads it directly.
            env.setVariable(SymbolNames.MySkeleton, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.LoadCompiled).apply(((Sexp)ActiveXTypeAtoms.VbSkeleton9Key).crossCons(env.lookupVariable(SymbolNames.BasicSkeletonsEnv).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return this.FinishMatch(env, globals);
        }
        /// <summary>
        /// Only the head of MySkeleton is matched, starting from an empty frame. On success the
        /// first solution's frame, which holds IsAlias, IsRenames and Rest, is adjoined to env so
        /// that lookupVariable can find Rest; any later solutions are ignored.
        /// </summary>
        public Flowable FinishMatch(Environment env, Globals globals)
        {
            Sexp expPattern = env.lookupVariable(SymbolNames.MySkeleton).getHead();
            Flowable match = null;
            Frame frame = PairFrame.nil;
            if ((match = this.MatchFunctorArgs(expPattern, frame, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)match.getHead());
                // TmpSkeletons is replaced by the result of applying the function bound to Segment
                // to TmpSkeletons appended with Rest.
                return env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossAppend(env.lookupVariable(SymbolNames.Rest).crossAppend(Compound.nil)), null, globals));
            }
            else
            {
                // With no match, nil is returned and TmpSkeletons is left unchanged.
                return Compound.nil;
            }
        }
        /// <summary>
        /// The form must be headed by ActiveXSkeletonType; its arguments go to SkipLeadingToken.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ActiveXSkeletonType);
            if (exp != null)
            {
                return this.SkipLeadingToken(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be equalp to VbKey; it is dropped. An empty argument list or a
        /// different first token fails.
        /// </summary>
        public Flowable SkipLeadingToken(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && (exp.car.equalp(ActiveXTypeAtoms.VbKey) != false))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.MatchSegmentSequence2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// IsAlias is bound up front to a SegmentAtom whose start and end are both iseg, so it
        /// begins empty. setEnd then widens it in place after each element accepted, so the binding
        /// already in cframe sees the final extent. For (A1 A2 X), where A1 and A2 are AliasType
        /// forms and X is not, IsAlias covers A1 A2 and the tail starts at X.
        /// </summary>
        public Flowable MatchSegmentSequence2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame beforeClause = cframe;
            SegmentAtom myPattern = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.IsAlias, (Flowable)myPattern));
            while (exp != Compound.nil)
            {
                // Each element is matched against beforeClause, the frame left by the previous
                // element, so bindings from one element constrain the next. The tail still
                // continues from cframe.
                if ((result = this.MatchSingleTerm(exp.car, beforeClause, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        beforeClause = (Frame)result.getHead();
                    }
                    else
                    {
                        // When an element matches in more than one way, the loop stops here. Each
                        // alternative frame is passed through flatmap to a continuation object
                        // that carries the remaining list, iseg, env and globals.
                        return result.flatmap((InternalFunction)(new GenericInternalFunction(this, 26, new object[] {exp, iseg, env, globals})));
                    }
                }
                else
                {
                return this.MatchSegmentTail2(exp, cframe, env, globals);
                }
                // exp has already advanced past the accepted element, so setting the end here
                // keeps that element inside the segment.
                myPattern.setEnd(exp);
            }
            // Reached when every element matched, so the tail receives an empty list.
            return this.MatchSegmentTail2(exp, cframe, env, globals);
        }
        public Flowable MatchSingleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchTermFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Passing exp as both start and position makes the next segment begin empty where the
        /// previous one ended.
        /// </summary>
        public Flowable MatchSegmentTail2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentLoop2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same greedy scheme as MatchSegmentSequence2, but for RenamesToType items bound as
        /// IsRenames. Because beforeClause is threaded, if S is unbound when the run starts, the
        /// first item binds S, and each later item must have exactly the same arguments. With R as
        /// RenamesToType, (R p q)(R p q)(R r) gives a run over the first two items, and Rest starts
        /// at (R r).
        /// </summary>
        public Flowable MatchSegmentLoop2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame beforeClause = cframe;
            SegmentAtom myPattern = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames, (Flowable)(myPattern)));
            while (exp != Compound.nil)
            {
                if ((result = this.MatchTermOrGroup(exp.car, beforeClause, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (result.isSingletonStream())
                    {
                        beforeClause = (Frame)result.getHead();
                    }
                    else
                    {
                        return result.flatmap((InternalFunction)(new GenericInternalFunction(this, 25, new object[] {exp, iseg, env, globals})));
                    }
                }
                else
                {
                return this.ClosePendingSegment(exp, cframe, env, globals);
                }
                myPattern.setEnd(exp);
            }
            return this.ClosePendingSegment(exp, cframe, env, globals);
        }
        public Flowable MatchTermOrGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchGroupBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Starts the Rest segment at the first element the run did not take.
        /// </summary>
        public Flowable ClosePendingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindSegmentRemainder2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to everything from exp to the end of the list, which may be empty, and
        /// returns the finished frame.
        /// </summary>
        public Flowable BindSegmentRemainder2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Rest, (Flowable)(new SegmentAtom(exp, Compound.nil))));
        }
        /// <summary>
        /// Only RenamesToType forms pass; their arguments go to MatchBoundOrFresh.
        /// </summary>
        public Flowable MatchGroupBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType);
            if (exp != null)
            {
                return this.MatchBoundOrFresh(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// If S is already bound, an earlier item fixed the argument list, so these arguments are
        /// compared against it. Otherwise S is bound afresh.
        /// </summary>
        public Flowable MatchBoundOrFresh(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (cframe.getValue(SymbolNames.S) != null)
            {
                return this.MatchBoundSegment4(exp, cframe, env, globals);
            }
            else
            {
                return this.MatchInterleaved2(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// S starts as an empty segment and grows by one element on each pass while
        /// RequireEndOfSequence rejects the remaining list. Only an empty remainder is accepted, so
        /// the search ends with S covering all the arguments. For (p q) it tries S=(), then S=(p),
        /// then S=(p q) with nothing left, and returns that frame. before_clause, the frame without
        /// S, goes into the promise passed to interleave.
        /// </summary>
        public Flowable MatchInterleaved2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame before_clause = cframe;
            Flowable result = null;
            SegmentAtom my_pattern = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.S, (Flowable)(my_pattern)));
            while (exp != Compound.nil)
            {
                if ((result = this.RequireEndOfSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 24, new object[] {exp, iseg, before_clause, env, globals}));
                }
                exp = exp.cdr;
                my_pattern.setEnd(exp);
            }
            return this.RequireEndOfSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the bound segment from its start cell until reaching its end cell by reference.
        /// Each argument must be equalp to the matching segment element, and no arguments may be
        /// left over. With S=(p q), (p q) is accepted, while (p), (p r) and (p q r) are rejected.
        /// An S value that is not a SegmentAtom throws.
        /// </summary>
        public Flowable MatchBoundSegment4(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound myend = null;
            Compound mystart = null;
            Sexp v = cframe.getBinding((SymbolNames.S)).firstValue();
            if ((v is SegmentAtom))
            {
                SegmentAtom sv = (SegmentAtom)v;
                myend = sv.getEnd();
                mystart = sv.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (mystart != myend)
            {
                if (exp == Compound.nil)
                {
                    return KStream.theEmptyStream;
                }
                if (exp.car.equalp(mystart.car) == false)
                {
                    return KStream.theEmptyStream;
                }
                mystart = mystart.cdr;
                exp = exp.cdr;
            }
            return this.RequireEndOfInput(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame only when every argument has been consumed.
        /// </summary>
        public Flowable RequireEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as RequireEndOfInput. MatchInterleaved2 uses it to accept a candidate S only
        /// when nothing remains after it.
        /// </summary>
        public Flowable RequireEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only AliasType forms pass; their arguments go to MatchAliasArgs, whose frame becomes
        /// beforeClause for the next element in MatchSegmentSequence2.
        /// </summary>
        public Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AliasType);
            if (exp != null)
            {
                return this.MatchAliasArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
