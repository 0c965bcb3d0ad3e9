/*
 * Derives a set of environment bindings for an upgrade rule by applying functions found in the
 * environment or the symbol table. It also pattern-matches s-expressions against functor shapes to
 * choose branches. RunRule defines ObjType first, then derives ActiveX and stub flags from it, and
 * TestSucceeds reports whether the constructor result for ObjType passes a name check.
 * DispatchClauseForms tries four patterns on Expr in a fixed order and evaluates the clause of the
 * first that matches. In the negated-test clause, FunctionRef is resolved and the instance checked
 * before RunSecondPhase builds stub names, argument lists and the return type. Matching helpers
 * return KStream.theEmptyStream on failure or a Frame of new bindings, which callers adjoin to env
 * before looking the bound names up.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
    public partial class AmbClosure:ClosureAtom {
        /// <summary>
        /// ObjType is defined first because every later step reads it, directly or through
        /// TestSucceeds. Each intermediate assignment is forced with forceAllSolutions before the
        /// next one runs, and only the ActiveXWithSet assignment is returned, unforced, as the
        /// result.
        /// </summary>
        public Flowable RunRule(Environment env, Globals globals) {
            (env.defineVariable(SymbolAtoms.ObjType,MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ObjId).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(SymbolAtoms.MigratesToActiveX, env.lookupVariable(SymbolAtoms.IsToActiveX).apply(env.lookupVariable(SymbolAtoms.ObjType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // WillTypeBeStub receives Globals.TRUE or Globals.FALSE from TestSucceeds, not a match
            // stream or frame.
            env.setVariable(SymbolAtoms.WillTypeBeStub, TestSucceeds(env, globals)).forceAllSolutions();
            // The three ActiveX queries differ only in their third argument (IsAPropWithLet,
            // IsAPropWithGet, IsAPropWithSet); ObjId and Pmev are passed to BelongActiveXSkeletonQ
            // the same way each time.
            env.setVariable(SymbolAtoms.ActiveXWithLet, env.lookupVariable(SymbolAtoms.BelongActiveXSkeletonQ).apply(env.lookupVariable(SymbolAtoms.ObjId).crossCons(env.lookupVariable(SymbolAtoms.Pmev).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithLet).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            env.setVariable(SymbolAtoms.ActiveXWithGet, env.lookupVariable(SymbolAtoms.BelongActiveXSkeletonQ).apply(env.lookupVariable(SymbolAtoms.ObjId).crossCons(env.lookupVariable(SymbolAtoms.Pmev).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithGet).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            return env.setVariable(SymbolAtoms.ActiveXWithSet, env.lookupVariable(SymbolAtoms.BelongActiveXSkeletonQ).apply(env.lookupVariable(SymbolAtoms.ObjId).crossCons(env.lookupVariable(SymbolAtoms.Pmev).crossCons(env.lookupVariable(SymbolAtoms.IsAPropWithSet).crossCons(Compound.nil))), null, globals));
        }
        /// <summary>
        /// Applies ResNoSecondaryEffects to ObjType, takes the first element of the result and runs
        /// it through the Constructor match chain starting from an empty frame. Any outcome other
        /// than the empty stream counts as success.
        /// </summary>
        public Flowable TestSucceeds(Environment env, Globals globals) {
            Sexp matchresult = env.lookupVariable(SymbolAtoms.ResNoSecondaryEffects).apply(env.lookupVariable(SymbolAtoms.ObjType).crossCons(Compound.nil), null, globals).getHead();
            Frame cframe = PairFrame.nil;
            if (MatchClauseBody(matchresult, cframe, env, globals) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        /// <summary>
        /// Succeeds only when the expression passes the functor check for Constructor; its argument
        /// list (the cdr) is then matched, and otherwise the empty stream signals no match.
        /// </summary>
        public Flowable MatchClauseBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.Constructor))!=null) {
                return MatchFirstArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts exactly one argument: exp must be non-nil and its cdr nil. For (Constructor
            // X) the list is (X), so X is bound to ResTypeName; for (Constructor) or (Constructor
            // X Y) the match fails.
            if (!(exp==Compound.nil || !(exp.cdr==Compound.nil))) {
                return ContinueWithMatch(BindMatchResult(exp.car, cframe, env, globals), env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks the bound frame against a condition by adjoining it to env so
        /// ApplyCheckedCondition can read ResTypeName. An empty condition result or a single
        /// Globals.FALSE rejects the match, and any other single value keeps the original frame. A
        /// multi-element result is flatmapped by internal function 33, which also receives the
        /// frame.
        /// </summary>
        public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals) {
            bool test = !(matchresult==KStream.theEmptyStream);
            if (!(test)) {
                return KStream.theEmptyStream;
            }
            Flowable match;
            match = null;
            match = ApplyCheckedCondition(env.adjoin((Frame)matchresult), globals);
            test = !(match==KStream.theEmptyStream);
            if (!(test)) {
                match = KStream.theEmptyStream;
            }
            else {
                test = !match.isSingletonStream();
                if (!(test)) {
                    test = match==Globals.FALSE;
                    if (!(test)) {
                        match = matchresult;
                    }
                    else {
                        match = KStream.theEmptyStream;
                    }
                }
                else {
                    match = match.flatmap(new GenericInternalFunction(this, 33, new object[]{matchresult}));
                }
            }
            return match;
        }
        public Flowable ApplyCheckedCondition(Environment env, Globals globals) {
            // Calls StringContainsQ with UpgradeStubsName as the first argument and ResTypeName as
            // the second; ResTypeName exists only through the frame built by BindMatchResult and
            // adjoined in ContinueWithMatch.
            return env.lookupVariable(SymbolAtoms.StringContainsQ).apply(((Sexp)(((Sexp)(UpgradeConstants.UpgradeStubsName)))).crossCons(env.lookupVariable(SymbolAtoms.ResTypeName).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Extends the frame with ResTypeName bound to the matched argument and returns the frame
        /// itself as the match result; ContinueWithMatch casts it back to Frame.
        /// </summary>
        public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe=cframe.addBinding(new Binding(SymbolAtoms.ResTypeName, exp));
            return cframe;
        }
        /// <summary>
        /// Runs the argument matcher with an environment-based matcher function and flatmaps each
        /// result through the Exp sub-matcher. The results are interleaved with a deferred
        /// continuation (promise 32) built from the same expression, starting frame, env and
        /// globals, so the two result streams alternate.
        /// </summary>
        public Flowable MatchWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame cframeTemp = cframe;
            Flowable matchresult;
            {
                matchresult = new MatchSchArgs().apply(new SchMatcherFuncList(new EnvironmentMatcherFunc(env),null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Exp, new SchMatcherFuncList(new EnvironmentMatcherFunc(env),null), exp, env));
                return matchresult.interleave(new GenericPromise(this, 32, new object[]{exp, cframeTemp, env, globals}));
            }
        }
        /// <summary>
        /// Same pipeline as MatchWithPromise but with ArgsMatcherFunc and no deferred alternative,
        /// so only these matches are returned.
        /// </summary>
        public Flowable ApplyArgsMatcher(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matchresult;
            {
                matchresult = new MatchSchArgs().apply(new SchMatcherFuncList(new ArgsMatcherFunc(env),null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Exp, new SchMatcherFuncList(new ArgsMatcherFunc(env),null), exp, env));
            }
            return matchresult;
        }
        /// <summary>
        /// Same pipeline as ApplyArgsMatcher, using FrameMatcherFunc instead.
        /// </summary>
        public Flowable ApplyFrameMatcher(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matchresult;
            {
                matchresult = new MatchSchArgs().apply(new SchMatcherFuncList(new FrameMatcherFunc(env),null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolAtoms.Exp, new SchMatcherFuncList(new FrameMatcherFunc(env),null), exp, env));
            }
            return matchresult;
        }
        /// <summary>
        /// Commits to the first pattern that matches, so an expression fitting several shapes
        /// always takes the earliest clause. Only the first frame of a match stream is used, and
        /// when no pattern matches Compound.nil is returned.
        /// </summary>
        public Flowable DispatchClauseForms(Environment env, Globals globals) {
            Sexp pattern = env.lookupVariable(SymbolAtoms.Expr).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = MatchPairPattern(pattern, cframe, env, globals))!=KStream.theEmptyStream) {
                // The head of the match stream is the binding frame; adjoining it makes the
                // pattern variables visible to the clause.
                env = env.adjoin((Frame)(object)matchresult.getHead());
                return EvaluateRule(env, globals);
            }
            if ((matchresult = MatchSecondPattern(pattern, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matchresult.getHead());
                return EvaluateSecondClause(env, globals);
            }
            if ((matchresult = MatchThirdPattern(pattern, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matchresult.getHead());
                return EvaluateThirdClause(env, globals);
            }
            if ((matchresult = FlatMapRemaining(pattern, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matchresult.getHead());
                return EvaluateNegatedTest(env, globals);
            }
            return Compound.nil;
        }
        /// <summary>
        /// FunctionRef is first defined as nil and then replaced: by ExplicitFunctionRef when
        /// EvaluateSucceeds yields Globals.FALSE, otherwise by AmpId applied to MemberName.
        /// </summary>
        public Flowable EvaluateNegatedTest(Environment env, Globals globals) {
            (env.defineVariable(SymbolAtoms.FunctionRef, Compound.nil)).forceAllSolutions();
            (EvaluateSucceeds(env, globals).getHead() == Globals.FALSE?env.setVariable(SymbolAtoms.FunctionRef, env.lookupVariable(SymbolAtoms.ExplicitFunctionRef)):env.setVariable(SymbolAtoms.FunctionRef, env.lookupVariable(SymbolAtoms.AmpId).apply(env.lookupVariable(SymbolAtoms.MemberName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            Environment targetEnv = env;
            SymbolAtom notUseInstanceSymbol = SymbolAtoms.NotUseInstance;
            Flowable notUseInstance;
            // NotUseInstance is the inverse of whether the module holding FunctionRef extends
            // VbControlMixedName: extending gives FALSE, anything else TRUE. This needs
            // FunctionRef to be set above.
            if (MUtils.the_sexecuting(SymbolAtoms.TypeExtendsQ, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(MUtils.the_sexecuting(SymbolAtoms.GetModule, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(((Sexp)(UpgradeConstants.VbControlMixedName)))).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE) {
                notUseInstance = Globals.FALSE;
            }
            else notUseInstance = Globals.TRUE;
            targetEnv.setVariable(notUseInstanceSymbol, notUseInstance).forceAllSolutions();
            // IsExplicitCallEvent is computed from ExplicitFunctionRef and the segment length of
            // Params, regardless of which value FunctionRef received.
            env.setVariable(SymbolAtoms.IsExplicitCallEvent, env.lookupVariable(SymbolAtoms.CheckIfThisIsAnEvent).apply(env.lookupVariable(SymbolAtoms.ExplicitFunctionRef).crossCons(env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(SymbolAtoms.TheInstance, EvaluateAmb(env, globals)).forceAllSolutions();
            Flowable instanceNotNull;
            // When NullQ reports TheInstance as null, Globals.TRUE is returned at once and
            // RunSecondPhase is skipped; only a non-null instance continues.
            if (env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.TheInstance).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
                instanceNotNull = Globals.FALSE;
            }
            else instanceNotNull = Globals.TRUE;
            if (instanceNotNull.getHead() == Globals.FALSE) {
                return Globals.TRUE;
            }
            return RunSecondPhase(env, globals);
        }
        /// <summary>
        /// Derives stub data in dependency order: OriginalType needs FunctionRef, StubType needs
        /// OriginalType, and ArgumentsInfo must be defined before StubArgsList and ParamsList read
        /// it. StubArgsList passes ArgumentsInfo through StubToPv before
        /// StubsRemoveRefAndOutParameters.
        /// </summary>
        public Flowable RunSecondPhase(Environment env, Globals globals) {
            env.setVariable(SymbolAtoms.StubName, env.lookupVariable(SymbolAtoms.MemberName)).forceAllSolutions();
            env.setVariable(SymbolAtoms.OriginalType, MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.setVariable(SymbolAtoms.StubType, env.lookupVariable(SymbolAtoms.StubToPv).apply(env.lookupVariable(SymbolAtoms.OriginalType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            (env.defineVariable(SymbolAtoms.ArgumentsInfo, MUtils.the_sexecuting(SymbolAtoms.GetArgumentsInfo, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(SymbolAtoms.StubArgsList, env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply(env.lookupVariable(SymbolAtoms.StubToPv).apply(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.setVariable(SymbolAtoms.ParamsList, env.lookupVariable(SymbolAtoms.StubUpgradeParamList).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(env.lookupVariable(SymbolAtoms.ArgumentsInfo).crossCons(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            (env.defineVariable(SymbolAtoms.CallReturnType, BuildResultSegment(env, globals))).forceAllSolutions();
            Flowable returnTypeNotNull;
            if (env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.CallReturnType).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
                returnTypeNotNull = Globals.FALSE;
            }
            else returnTypeNotNull = Globals.TRUE;
            // Returns Globals.TRUE unless the return type is non-null and IsAEnum does not return
            // FALSE. In that case CallReturnsEnum is set to TRUE and that assignment's stream is
            // returned unforced.
            return (returnTypeNotNull.getHead() == Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolAtoms.IsAEnum).apply(env.lookupVariable(SymbolAtoms.CallReturnType).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE?Globals.TRUE:env.setVariable(SymbolAtoms.CallReturnsEnum, Globals.TRUE);
        }
        /// <summary>
        /// Matches OriginalType against an AmpFunType form and returns the value bound to Type, its
        /// first argument. For (AmpFunType T a b) the result is T, with Rest holding the segment (a
        /// b). A non-matching or argument-less form yields Compound.nil.
        /// </summary>
        public Flowable BuildResultSegment(Environment env, Globals globals) {
            Sexp pattern = env.lookupVariable(SymbolAtoms.OriginalType).getHead();
            Flowable matchresult = null;
            Frame cframe = PairFrame.nil;
            if ((matchresult = CheckFunctorThenExtractArgs(pattern, cframe, env, globals))!=KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matchresult.getHead());
                return env.lookupVariable(SymbolAtoms.Type);
            }
            return Compound.nil;
        }
        public Flowable CheckFunctorThenExtractArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpFunType))!=null) {
                return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Fails with the empty stream when the functor has no arguments; otherwise binds Type to
        /// the first argument and passes the remainder on.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp==Compound.nil)) {
                cframe=cframe.addBinding(new Binding(SymbolAtoms.Type, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom over the remaining arguments up to Compound.nil, possibly
        /// none, and returns the extended frame as the match result.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe=cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
        }
    }
}
