/*
 * Implements four rewrite rules as one closure, with closureid choosing which rule apply runs.
 * Each rule first checks that it got exactly one argument and binds it in a fresh frame. It then
 * tests the bound expression against patterns built from the DotAmp, AssignAmp and IdAmp functors,
 * binding pattern variables X, Y, Z or Exp as it goes. A match adjoins its frame to the
 * environment and builds the result by calling functions looked up there, such as ResArrow and the
 * ScMethodCall helper, using lists cached in CachedLists. Matches that produce lazy streams resume
 * through call, which sends each numeric label back to the matching step that created it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
        [System.Serializable()]
        public class RuleClosure3 : ClosureAtom {
            /// <summary>
            /// Selects the rule apply runs: 3, 2, 1 and 0 lead to the first-clause, second-rule,
            /// third-rule and fourth-rule paths. getcopy carries it over to the copy.
            /// </summary>
            public int closureid = 0;
            /// <summary>
            /// The globals argument is not stored; only the closure id and, through the base
            /// constructor, the environment are kept.
            /// </summary>
            public RuleClosure3(int cid, Environment env, Globals globals) :
                base(env) {
                closureid = cid;
            }
            /// <summary>
            /// Runs the selected rule on args and falls back on exp when the argument count is
            /// wrong. In the fallback, the CallXOperator symbol (compared by reference) yields the
            /// empty stream, any other symbol atom is returned unchanged, and anything else raises
            /// OutOfTheLanguageException.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals) {
                Flowable result = null;
                Flowable cframe = null;
                // Every case has the same shape: a head binder that returns the empty stream
                // unless args has exactly one element, then a body evaluated in the environment
                // extended by that one-binding frame.
                switch (closureid) {
                    case 3: {
                        cframe = BindHeadFrame(args, env, globals);
                        // Comparing by reference with the shared empty stream is how every matcher
                        // in this class signals failure.
                        if (cframe != KStream.theEmptyStream) {
                            result = EvaluateFirstClause(env.adjoin((Frame)(object)cframe.getHead()), globals);
                        }
                        break;
                    }
                    case 2: {
                        cframe = BindHeadFrameAlt(args, env, globals);
                        if (cframe != KStream.theEmptyStream) {
                            result = EvaluateSecondRule(env.adjoin((Frame)(object)cframe.getHead()), globals);
                        }
                        break;
                    }
                    case 1: {
                        cframe = BindHeadOfRule(args, env, globals);
                        if (cframe != KStream.theEmptyStream) {
                            result = EvaluateThirdRule(env.adjoin((Frame)(object)cframe.getHead()), globals);
                        }
                        break;
                    }
                    // Unlike the other three cases, this rule binds its argument under Exp rather
                    // than Expression, and its body looks it up under that name.
                    case 0: {
                        cframe = BindHeadOfFourthRule(args, env, globals);
                        if (cframe != KStream.theEmptyStream) {
                            result = EvaluateFourthRule(env.adjoin((Frame)(object)cframe.getHead()), globals);
                        }
                        break;
                    }
                }
                // Reached only when the head binder refused args, e.g. two arguments; a body that
                // matched nothing returns Compound.nil instead, which is not treated as failure
                // here.
                if (cframe == KStream.theEmptyStream) {
                    if ((object)exp == (object)LispSymbols.CallXOperator) {
                        result = (Flowable)KStream.theEmptyStream;
                    }
                    else {
                        if (exp is SymbolAtom) {
                            result = (Flowable)exp;
                        }
                        else {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Example: args (e) yields a frame binding Expression to e; args () or (e f) yields
            /// the empty stream.
            /// </summary>
            public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals) {
                Frame headframe = PairFrame.nil;
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    headframe = headframe.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                    return headframe;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvaluateFirstClause(Environment env, Globals globals) {
                return EvaluateFirstClauseBody(env, globals);
            }
            /// <summary>
            /// Tries two patterns in order on the bound Expression and returns the result of the
            /// first that matches, or Compound.nil when neither does. Each match starts from an
            /// empty frame, and only the first solution of its stream is adjoined.
            /// </summary>
            public Flowable EvaluateFirstClauseBody(Environment env, Globals globals) {
                Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
                Flowable solutions = null;
                Frame initialframe = PairFrame.nil;
                // Pattern DotAmp(X, Y): builds a helper method call with (HelperClass,
                // FirstClauseMember, ResArrow(X)); the result draws only on X.
                if ((solutions = MatchThirdFunctor(expression, initialframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    return MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp)CachedLists.HelperClass).crossCons(((Sexp)CachedLists.FirstClauseMember).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                }
                // Pattern AssignAmp(DotAmp(X, Y), Z): the call gets a fourth argument, Funcall
                // applied to the IdKeyword of FirstClauseKeyword and to ForceType(SingleAmp(), Z).
                if ((solutions = MatchSecondFunctor(expression, initialframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    Flowable methodCall = MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers));
                    StringAtom helperClass = CachedLists.HelperClass;
                    StringAtom member = CachedLists.FirstClauseAssignMember;
                    Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                    Flowable funcall = env.lookupVariable(LispSymbols.FuncallKeyword);
                    Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
                    Compound keywordList = null;
                    // The one-element keyword list is built on first use and stored in a static
                    // CachedLists field, so later calls reuse the same Compound.
                    if (CachedLists.FirstClauseKeywordList is object) {
                        keywordList = CachedLists.FirstClauseKeywordList;
                    }
                    else {
                        CachedLists.FirstClauseKeywordList = new Compound((Sexp)CachedLists.FirstClauseKeyword, (Compound)Compound.nil);
                        keywordList = CachedLists.FirstClauseKeywordList;
                    }
                    Flowable keywordId = idKeyword.apply(keywordList, (Flowable)null, globals);
                    // SingleAmp is called with no arguments and its result becomes ForceType's
                    // first argument, with Z as the second.
                    Flowable forcedValue = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.SingleAmp).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.Z).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    // Arguments passed to the helper, in order: class, member, target, then the
                    // funcall result.
                    return methodCall.apply(((Sexp)helperClass).crossCons(((Sexp)member).crossCons(target.crossCons(funcall.apply(keywordId.crossCons(forcedValue.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
                }
                return Compound.nil;
            }
            /// <summary>
            /// Succeeds only for an AssignAmp form; the list after the functor is passed on as the
            /// argument list.
            /// </summary>
            public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                // wfeFunctorCheckExpression gives null when exp lacks the given functor; a
                // non-null result is cast to Compound so that its cdr gives the arguments.
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.AssignAmp)) != null) {
                    return ContinueSecondClause(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first argument against DotAmp(X, Y), then flatmaps each resulting frame
            /// through label 2 of call, which applies BindSingleFrame to the remaining arguments.
            /// An empty argument list fails at once.
            /// </summary>
            public Flowable ContinueSecondClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    Flowable solutions = MatchFirstFunctor(exp.car, cframe, env, globals);
                    // The order of the state array (rest, env, globals) must match the indexes
                    // read back in call under label 2.
                    return solutions.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp.cdr, env, globals }));
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Continuation for label 2: exactly one argument must be left, and it is bound as Z on
            /// the frame from the DotAmp match. Example: rest (v) binds Z to v; rest (v w) fails.
            /// </summary>
            public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.Z, (Flowable)exp.car));
                    return cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the left side of AssignAmp in the first clause; requires a DotAmp form.
            /// </summary>
            public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotAmp)) != null) {
                    return BindPairFrame(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Needs exactly two arguments: (a b) binds X to a and Y to b; any other length yields
            /// the empty stream. The second binding is added to the frame returned by the first, so
            /// the returned frame holds both.
            /// </summary>
            public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
                    exp = exp.cdr;
                    return (Flowable)cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same DotAmp test as MatchFirstFunctor, used for the first clause's plain DotAmp
            /// pattern.
            /// </summary>
            public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotAmp)) != null) {
                    return BindPairClause(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same binding rule as BindPairFrame: exactly two arguments, bound to X and Y.
            /// </summary>
            public Flowable BindPairClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
                    exp = exp.cdr;
                    return (Flowable)cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Head binder for closure id 2, with the same one-argument rule and Expression binding
            /// as BindHeadFrame.
            /// </summary>
            public Flowable BindHeadFrameAlt(Compound exp, Environment env, Globals globals) {
                Frame headframe = PairFrame.nil;
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    headframe = headframe.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                    return headframe;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvaluateSecondRule(Environment env, Globals globals) {
                return EvaluateSecondRuleBody(env, globals);
            }
            /// <summary>
            /// Mirrors EvaluateFirstClauseBody, with SecondRuleMember and SecondRuleAssignMember as
            /// the members, SecondRuleKeyword as the keyword, and label 1 for the assignment
            /// continuation.
            /// </summary>
            public Flowable EvaluateSecondRuleBody(Environment env, Globals globals) {
                Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
                Flowable solutions = null;
                Frame initialframe = PairFrame.nil;
                // DotAmp(X, Y) yields (HelperClass, SecondRuleMember, ResArrow(X)) through
                // ScMethodCall.
                if ((solutions = MatchRulePairFunctor(expression, initialframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    return MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp)CachedLists.HelperClass).crossCons(((Sexp)CachedLists.SecondRuleMember).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                }
                // AssignAmp(DotAmp(X, Y), Z) adds a fourth argument: the Funcall of the second
                // rule's keyword and the ForceType of Z.
                if ((solutions = MatchSecondRuleFunctor(expression, initialframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    Flowable methodCall = MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers));
                    StringAtom helperClass = CachedLists.HelperClass;
                    StringAtom member = CachedLists.SecondRuleAssignMember;
                    Flowable target = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                    Flowable funcall = env.lookupVariable(LispSymbols.FuncallKeyword);
                    Flowable idKeyword = env.lookupVariable(LispSymbols.IdKeyword);
                    Compound keywordList = null;
                    // Cached lazily like the first clause's keyword list, but in its own static
                    // field.
                    if (CachedLists.SecondRuleKeywordList is object) {
                        keywordList = CachedLists.SecondRuleKeywordList;
                    }
                    else {
                        CachedLists.SecondRuleKeywordList = new Compound((Sexp)CachedLists.SecondRuleKeyword, (Compound)Compound.nil);
                        keywordList = CachedLists.SecondRuleKeywordList;
                    }
                    Flowable keywordId = idKeyword.apply(keywordList, (Flowable)null, globals);
                    Flowable forcedValue = env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.SingleAmp).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(LispSymbols.Z).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    return methodCall.apply(((Sexp)helperClass).crossCons(((Sexp)member).crossCons(target.crossCons(funcall.apply(keywordId.crossCons(forcedValue.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
                }
                return Compound.nil;
            }
            /// <summary>
            /// AssignAmp test for the second rule; its arguments go to ContinueRuleSecond.
            /// </summary>
            public Flowable MatchSecondRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.AssignAmp)) != null) {
                    return ContinueRuleSecond(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same flow as ContinueSecondClause, but it resumes through label 1, so call applies
            /// BindRuleSingleFrame to the remaining arguments.
            /// </summary>
            public Flowable ContinueRuleSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    Flowable solutions = MatchRuleFunctor(exp.car, cframe, env, globals);
                    return solutions.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Label 1 continuation: exactly one remaining argument is bound to Z; anything else
            /// gives the empty stream.
            /// </summary>
            public Flowable BindRuleSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.Z, (Flowable)exp.car));
                    return cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Left side of the second rule's AssignAmp; requires DotAmp with two arguments, which
            /// BindRulePair binds.
            /// </summary>
            public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotAmp)) != null) {
                    return BindRulePair(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds X and Y from exactly two arguments, as BindPairFrame does.
            /// </summary>
            public Flowable BindRulePair(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
                    exp = exp.cdr;
                    return (Flowable)cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Plain DotAmp(X, Y) pattern for the second rule.
            /// </summary>
            public Flowable MatchRulePairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotAmp)) != null) {
                    return BindRulePairAlt(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Two-argument X and Y binder for MatchRulePairFunctor.
            /// </summary>
            public Flowable BindRulePairAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp.Length() == 2) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(LispSymbols.Y, (Flowable)exp.car));
                    exp = exp.cdr;
                    return (Flowable)cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Head binder for closure id 1, with the same one-argument rule as BindHeadFrame.
            /// </summary>
            public Flowable BindHeadOfRule(Compound exp, Environment env, Globals globals) {
                Frame headframe = PairFrame.nil;
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    headframe = headframe.addBinding(new Binding(LispSymbols.Expression, (Flowable)exp.car));
                    return headframe;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvaluateThirdRule(Environment env, Globals globals) {
                return EvaluateThirdRuleBody(env, globals);
            }
            /// <summary>
            /// Single pattern DotAmp(X, IdAmp(ThirdRuleMember)). A match rebuilds it as
            /// ResArrow(DotAmp(DotAmp(X, IdAmp(SegmentMember)), IdAmp(ThirdRuleMember))), putting a
            /// SegmentMember access between X and the member. No match gives Compound.nil.
            /// </summary>
            public Flowable EvaluateThirdRuleBody(Environment env, Globals globals) {
                Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
                Flowable solutions = null;
                Frame initialframe = PairFrame.nil;
                if ((solutions = MatchThirdRuleFunctor(expression, initialframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    Flowable resArrow = env.lookupVariable(LispSymbols.ResArrow);
                    // outerDot and innerDot come from the same DotAmp lookup; one builds the inner
                    // access and the other wraps it.
                    Flowable outerDot = env.lookupVariable(LispSymbols.DotAmp);
                    Flowable innerDot = env.lookupVariable(LispSymbols.DotAmp);
                    Flowable x = env.lookupVariable(LispSymbols.X);
                    Flowable segmentId = env.lookupVariable(LispSymbols.IdAmp);
                    Compound segmentList = null;
                    // SegmentMemberList is shared with EvaluateFourthRuleBody, so whichever rule
                    // runs first creates it.
                    if (CachedLists.SegmentMemberList is object) {
                        segmentList = CachedLists.SegmentMemberList;
                    }
                    else {
                        CachedLists.SegmentMemberList = new Compound((Sexp)CachedLists.SegmentMember, (Compound)Compound.nil);
                        segmentList = CachedLists.SegmentMemberList;
                    }
                    // innerAccess is DotAmp(X, IdAmp(SegmentMember)).
                    Flowable innerAccess = innerDot.apply(x.crossCons(segmentId.apply(segmentList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                    Flowable memberId = env.lookupVariable(LispSymbols.IdAmp);
                    Compound memberList = null;
                    if (CachedLists.ThirdRuleMemberList is object) {
                        memberList = CachedLists.ThirdRuleMemberList;
                    }
                    else {
                        CachedLists.ThirdRuleMemberList = new Compound((Sexp)CachedLists.ThirdRuleMember, (Compound)Compound.nil);
                        memberList = CachedLists.ThirdRuleMemberList;
                    }
                    // The outer DotAmp receives innerAccess and IdAmp(ThirdRuleMember), and
                    // ResArrow receives that one expression as its only argument.
                    return resArrow.apply(outerDot.apply(innerAccess.crossCons(memberId.apply(memberList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                }
                return Compound.nil;
            }
            public Flowable MatchThirdRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.DotAmp)) != null) {
                    return BindThirdRuleClause(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first argument is bound to X; exactly one argument must follow, and it is
            /// matched as an IdAmp form. Example: (a, IdAmp(m)) goes on to test m; (a) or (a b c)
            /// fails.
            /// </summary>
            public Flowable BindThirdRuleClause(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(LispSymbols.X, (Flowable)exp.car));
                    exp = exp.cdr;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    return MatchThirdRuleTail(exp.car, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires the IdAmp functor before its argument is checked.
            /// </summary>
            public Flowable MatchThirdRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.IdAmp)) != null) {
                    return CheckThirdRuleEnd(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            public Flowable CheckThirdRuleEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
                // The single IdAmp argument must be equalp to ThirdRuleMember; no binding is
                // added, so the frame from BindThirdRuleClause is returned as it is.
                if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)CachedLists.ThirdRuleMember)) {
                    return (Flowable)cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Head binder for closure id 0; binds Exp, which the segment match binds again in its
            /// own frame, adjoined after this one.
            /// </summary>
            public Flowable BindHeadOfFourthRule(Compound exp, Environment env, Globals globals) {
                Frame headframe = PairFrame.nil;
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    headframe = headframe.addBinding(new Binding(LispSymbols.Exp, (Flowable)exp.car));
                    return headframe;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            public Flowable EvaluateFourthRule(Environment env, Globals globals) {
                return EvaluateFourthRuleBody(env, globals);
            }
            /// <summary>
            /// Tries the segment pattern DotAmp(Exp..., IdAmp(SegmentMember)) first; if it fails,
            /// the code binds Else and applies StandardFieldOptions instead.
            /// </summary>
            public Flowable EvaluateFourthRuleBody(Environment env, Globals globals) {
                Sexp f = (Sexp)env.lookupVariable(LispSymbols.Exp).getHead();
                Flowable solutions = null;
                Frame initialframe = PairFrame.nil;
                // Only the first solution of the segment stream is adjoined; the later
                // alternatives offered by the interleave are not forced here.
                if ((solutions = (Flowable)MatchFourthRuleFunctor(f, initialframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    return ForceFourthRuleSolutions(env, globals);
                }
                // BindFourthRuleExpr always returns a frame, so this branch runs whenever the
                // segment pattern fails.
                if ((solutions = (Flowable)BindFourthRuleExpr(f, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)(object)solutions.getHead());
                    Flowable fieldOptions = (Flowable)env.lookupVariable(LispSymbols.StandardFieldOptions);
                    Compound segmentList = null;
                    if (CachedLists.SegmentMemberList is object) {
                        segmentList = CachedLists.SegmentMemberList;
                    }
                    else {
                        CachedLists.SegmentMemberList = new Compound(((Sexp)(CachedLists.SegmentMember)), ((Compound)(Compound.nil)));
                        segmentList = CachedLists.SegmentMemberList;
                    }
                    // StandardFieldOptions is applied to (SegmentMember), and the function it
                    // returns is applied to the Exp bound by the head binder, since the Else frame
                    // binds no Exp.
                    return fieldOptions.apply(segmentList, (Flowable)null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                }
                throw new OutOfTheLanguageException((Flowable)CachedLists.FourthRuleError);
            }
            /// <summary>
            /// Binds the whole expression to Else without any test, so it cannot fail.
            /// </summary>
            public Flowable BindFourthRuleExpr(Sexp expr, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(((Binding)(new Binding(LispSymbols.Else , ((Flowable)(expr))) )));
                return (Flowable)cframe;
            }
            /// <summary>
            /// May log a behaviour warning before building the result. When SpecStmt's head is the
            /// Globals.FALSE object, the warning is just TRUE; otherwise LogEwi is called with
            /// LogmErrorBehaviorDifferent, EwiCode and EwiMessage.
            /// </summary>
            public Flowable ForceFourthRuleSolutions(Environment env, Globals globals) {
                Flowable warning = (object)env.lookupVariable(LispSymbols.SpecStmt).getHead() == (object)Globals.FALSE
                    ? (Flowable)Globals.TRUE
                    : env.lookupVariable(LispSymbols.LogEwi).apply(env.lookupVariable(LispSymbols.LogmErrorBehaviorDifferent).crossCons(((Sexp)CachedLists.EwiCode).crossCons(((Sexp)CachedLists.EwiMessage).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
                // Forcing all solutions makes a lazily produced log stream run now, before the
                // helper call.
                warning.forceAllSolutions();
                // Exp now holds the segment atom, so crossAppend is used here where the other
                // rules use crossCons to build ResArrow's argument list.
                return MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp)CachedLists.FourthRuleHelperClass).crossCons(((Sexp)CachedLists.SegmentMember).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Exp).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
            }
            /// <summary>
            /// Requires DotAmp and passes all of its arguments to the segment search.
            /// </summary>
            public Flowable MatchFourthRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(((Sexp)(exp)) , ((Sexp)(LispSymbols.DotAmp)))) != null) {
                    return (Flowable)ForwardFourthRuleSegment(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Starts the search with both the segment start and the current position at the first
            /// argument, so the segment begins empty.
            /// </summary>
            public Flowable ForwardFourthRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BuildSegmentAlternatives(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Looks for a split where the segment bound to Exp covers the arguments from iseg up
            /// to exp and the rest is exactly one IdAmp(SegmentMember) form. x is bound once and
            /// then moved with setEnd, so the frame's Exp sees the current end without a new
            /// binding. Example: (a b IdAmp(SegmentMember)) fails at a and at b, then succeeds at
            /// the last element with Exp covering a and b.
            /// </summary>
            public Flowable BuildSegmentAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                Frame iframe = cframe;
                Flowable solutions = null;
                SegmentAtom x = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(((Binding)(new Binding(LispSymbols.Exp , ((Flowable)(x))) )));
                while (exp != Compound.nil) {
                    if ((solutions = (Flowable)MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                        // On a match, the remaining split points are offered lazily: the label 0
                        // promise restarts after exp with the original frame iframe, so the next
                        // alternative gets a fresh SegmentAtom.
                        return solutions.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] { exp, iseg, iframe, env, globals }));
                    }
                    else {
                        exp = exp.cdr;
                        x.setEnd(exp);
                    }
                }
                // After the loop exp is nil, so this returns the empty stream; an empty argument
                // list ends here too.
                return (Flowable)MatchSegmentTail(exp, cframe, env, globals);
            }
            /// <summary>
            /// Succeeds only when exactly one element remains, so only the last argument can close
            /// the segment.
            /// </summary>
            public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp == Compound.nil || exp.cdr != Compound.nil) {
                    return KStream.theEmptyStream;
                }
                return MatchSegmentHead(exp.car, cframe, env, globals);
            }
            /// <summary>
            /// That last element must be an IdAmp form.
            /// </summary>
            public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)LispSymbols.IdAmp)) != null) {
                    return CheckSegmentEnd(((Compound)(object)exp).cdr, cframe, env, globals);
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Its single argument must be equalp to SegmentMember; the frame holding the Exp
                // segment is returned unchanged.
                if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)CachedLists.SegmentMember)) {
                    return (Flowable)cframe;
                }
                else {
                    return (Flowable)KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds the same rule to a new environment; globals is passed as null because the
            /// constructor does not keep it.
            /// </summary>
            public override ClosureAtom getcopy(Environment env) {
                return (new RuleClosure3(closureid , env , null));
            }
            /// <summary>
            /// Resumes delayed matching steps; each label reads its state array in the layout built
            /// where that label is created.
            /// </summary>
            public override Flowable call(int label , object[] state , Sexp arg )
            {
                    Flowable rv = null;
            switch (label) {
                case 2:
                rv = BindSingleFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
                case 1:
                rv = BindRuleSingleFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break;
                case 0:
                // state[0] is the position that just matched, so its cdr is where the next segment
                // alternative starts; state[1] stays the segment start.
                rv = BuildSegmentAlternatives(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
                }
            return (Flowable)rv;
            }
        }
}
