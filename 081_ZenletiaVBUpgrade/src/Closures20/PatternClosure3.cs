/*
 * Bundles four pattern-and-template pairs in one closure object, chosen by closureid. apply
 * matches the argument list against the chosen pattern, which yields either a frame of bindings or
 * the empty stream, and then runs that pair's template in the closure's env extended with the
 * frame. Pattern methods add bindings with addBinding, and templates read them back with
 * lookupVariable. When the caller passes Callxoperator, each matching frame is handled through
 * flatmap with a GenericInternalFunction whose label routes back into call. One template checks a
 * derived reference's shape, then either reports an error or builds, rewrites and registers a
 * follow-up statement inside an added scope.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures20
{
    /// <summary>
    /// Behaviour depends on closureid, and apply handles 0 to 3. call is the continuation target
    /// for every label this class gives to GenericInternalFunction and GenericPromise, so a label
    /// number used anywhere here must have a matching case in call.
    /// </summary>
    [System.Serializable()]
    public class PatternClosure3 : ClosureAtom
    {
        /// <summary>
        /// Pattern for closureid 3. It walks the list one element at a time and returns the empty
        /// stream as soon as the list runs out or a type check fails. For args (a b c d e), where a
        /// passes the Vb6FixedlengthstringStructProperty check and c passes the VbFixlenStringType
        /// check, it binds Ref=a, NewVarName=b and VarType=c, and hands (d e) to BindRestSegment.
        /// Args (a b) fail at the third position.
        /// </summary>
        public Flowable MatchFirstThree(Compound exp, Environment env, Globals globals)
        {
            // Starts from the empty frame, so the match result holds only this pattern's bindings.
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                if (AMHelper.isType(UpgradeSymbols.Vb6FixedlengthstringStructProperty, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, (Flowable)exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                // Moves past the element just bound, so the next test sees the remainder.
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                // The second position has no type test, so any element is accepted here.
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewVarName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                if (AMHelper.isType(UpgradeSymbols.VbFixlenStringType, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.VarType, (Flowable)exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Whatever is left, possibly nil, becomes the optional tail, and this step cannot
            // fail.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the remaining list, even an empty one, as a SegmentAtom under OriginalTypeOpt so
        /// templates can splice it in with crossAppend. The extended frame is the match result.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.OriginalTypeOpt, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 3. It calls GenerateBackAssignment with Ref, NewVarName, the
        /// result of AmpString applied to no arguments, and then the OriginalTypeOpt elements
        /// spliced in. With the example above the call receives five arguments: a, b, AmpString's
        /// result, d and e. With an empty tail it receives three.
        /// </summary>
        public Flowable ExpandFirstTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.GenerateBackAssignment).apply(env.lookupVariable(UpgradeSymbols.Ref).crossCons(
                         env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(env.lookupVariable(UpgradeSymbols.AmpString).apply(Compound.nil, null, globals).crossCons(
                                     env.lookupVariable(UpgradeSymbols.OriginalTypeOpt).crossAppend(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Pattern for closureid 2. It has the same shape as MatchFirstThree, except that the first
        /// element must pass the Vb6BackAssignableParamByref check and the third element is bound
        /// as VarType without a type test. At least three elements are needed, and anything after
        /// them becomes the OriginalTypeOpt segment.
        /// </summary>
        public Flowable MatchSecondPattern(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                if (AMHelper.isType(UpgradeSymbols.Vb6BackAssignableParamByref, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.Ref, (Flowable)exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The second element is bound as NewVarName unconditionally.
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewVarName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (!(exp == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.VarType, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSecondRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same binding as BindRestSegment: the tail, empty or not, goes under OriginalTypeOpt, and
        /// the match cannot fail at this step.
        /// </summary>
        public Flowable BindSecondRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.OriginalTypeOpt, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 2. It first defines MigratedRef as RemoveRefOrOutMark applied to
        /// ToResNoSecondaryEffects(Ref), and forcing it at once is what lets CheckSatisfiable and
        /// ExecuteWithSetup read MigratedRef afterwards. If the check gives FALSE,
        /// ReportErrorToConsole gets AssignBackErrorMessage, Ref, MigratedRef and CurrentStatement.
        /// Otherwise ExecuteWithSetup runs. The chosen branch is forced for its side effects.
        /// </summary>
        public Flowable ProcessDefinitions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.MigratedRef, env.lookupVariable(UpgradeSymbols.RemoveRefOrOutMark).apply(env.lookupVariable(UpgradeSymbols.ToResNoSecondaryEffects).apply(env.lookupVariable(
                        UpgradeSymbols.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            (CheckSatisfiable(env, globals).getHead() == Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ReportErrorToConsole).apply((VbNameTable.AssignBackErrorMessage).crossCons(env.lookupVariable(UpgradeSymbols.Ref).crossCons(env.lookupVariable(
                                UpgradeSymbols.MigratedRef).crossCons(env.lookupVariable(UpgradeSymbols.CurrentStatement).crossCons(Compound.nil)))), null, globals) : ExecuteWithSetup(env, globals)).forceAllSolutions();
            // The branch results are discarded, so callers of this template only ever receive nil.
            return Compound.nil;
        }

        /// <summary>
        /// Turns the shape check on the head of MigratedRef into a boolean: TRUE when
        /// EvaluateCheckedExpression yields anything, FALSE when it yields the empty stream. The
        /// check starts from the empty frame, so no bindings are carried in.
        /// </summary>
        public Flowable CheckSatisfiable(Environment env, Globals globals)
        {
            Sexp exp2 = env.lookupVariable(UpgradeSymbols.MigratedRef).getHead();
            Flowable result1 = null;
            Frame cframe = PairFrame.nil;
            // Only emptiness is tested, so the answer is the same whether one keyword alternative
            // matched or several did.
            if (!((result1 = EvaluateCheckedExpression(exp2, cframe, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                result1 = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// A null from wfeCheckExpression gives the empty stream directly. Any other result is cast
        /// to Compound and checked element by element in EvaluateEach.
        /// </summary>
        public Flowable EvaluateCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateEach((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires the list to start with one of the four keywords, tested by EvaluateInterleaved,
        /// and then continues in EvaluateTail for every frame that test yields, through label 7 in
        /// call. An empty list fails. For example, (KeywordId x) passes, while (KeywordId) fails in
        /// EvaluateTail because nothing follows the keyword.
        /// </summary>
        public Flowable EvaluateEach(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable result = EvaluateInterleaved(exp.car, cframe, env, globals);
                PatternClosure3 form = this;
                int label = 7;
                // The state holds the list after the keyword together with env and globals. The
                // frame from the keyword test arrives as arg in case 7 of call.
                object[] args = new object[3]{exp.cdr, env, globals};
                return result.flatmap(new GenericInternalFunction(form, label, args));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Receives the list after the keyword and drops its first element as well, so a checked
        /// expression needs at least two elements in all. For (KeywordId x y) it receives (x y) and
        /// passes (y) on to EvaluateSequence.
        /// </summary>
        public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return EvaluateSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the remaining elements through PassFrame, threading the frame. Because PassFrame
        /// returns the frame unchanged, every element is accepted and the walk ends in
        /// FinishSequence with nil. A step yielding several frames would continue the walk per
        /// frame through label 6 in call. An empty step would end in FinishSequence with a non-nil
        /// list, giving the empty stream.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result1 = null;
            Frame iframe3 = cframe;
            while (!(exp == Compound.nil))
            {
                if (!((result1 = PassFrame(exp.car, iframe3, env, globals)) == KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single frame is unwrapped and the loop continues in place rather than
                    // going through flatmap.
                    if (result1.isSingletonStream())
                    {
                        iframe3 = (Frame)result1.getHead();
                    }
                    else
                    {
                        Flowable result = result1;
                        PatternClosure3 form = this;
                        int label = 6;
                        object[] args = new object[4]{exp, iseg, env, globals};
                        return result.flatmap(new GenericInternalFunction(form, label, args));
                    }
                }
                else
                {
                    // FinishSequence receives cframe, the frame passed in, not the threaded
                    // iframe3.
                    return FinishSequence(exp, cframe, env, globals);
                }
            }
            return FinishSequence(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts any element and returns the incoming frame without adding a binding.
        /// </summary>
        public Flowable PassFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds with the frame only when the whole list was consumed. A leftover element gives
        /// the empty stream.
        /// </summary>
        public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals)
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
        /// Tests the element against KeywordId first. Labels 5, 4 and 3 in call then test it
        /// against KeywordDot, KeywordDotWith and KeywordValinarray, each passed to interleave as a
        /// GenericPromise, so the outcomes of all alternatives are combined into one stream.
        /// preserve_cframe1 keeps the incoming frame for those later tests.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame preserve_cframe1 = cframe;
            Flowable result1 = null;
            result1 = MatchFourthKeyword(exp, cframe, env, globals);
            Flowable result = result1;
            PatternClosure3 form = this;
            int label = 5;
            object[] args = new object[4]{exp, preserve_cframe1, env, globals};
            return result.interleave(new GenericPromise(form, label, args));
        }

        /// <summary>
        /// Succeeds with the unchanged frame when exp equals KeywordValinarray, or when exp is a
        /// typed expression whose inner expression equals it. Otherwise the result is the empty
        /// stream. The next three matchers apply the same rule to their own keyword.
        /// </summary>
        public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(UpgradeSymbols.KeywordValinarray) || exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.KeywordValinarray)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test as MatchFirstKeyword, for KeywordDotWith.
        /// </summary>
        public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(UpgradeSymbols.KeywordDotWith) || exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.KeywordDotWith)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test, for KeywordDot.
        /// </summary>
        public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(UpgradeSymbols.KeywordDot) || exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.KeywordDot)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Same test, for KeywordId; EvaluateInterleaved tries this one first.
        /// </summary>
        public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(UpgradeSymbols.KeywordId) || exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.KeywordId)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Success branch of ProcessDefinitions, and the order of its steps matters. It adds a
        /// scope through ScopeInfoManager, builds PostStatement, runs SelectiveRulesManager's
        /// ApplyRules on it while that scope is present, and removes the scope. Only then does it
        /// pass the rewritten statement to StatementsControl's AddPostStats and return that result.
        /// Each intermediate step is forced so its effects are in place before the next step
        /// starts.
        /// </summary>
        public Flowable ExecuteWithSetup(Environment env, Globals globals)
        {
            Flowable addScope = MUtils.the_sexecuting(UpgradeSymbols.AddScope, env.lookupVariable(UpgradeSymbols.ScopeInfoManager));
            Compound scopeArgs;
            // The one-element argument list (StatementWord) is built on first use and cached in
            // VbNameTable.CompoundSlot11, and later calls reuse the same Compound.
            if (VbNameTable.CompoundSlot11 != null)
            {
                scopeArgs = VbNameTable.CompoundSlot11;
            }
            else
            {
                scopeArgs = new Compound(VbNameTable.StatementWord, Compound.nil);
                VbNameTable.CompoundSlot11 = scopeArgs;
            }
            // After the scope is added, PostStatement is defined as KeywordAssign applied to
            // MigratedRef and the result of ForceType. ForceType receives VarType, then the
            // OriginalTypeOpt elements, then AmpId(NewVarName). With VarType=c, tail (d e) and
            // NewVarName=b, ForceType receives four arguments: c, d, e and AmpId's result for b.
            addScope.apply(scopeArgs, null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(UpgradeSymbols.PostStatement, env.lookupVariable(UpgradeSymbols.KeywordAssign).apply(env.lookupVariable(UpgradeSymbols.MigratedRef).crossCons(
                        env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.VarType).crossCons(env.lookupVariable(UpgradeSymbols.OriginalTypeOpt).crossAppend(
                                    env.lookupVariable(UpgradeSymbols.AmpId).apply(env.lookupVariable(UpgradeSymbols.NewVarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))),
                            null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // setVariable replaces the binding defined just before with ApplyRules' result, so
            // later reads of PostStatement see the rewritten form.
            env.setVariable(UpgradeSymbols.PostStatement, MUtils.the_sexecuting(UpgradeSymbols.ApplyRules, env.lookupVariable(UpgradeSymbols.SelectiveRulesManager)).apply(
                        env.lookupVariable(UpgradeSymbols.PostStatement).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // Building and rewriting PostStatement both happen between AddScope and this
            // RemoveScope.
            MUtils.the_sexecuting(UpgradeSymbols.RemoveScope, env.lookupVariable(UpgradeSymbols.ScopeInfoManager)).apply(Compound.nil, null, globals).forceAllSolutions();
            // This stream is not forced here; ProcessDefinitions forces it.
            return MUtils.the_sexecuting(UpgradeSymbols.AddPostStats, env.lookupVariable(UpgradeSymbols.StatementsControl)).apply(env.lookupVariable(UpgradeSymbols.PostStatement).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Pattern for closureid 1. It binds the whole argument list, empty or not, as a segment
        /// under Anything, so it matches any arguments.
        /// </summary>
        public Flowable StartSegmentMatch(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Anything, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 1. It ignores the bindings and yields nil for each match.
        /// </summary>
        public Flowable ReturnNil(Environment env, Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Pattern for closureid 0. It needs exactly two elements, and the first must pass the
        /// VbIdentifier check and is bound to Param. The second is bound to ParamType, and
        /// ResolveMatchResult then filters the match. For (x T) both are bound, while (x) and (x T
        /// U) fail before the guard runs.
        /// </summary>
        public Flowable MatchSingleExpression(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                if (AMHelper.isType(UpgradeSymbols.VbIdentifier, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.Param, (Flowable)exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // This condition rejects both a missing second element and any element after it.
            if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
            {
                return ResolveMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs the guard in ApplyMatchTemplate with env extended by the frame. An empty guard
        /// stream, or a single FALSE, drops the match, and any other single value keeps the frame.
        /// A guard yielding several values is mapped through label 0 in call, producing the frame
        /// once for each non-FALSE value.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable result3 = null;
                result3 = ApplyMatchTemplate(env.adjoin((Frame)matchresult), globals);
                if (result3 == KStream.theEmptyStream)
                {
                    result3 = KStream.theEmptyStream;
                }
                else
                {
                    Flowable result2;
                    if (result3.isSingletonStream())
                    {
                        if (result3 != Globals.FALSE)
                        {
                            result2 = matchresult;
                        }
                        else
                        {
                            result2 = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable result = result3;
                        PatternClosure3 form = this;
                        int label = 0;
                        object[] args = new object[1]{matchresult};
                        result2 = result.flatmap(new GenericInternalFunction(form, label, args));
                    }
                    result3 = result2;
                }
                return result3;
            }
        }

        /// <summary>
        /// Guard for closureid 0. Using the Equal function found in env, it compares the type that
        /// SymbolTableStar's GetType reports for Param with the ParamType bound from the second
        /// argument.
        /// </summary>
        public Flowable ApplyMatchTemplate(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.Equal).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ParamType).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds the second argument as ParamType without any check; the guard decides whether it
        /// fits.
        /// </summary>
        public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.ParamType, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Template for closureid 0: KeywordPtr applied to ToRes(Param).
        /// </summary>
        public Flowable ExpandSingleRule(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.KeywordPtr).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Labels 9, 8, 2 and 1 extend the closure's env with the frame at the head of arg and run
        /// the template for closureid 3, 2, 1 and 0 respectively. Labels 7 and 6 resume the walk
        /// over a checked expression, labels 5, 4 and 3 supply the later keyword alternatives, and
        /// label 0 filters guard values. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 9:
                    // The extended environment goes through InternalFunction.addjoinresult and is
                    // read back immediately on the next step. state[0] is the Globals captured in
                    // apply.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExpandFirstTemplate(((Environment)InternalFunction.addjoinresult), (Globals)state[0]);
                    break;
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ProcessDefinitions(((Environment)InternalFunction.addjoinresult), (Globals)state[0]);
                    break;
                case 7:
                    // state[0] is the list after the keyword, and arg is one frame from the
                    // keyword test.
                    result = EvaluateTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 5:
                    // Case 5 runs after KeywordId: it tests KeywordDot and queues KeywordDotWith
                    // under label 4, which in turn queues KeywordValinarray under label 3.
                    Flowable result1 = MatchThirdKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    PatternClosure3 form = this;
                    int label1 = 4;
                    object[] args1 = new object[4]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                    result = result1.interleave(new GenericPromise(form, label1, args1));
                    break;
                case 4:
                    Flowable result2 = MatchSecondKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    PatternClosure3 form1 = this;
                    int label2 = 3;
                    object[] args2 = new object[4]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                    result = result2.interleave(new GenericPromise(form1, label2, args2));
                    break;
                case 3:
                    result = MatchFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ReturnNil(((Environment)InternalFunction.addjoinresult), (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ExpandSingleRule(((Environment)InternalFunction.addjoinresult), (Globals)state[0]);
                    break;
                case 0:
                    // arg is one guard value, and any value other than FALSE yields the frame
                    // stored in state[0].
                    if (!(arg == Globals.FALSE))
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which pattern and template apply runs. It is set by the constructor and carried
        /// over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// env goes to the base ClosureAtom, where templates and call read it as env.
        /// </summary>
        public PatternClosure3(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the pair chosen by closureid. Without Callxoperator, only the head frame of the
        /// match is used and the template runs directly. With Callxoperator, every frame is handled
        /// through flatmap and call. On no match, Callxoperator gets the empty stream, a SymbolAtom
        /// exp is returned unchanged, and any other exp raises OutOfTheLanguageException. A
        /// closureid outside 0 to 3 leaves result1 null, so the method returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable result1 = null;
            switch (closureid)
            {
                case 3:
                    result1 = MatchFirstThree(args, env, globals);
                    if (result1 != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result = ExpandFirstTemplate(((Environment)env.adjoin((Frame)result1.getHead())), globals);
                        }
                        else
                        {
                            Flowable result2 = result1;
                            PatternClosure3 form = this;
                            int label = 9;
                            object[] args2 = new object[1]{(Globals)globals};
                            result = result2.flatmap(new GenericInternalFunction(form, label, args2));
                        }
                    }
                    break;
                case 2:
                    result1 = MatchSecondPattern(args, env, globals);
                    if (result1 != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result = ProcessDefinitions(((Environment)env.adjoin((Frame)result1.getHead())), globals);
                        }
                        else
                        {
                            Flowable result3 = result1;
                            PatternClosure3 form = this;
                            int label = 8;
                            object[] args3 = new object[1]{(Globals)globals};
                            result = result3.flatmap(new GenericInternalFunction(form, label, args3));
                        }
                    }
                    break;
                case 1:
                    result1 = StartSegmentMatch(args, env, globals);
                    if (result1 != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result = ReturnNil(((Environment)env.adjoin((Frame)result1.getHead())), globals);
                        }
                        else
                        {
                            Flowable result4 = result1;
                            PatternClosure3 form = this;
                            int label = 2;
                            object[] args4 = new object[1]{(Globals)globals};
                            result = result4.flatmap(new GenericInternalFunction(form, label, args4));
                        }
                    }
                    break;
                case 0:
                    result1 = MatchSingleExpression(args, env, globals);
                    if (result1 != KStream.theEmptyStream)
                    {
                        if (exp != UpgradeSymbols.Callxoperator)
                        {
                            result = ExpandSingleRule(((Environment)env.adjoin((Frame)result1.getHead())), globals);
                        }
                        else
                        {
                            Flowable result5 = result1;
                            PatternClosure3 form = this;
                            int label = 1;
                            object[] args5 = new object[1]{(Globals)globals};
                            result = result5.flatmap(new GenericInternalFunction(form, label, args5));
                        }
                    }
                    break;
            }
            // result1 equals the empty stream only when the chosen pattern failed, in which case
            // the template branches above were skipped.
            if (result1 == KStream.theEmptyStream)
            {
                if (exp == UpgradeSymbols.Callxoperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a copy with the same closureid bound to the given env. globals is passed as null,
        /// and the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PatternClosure3(closureid, env, null);
        }
    }
}
