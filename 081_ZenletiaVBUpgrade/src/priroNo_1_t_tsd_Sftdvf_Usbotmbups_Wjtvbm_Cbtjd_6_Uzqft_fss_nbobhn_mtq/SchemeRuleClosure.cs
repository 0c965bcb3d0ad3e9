/*
 * Implements one closure class whose integer id selects among five rule bodies used to build
 * replacement expressions and log messages. apply binds the argument list into a fresh frame by
 * arity, adjoins that frame to the closure's environment and runs the chosen body. The bodies
 * share no fields: they look up helper procedures, flags and results in the environment and read
 * or define them there. Nested pattern matchers test an expression against dot, call, assign, id
 * and joker forms and return frames or the empty stream. Their flatmap and interleave
 * continuations come back into the class through call, keyed by numeric labels.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq {
    /// <summary>
    /// Closure whose behaviour is fixed by closureid: 0 takes a property name and a new field name
    /// and yields an id-1 closure, 1 rewrites or logs one expression, 2 adds a condition statement
    /// unless its EWI was already logged, 3 pairs one value with a no-op, and 4 passes object and
    /// member values to four setters and then logs. Every body reads and writes through the
    /// environment captured by ClosureAtom, so callers must supply an environment that defines the
    /// looked-up names.
    /// </summary>
    [Serializable]
    public class SchemeRuleClosure : ClosureAtom {
        /// <summary>
        /// Id-4 binding: binds exactly five arguments, in order, to Num, TypeKeyword, Obj, Pme and
        /// PmeTypeName in a new frame built on PairFrame.nil. Any other length returns the empty
        /// stream, which apply treats as a failed match. Example: an argument list (7 t o p n)
        /// gives Num=7, TypeKeyword=t, Obj=o, Pme=p and PmeTypeName=n.
        /// </summary>
        public Flowable BindFiveArguments(Compound exp, Environment env, Globals globals) {
            Frame @frame = PairFrame.nil;
            // Length() is checked before any car or cdr, so a short list never has its elements
            // read past the end.
            if (exp.Length() == 5) {
                @frame = @frame.addBinding(new Binding(SymbolCatalog.Num, (Flowable) exp.car));
                // Advancing exp after each binding lines the next element up with the next symbol;
                // reordering these pairs would give every argument a different name.
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.Obj, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.Pme, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.PmeTypeName, (Flowable) exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the Flowable; apply reads it back with getHead
                // and casts it to Frame before adjoining it.
                return @frame;
            } else {
                // The empty stream is compared by reference in apply, so this exact shared
                // instance must be returned on failure.
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Id-4 body: calls the four setter procedures looked up in env, each with a one-element
        /// argument list, in the order object name, object type, Pme, Pme type. Each call is forced
        /// with forceAllSolutions so its work is done before the next one starts. Only the final
        /// LogAndGetEwi call on Num is left unforced, and its stream becomes the closure's result.
        /// </summary>
        public Flowable RunSetupRules(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(env.lookupVariable(SymbolCatalog.Pme).crossCons(Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(env.lookupVariable(SymbolCatalog.PmeTypeName).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // Runs after all four setters have been forced, so LogAndGetEwi is called only once
            // they have all completed.
            return env.lookupVariable(SymbolCatalog.LogAndGetEwi).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Id-2 binding: binds exactly six arguments to CondName, AffectedControlExp, FirstCases,
        /// ExceptCases, EwiNum and Params, in that order; any other count returns the empty stream.
        /// FirstCases, ExceptCases and Params are later spliced with crossAppend or passed to
        /// MapSegment in ResolveConditions, so they are treated there as lists.
        /// </summary>
        public Flowable BindSixArguments(Compound exp, Environment env, Globals globals) {
            Frame @frame = PairFrame.nil;
            if (exp.Length() == 6) {
                @frame = @frame.addBinding(new Binding(SymbolCatalog.CondName, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.AffectedControlExp, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.FirstCases, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.ExceptCases, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.EwiNum, (Flowable) exp.car));
                exp = exp.cdr;
                @frame = @frame.addBinding(new Binding(SymbolCatalog.Params, (Flowable) exp.car));
                exp = exp.cdr;
                return @frame;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Id-2 body: first defines Exceptions as MapSegment called with a new id-3 closure and
        /// ExceptCases; an id-3 closure turns one value x into Epair(x, Nop()). It then defines
        /// EwiAlreadyLogged as the answer of IsThisEwiAlreadyLogged, fetched from StatementsControl
        /// through MUtils.the_sexecuting and called with EwiNum followed by the elements of Params.
        /// Both defines are forced so the values exist before the test below reads them. The method
        /// then either returns TRUE or passes one new statement to AddPreStats.
        /// </summary>
        public Flowable ResolveConditions(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolCatalog.Exceptions, env.lookupVariable(SymbolCatalog.MapSegment).apply(new SchemeRuleClosure(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ExceptCases).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolCatalog.EwiAlreadyLogged, MUtils.the_sexecuting(SymbolCatalog.IsThisEwiAlreadyLogged, env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.EwiNum).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
            // notLogged is the negation of EwiAlreadyLogged: any non-FALSE head gives FALSE, and
            // FALSE gives TRUE.
            Flowable notLogged;
            if ((object) env.lookupVariable(SymbolCatalog.EwiAlreadyLogged).getHead() != (object) Globals.FALSE) {
                var notT = Globals.FALSE;
                notLogged = notT;
            } else notLogged = Globals.TRUE;
            // When the check reports a prior log for this EWI number and parameter list, nothing
            // is added and TRUE is returned.
            if ((object) notLogged.getHead() == (object) Globals.FALSE) {
                return Globals.TRUE;
            } else {
                // Builds CondMig(ReservedAtoms.z1144693, CondName, AffectedControlExp,
                // Segment(...)) and passes it as the only argument to AddPreStats on
                // StatementsControl. The segment lists the FirstCases elements, then the
                // Exceptions pairs, then one final Epair of ReservedAtoms.z1144697 with
                // Execute(ExecutableCall(DisplayLogUnique, EwiNum, Params...),
                // LogAndGetEwi(EwiNum, Params...)). Example: two first cases and one except case
                // give a segment of four entries, the last being the log pair.
                return MUtils.the_sexecuting(SymbolCatalog.AddPreStats, env.lookupVariable(SymbolCatalog.StatementsControl)).apply(env.lookupVariable(SymbolCatalog.CondMig).apply(((Sexp) ReservedAtoms.z1144693).crossCons(env.lookupVariable(SymbolCatalog.CondName).crossCons(env.lookupVariable(SymbolCatalog.AffectedControlExp).crossCons(env.lookupVariable(SymbolCatalog.SegmentKeyword).apply(env.lookupVariable(SymbolCatalog.FirstCases).crossAppend(env.lookupVariable(SymbolCatalog.Exceptions).crossAppend(env.lookupVariable(SymbolCatalog.Epair).apply(((Sexp) ReservedAtoms.z1144697).crossCons(env.lookupVariable(SymbolCatalog.Execute).apply(env.lookupVariable(SymbolCatalog.ExecutableCall).apply(env.lookupVariable(SymbolCatalog.DisplayLogUnique).crossCons(env.lookupVariable(SymbolCatalog.EwiNum).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LogAndGetEwi).apply(env.lookupVariable(SymbolCatalog.EwiNum).crossCons(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
            }
        }

        /// <summary>
        /// Id-3 binding: the test rejects nil and any list with a cdr, so (v) binds X=v while ()
        /// and (v w) return the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame @frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                @frame = @frame.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
                return @frame;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Id-3 body: returns Epair applied to X and to the result of calling Nop with an empty
        /// argument list. ResolveConditions hands this closure to MapSegment over ExceptCases.
        /// </summary>
        public Flowable ExpandPairList(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Nop).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Id-0 binding: the first argument goes to PropertyName; the rest of the list must hold
        /// exactly one element, which AddMatchFrame binds to NewFieldName before ProcessMatchResult
        /// tests it with IsStringPredicate. So (p f) can proceed, while (), (p) and (p f g) return
        /// the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
            Frame @frame = PairFrame.nil;
            if (exp != Compound.nil) {
                @frame = @frame.addBinding(new Binding(SymbolCatalog.PropertyName, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // After the first element is consumed, exactly one must remain: a non-nil list whose
            // cdr is nil.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return ProcessMatchResult(AddMatchFrame(exp.car, @frame, env, globals), env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Filters a candidate frame by running RunPreparedQuery in an environment extended with
        /// that frame. An empty answer drops the frame. A single answer keeps the frame unless that
        /// answer is FALSE. A stream of several answers is flatmapped through label 17, so each
        /// non-FALSE answer yields the frame again and each FALSE answer yields nothing. Example:
        /// IsStringPredicate returns one non-FALSE value for the bound NewFieldName, so the frame
        /// itself is returned.
        /// </summary>
        public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals) {
            // No frame from the match means there is nothing to test.
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            Flowable join0 = null;
            {
                // The frame is adjoined so that NewFieldName resolves to the value bound just
                // before.
                join0 = RunPreparedQuery(env.adjoin((Frame) (object) matchresult), globals);
                if (join0 == KStream.theEmptyStream) {
                    join0 = KStream.theEmptyStream;
                } else {
                    // A singleton stream is the answer itself, which is why the stream object is
                    // compared directly with FALSE.
                    if (join0.isSingletonStream()) {
                        if ((object) join0 != (object) Globals.FALSE) {
                            join0 = matchresult;
                        } else {
                            join0 = KStream.theEmptyStream;
                        }
                    } else {
                        // Label 17 gets each answer as arg and returns state[0], the original
                        // frame, for any answer other than FALSE.
                        join0 = join0.flatmap(new GenericInternalFunction(this, 17, new object[] { matchresult }));
                    }
                }
            }
            return join0;
        }

        /// <summary>
        /// Calls the IsStringPredicate procedure from env on the single value of NewFieldName and
        /// returns its answer stream unforced.
        /// </summary>
        public Flowable RunPreparedQuery(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.IsStringPredicate).apply(env.lookupVariable(SymbolCatalog.NewFieldName).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Extends cframe with NewFieldName bound to exp and returns the frame produced by
        /// addBinding.
        /// </summary>
        public Flowable AddMatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            var bound = cframe.addBinding(new Binding(SymbolCatalog.NewFieldName, (Flowable) exp));
            return bound;
        }

        /// <summary>
        /// Builds the id-1 closure over env, so apply's case 0 returns a new closure whose
        /// environment holds PropertyName and NewFieldName. Calling that closure with one
        /// expression then runs ResolveTruthCheck against those bindings.
        /// </summary>
        public Flowable CreateClosureCopy(Environment env, Globals globals) {
            return new SchemeRuleClosure(1, env, globals);
        }

        /// <summary>
        /// Id-1 binding: one argument becomes Exp; an empty or longer list returns the empty
        /// stream.
        /// </summary>
        public Flowable BindOneArgument(Compound exp, Environment env, Globals globals) {
            Frame @frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                @frame = @frame.addBinding(new Binding(SymbolCatalog.Exp, (Flowable) exp.car));
                return @frame;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Id-1 body: decides whether Exp is rewritten at all. check is TRUE only when IsDesignMode
        /// is non-FALSE and SegmentIncludes reports that GetRightSide(PropertyName) is not in
        /// VbPropNotSupOnActiveXException; then Nop() is returned and nothing else runs. Every
        /// other case runs InitializeSolver. Example: IsDesignMode FALSE gives check FALSE, so the
        /// rewrite proceeds; design mode with the right side found in that list also gives FALSE
        /// and proceeds.
        /// </summary>
        public Flowable ResolveTruthCheck(Environment env, Globals globals) {
            Flowable check;
            // Outside design mode check is FALSE straight away, so the SegmentIncludes lookup is
            // never made.
            if ((object) env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() != (object) Globals.FALSE) {
                if ((object) env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.VbPropNotSupOnActiveXException).crossCons(Compound.nil)), null, globals).getHead() != (object) Globals.FALSE) {
                    var notT = Globals.FALSE;
                    check = notT;
                } else check = Globals.TRUE;
            } else check = Globals.FALSE;
            // A FALSE check means the rewrite goes ahead.
            if ((object) check.getHead() == (object) Globals.FALSE) {
                return InitializeSolver(env, globals);
            } else {
                return env.lookupVariable(SymbolCatalog.Nop).apply((Compound) Compound.nil, null, globals);
            }
        }

        /// <summary>
        /// Resets four variables for this call, computes the skeleton flags, then evaluates the
        /// clause set. ResultKeyword starts as nil and the three DefinedInActiveXSkeleton flags
        /// start as FALSE, so if RunSchemeMatch finds no object shape they stay FALSE and every
        /// clause in EvaluateClauseSet that checks them returns nil. The defines come first because
        /// RunSchemeMatch updates these same names with setVariable, and both come before
        /// EvaluateClauseSet, which reads the flags.
        /// </summary>
        public Flowable InitializeSolver(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SymbolCatalog.ResultKeyword, Compound.nil)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolCatalog.DefinedInActiveXSkeletonLet, Globals.FALSE)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolCatalog.DefinedInActiveXSkeletonGet, Globals.FALSE)).forceAllSolutions();
            ((Sexp) env.defineVariable(SymbolCatalog.DefinedInActiveXSkeletonSet, Globals.FALSE)).forceAllSolutions();
            // Forced for its effect: when Exp has an object-member shape, DefineMatchRules stores
            // the three flags.
            RunSchemeMatch(env, globals).forceAllSolutions();
            // The clause result replaces the initial nil; a clause whose flag is FALSE leaves it
            // nil.
            env.setVariable(SymbolCatalog.ResultKeyword, EvaluateClauseSet(env, globals)).forceAllSolutions();
            // bothHold is non-FALSE only when the result is null and RubyDefaultProperty is
            // non-FALSE; it then takes RubyDefaultProperty's own value.
            Flowable bothHold;
            if ((object) env.lookupVariable(SymbolCatalog.IsNullPredicate).apply(env.lookupVariable(SymbolCatalog.ResultKeyword).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE) {
                bothHold = Globals.FALSE;
            } else bothHold = env.lookupVariable(SymbolCatalog.RubyDefaultProperty);
            // A null result with RubyDefaultProperty set rewrites nothing and returns Nop().
            if ((object) bothHold.getHead() != (object) Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.Nop).apply((Compound) Compound.nil, null, globals);
            }
            // A non-null result is the rewritten expression and is returned as it stands.
            if ((object) env.lookupVariable(SymbolCatalog.IsNullPredicate).apply(env.lookupVariable(SymbolCatalog.ResultKeyword).crossCons(Compound.nil), null, globals).getHead() == (object) Globals.FALSE) {
                if ((object) ((Sexp) Globals.TRUE).getHead() == (object) Globals.FALSE) {
                    return Globals.FALSE;
                }
                return env.lookupVariable(SymbolCatalog.ResultKeyword);
            }
            // A null result without RubyDefaultProperty goes to RunConditionalQuery, which logs
            // and may wrap Exp.
            return RunConditionalQuery(env, globals);
        }

        /// <summary>
        /// Forces ResolveHeadBinding first so its log call happens whatever the mode. Then it
        /// returns ResArrow(Exp, WithoutMapArrow()) outside design mode and Nop() in design mode.
        /// </summary>
        public Flowable RunConditionalQuery(Environment env, Globals globals) {
            ResolveHeadBinding(env, globals).forceAllSolutions();
            return (object) env.lookupVariable(SymbolCatalog.IsDesignMode).getHead() == (object) Globals.FALSE ? env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.Nop).apply((Compound) Compound.nil, null, globals);
        }

        /// <summary>
        /// Logs SpecialLogWasNotUpgraded for an expression that got no rewrite. If Exp's head
        /// matches one of the four shapes tried by MatchHeadPattern, the first frame is adjoined
        /// and its W binding is the logged subject; otherwise the whole Exp is logged. PropertyName
        /// is the second argument in both cases. Example: for a dot whose two parts are o and m, W
        /// is o, so SpecialLogWasNotUpgraded receives (o, PropertyName).
        /// </summary>
        public Flowable ResolveHeadBinding(Environment env, Globals globals) {
            Sexp tail0 = env.lookupVariable(SymbolCatalog.Exp).getHead();
            Flowable join0 = null;
            Frame cframe = PairFrame.nil;
            // Only the first solution of the interleaved match stream is used; getHead picks it.
            if ((join0 = MatchHeadPattern(tail0, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) join0.getHead());
                return env.lookupVariable(SymbolCatalog.SpecialLogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.W).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil)), null, globals);
            } else {
                // With no match, the head of PairFrame.nil is adjoined, so Exp is still looked up
                // in the closure's own bindings.
                join0 = PairFrame.nil;
                env = env.adjoin((Frame) (object) join0.getHead());
                return env.lookupVariable(SymbolCatalog.SpecialLogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.PropertyName).crossCons(Compound.nil)), null, globals);
            }
        }

        /// <summary>
        /// Tries four shapes for exp and interleaves their frames. The first is a bare dot of two
        /// parts (MatchSchemeHead). Promise labels 16, 15 and 14 then add a call whose first
        /// operand is such a dot, an assignment whose target is such a dot, and an assignment whose
        /// target is a call on such a dot. Every shape binds W and Z from the dot; the call shapes
        /// also bind Args to the remaining call operands, and the assignment shapes bind X to the
        /// assigned value.
        /// </summary>
        public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            var currentFrame = cframe;
            Flowable join0 = null;
            join0 = MatchSchemeHead(exp, cframe, env, globals);
            // currentFrame holds the starting frame, so each deferred alternative starts from the
            // same bindings as the first one.
            return join0.interleave(new GenericPromise(this, 16, new object[] { exp, currentFrame, env, globals }));
        }

        /// <summary>
        /// Label 14 alternative: an assignment whose target is a call on a dot.
        /// </summary>
        public Flowable ProcessFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckFunctorPattern(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 15 alternative: an assignment whose target is a plain dot.
        /// </summary>
        public Flowable MatchExpressionPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckPatternFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Label 16 alternative: a call whose first operand is a dot.
        /// </summary>
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchCallExpression(exp, cframe, env, globals);
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound and its cdr taken
        /// as the operands; null means the functor is not AssignMacro, and the empty stream is
        /// returned.
        /// </summary>
        public Flowable CheckFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AssignMacro)) != null) {
                return MatchArgumentList(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must be a call on a dot (MatchTailExpression). Each frame from that is
        /// passed by label 13 to BindPatternSingle with the remaining operands, which must be
        /// exactly one value for X. Example: assign(call(dot(o,m), a), v) binds W=o, Z=m, Args over
        /// (a) and X=v.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = MatchTailExpression(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 13 step: exactly one operand may be left, and it is bound to X; zero or several
        /// reject the frame.
        /// </summary>
        public Flowable BindPatternSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                var bound = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
                return bound;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a CallMacro form and sends its operands to MatchTailList.
        /// </summary>
        public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMacro)) != null) {
                return MatchTailList(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The call's first operand must be a two-part dot; label 12 then binds every remaining
        /// operand, possibly none, as the Args segment.
        /// </summary>
        public Flowable MatchTailList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = MatchPatternExpression(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 12 step; exp is passed twice and BindSegmentAtom uses only the first copy.
        /// </summary>
        public Flowable BindSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Args to a SegmentAtom built from the whole remaining list and Compound.nil. An
        /// empty remainder is not rejected, so a call with only the dot operand still matches.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Args, new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindPairPattern.
        /// </summary>
        public Flowable MatchPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindPairPattern(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly two operands: the first binds W, the second Z; any other Length() rejects the
        /// dot.
        /// </summary>
        public Flowable BindPairPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.Z, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 15 shape: an AssignMacro form whose operands go to MatchPairList.
        /// </summary>
        public Flowable CheckPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AssignMacro)) != null) {
                return MatchPairList(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The target must match MatchHeadExpression, then label 11 requires exactly one value
        /// after it for X. Example: assign(dot(o,m), v) gives W=o, Z=m, X=v, while assign(dot(o,m))
        /// yields nothing.
        /// </summary>
        public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = MatchHeadExpression(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 11 step: the single remaining operand is bound to X.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                var bound = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
                return bound;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindPairValues.
        /// </summary>
        public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindPairValues(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to W and Z; any other length rejects.
        /// </summary>
        public Flowable BindPairValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.Z, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 16 shape: a CallMacro form whose operands go to MatchArgumentTail.
        /// </summary>
        public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMacro)) != null) {
                return MatchArgumentTail(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After MatchHeadAtom binds W and Z from the first operand, label 10 binds all further
        /// operands as Args. Example: call(dot(o,m), a, b) gives W=o, Z=m and Args over (a b).
        /// </summary>
        public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = MatchHeadAtom(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 10 step; delegates with exp in both list positions.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentValue(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Args to a SegmentAtom over the remaining operands, which may be an empty list.
        /// </summary>
        public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.Args, new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindHeadPair.
        /// </summary>
        public Flowable MatchHeadAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindHeadPair(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to W and Z; any other length rejects.
        /// </summary>
        public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.Z, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First alternative of MatchHeadPattern: exp itself must be a DotMacro form.
        /// </summary>
        public Flowable MatchSchemeHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindHeadValues(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to W and Z; any other length rejects.
        /// </summary>
        public Flowable BindHeadValues(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.Z, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Chooses the rewrite for Exp by trying four shapes in order and using the first that
        /// matches, with a logged fallback: an assignment to a member or a member call, a bare dot,
        /// an id, then a call on a dot. Each matching branch returns nil when its skeleton flag is
        /// FALSE, so InitializeSolver sees a null result. Otherwise it builds a new expression
        /// where A is passed through ResArrow and the member is replaced by Id(NewFieldName). Only
        /// the first frame of each match is adjoined.
        /// </summary>
        public Flowable EvaluateClauseSet(Environment env, Globals globals) {
            Sexp tail0 = env.lookupVariable(SymbolCatalog.Exp).getHead();
            Flowable join0 = null;
            Frame cframe = PairFrame.nil;
            // Assignment branch: MatchGuardPattern supplies A, B, RefKeyword and ValueKeyword,
            // plus ParamKeyword when the target is a call.
            if ((join0 = MatchGuardPattern(tail0, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) join0.getHead());
                // The guard is Let or Set: label 8 returns a non-FALSE Let flag as is and, for
                // FALSE, consults the Set flag through label 7; each step throws if its flag is
                // still symbolic. Example: Let FALSE and Set TRUE passes the guard, and both FALSE
                // returns nil.
                if ((object) env.lookupVariable(SymbolCatalog.DefinedInActiveXSkeletonLet).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })).getHead() == (object) Globals.FALSE) {
                    return Compound.nil;
                } else {
                    // Builds Assign(Dot(ResArrow(A), Id(NewFieldName)), ForceType(type,
                    // ValueKeyword)), where type is GetTypeKeyword from SymbolTableVar applied to
                    // RefKeyword, the matched dot reference. B and ParamKeyword do not appear in
                    // the result, so a call-form target is rewritten as a plain member assignment.
                    return env.lookupVariable(SymbolCatalog.Assign).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeKeyword, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.RefKeyword).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueKeyword).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                }
            } else {
                // Dot branch: member read, guarded only by the Get flag.
                join0 = MatchDotClause(tail0, cframe, env, globals);
                if (join0 != KStream.theEmptyStream) {
                    env = env.adjoin((Frame) (object) join0.getHead());
                    if ((object) env.lookupVariable(SymbolCatalog.DefinedInActiveXSkeletonGet).getHead() == (object) Globals.FALSE) {
                        return Compound.nil;
                    } else {
                        // Returns Dot(ResArrow(A), Id(NewFieldName)); the matched member B is
                        // replaced.
                        return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                    }
                } else {
                    // Id branch: a lone id form, also guarded by the Get flag.
                    join0 = MatchIdClause(tail0, cframe, env, globals);
                    if (join0 != KStream.theEmptyStream) {
                        env = env.adjoin((Frame) (object) join0.getHead());
                        if ((object) env.lookupVariable(SymbolCatalog.DefinedInActiveXSkeletonGet).getHead() == (object) Globals.FALSE) {
                            return Compound.nil;
                        } else {
                            // Returns only Id(NewFieldName); the bound X does not appear in the
                            // result.
                            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewFieldName).crossCons(Compound.nil), null, globals);
                        }
                    } else {
                        // Call branch: a call on a dot with at least one argument, whose first
                        // argument is ParamKeyword and whose rest is IsFlagPredicate.
                        join0 = MatchElseClause(tail0, cframe, env, globals);
                        if (join0 != KStream.theEmptyStream) {
                            env = env.adjoin((Frame) (object) join0.getHead());
                            if ((object) env.lookupVariable(SymbolCatalog.DefinedInActiveXSkeletonGet).getHead() == (object) Globals.FALSE) {
                                return Compound.nil;
                            } else {
                                // Returns Call(Dot(ResArrow(A), Id(NewFieldName)),
                                // ResArrow(ParamKeyword)); only the first call argument is carried
                                // over.
                                return env.lookupVariable(SymbolCatalog.Call).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.ParamKeyword).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                            }
                        } else {
                            // No shape matched, so the default clause logs and wraps Exp.
                            join0 = PairFrame.nil;
                            env = env.adjoin((Frame) (object) join0.getHead());
                            return FinishDefaultClause(env, globals);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logs the LogmErrorBehaviorDifferent EWI for Exp through LogEwi, forced so the log
        /// happens before returning. Then it returns ResArrow(Exp, WithoutMapArrow()), the same
        /// wrapping RunConditionalQuery produces outside design mode.
        /// </summary>
        public Flowable FinishDefaultClause(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmErrorBehaviorDifferent).crossCons(env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Requires a CallMacro form and sends its operands to MatchElseArguments.
        /// </summary>
        public Flowable MatchElseClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMacro)) != null) {
                return MatchElseArguments(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first operand must be a dot binding A and B through MatchElseDot; label 9 then binds
        /// the arguments after it.
        /// </summary>
        public Flowable MatchElseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = MatchElseDot(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 9 step: at least one argument is required; the first is bound to ParamKeyword and
        /// the rest, possibly empty, to IsFlagPredicate as a segment. Example: call(dot(o,m), p, q)
        /// gives ParamKeyword=p and a segment over (q), while call(dot(o,m)) is rejected.
        /// </summary>
        public Flowable BindElseParams(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ParamKeyword, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindElseSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining arguments in a SegmentAtom; an empty remainder still binds.
        /// </summary>
        public Flowable BindElseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SymbolCatalog.IsFlagPredicate, new SegmentAtom(exp, (Compound) Compound.nil)));
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindElseDotPair.
        /// </summary>
        public Flowable MatchElseDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindElseDotPair(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to A and B; any other length rejects.
        /// </summary>
        public Flowable BindElseDotPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.A, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.B, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires an IdMacro form and sends its operands to BindIdValue.
        /// </summary>
        public Flowable MatchIdClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                return BindIdValue(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one operand, bound to X.
        /// </summary>
        public Flowable BindIdValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                var bound = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
                return bound;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindDotPair.
        /// </summary>
        public Flowable MatchDotClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindDotPair(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to A and B; any other length rejects.
        /// </summary>
        public Flowable BindDotPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.A, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.B, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 8 step, run on each value of the Let flag.
        /// </summary>
        public Flowable RequireTrueCondition(Sexp arg, Environment env, Globals globals) {
            // A symbolic value cannot be decided here, so UnknownErrorException is thrown and the
            // assignment branch stops.
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // FALSE defers to the Set flag through label 7; any other value is returned unchanged
            // as the guard's truth.
            if ((object) arg == (object) Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.DefinedInActiveXSkeletonSet).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Label 7 step over the Set flag: symbolic values throw, FALSE stays FALSE, and anything
        /// else is returned, so the Set flag decides the guard when Let is FALSE.
        /// </summary>
        public Flowable RequireFalseCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((object) arg == (object) Globals.FALSE) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Requires an AssignMacro form and sends its operands to MatchGuardArguments.
        /// </summary>
        public Flowable MatchGuardPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.AssignMacro)) != null) {
                return MatchGuardArguments(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The target operand goes through EvaluateGuardedBranch; label 6 then requires exactly one
        /// more operand, bound to ValueKeyword.
        /// </summary>
        public Flowable MatchGuardArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = EvaluateGuardedBranch(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 6 step: the single assigned value becomes ValueKeyword; a missing or extra operand
        /// rejects.
        /// </summary>
        public Flowable BindGuardAssignedValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                var bound = cframe.addBinding(new Binding(SymbolCatalog.ValueKeyword, (Flowable) exp.car));
                return bound;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Offers two target shapes and interleaves them: a plain dot (EvaluateLeftBranch) and,
        /// through promise label 5, a call whose first operand is a dot with exactly one argument
        /// (EvaluateCallBranch). Both bind A, B and RefKeyword; only the call shape binds
        /// ParamKeyword.
        /// </summary>
        public Flowable EvaluateGuardedBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            var currentFrame = cframe;
            Flowable join0 = null;
            join0 = EvaluateLeftBranch(exp, cframe, env, globals);
            // currentFrame carries the starting frame into the deferred call-shape attempt.
            return join0.interleave(new GenericPromise(this, 5, new object[] { exp, currentFrame, env, globals }));
        }

        /// <summary>
        /// Label 5 alternative.
        /// </summary>
        public Flowable EvaluateCallBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchCallBranch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a CallMacro form and sends its operands to MatchCallBranchArguments.
        /// </summary>
        public Flowable MatchCallBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallMacro)) != null) {
                return MatchCallBranchArguments(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The dot operand goes through EvaluateCallTarget; label 4 then requires exactly one
        /// remaining argument for ParamKeyword. Example: call(dot(o,m), i) binds ParamKeyword=i,
        /// while call(dot(o,m), i, j) fails.
        /// </summary>
        public Flowable MatchCallBranchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                var matches = EvaluateCallTarget(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 4 step: exactly one argument bound to ParamKeyword.
        /// </summary>
        public Flowable BindGuardValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                var bound = cframe.addBinding(new Binding(SymbolCatalog.ParamKeyword, (Flowable) exp.car));
                return bound;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// After MatchCallDot binds A and B, label 3 adds RefKeyword bound to the dot expression
        /// itself, not to the enclosing call, so GetTypeKeyword later receives only the member
        /// reference.
        /// </summary>
        public Flowable EvaluateCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable join0 = null;
            join0 = MatchCallDot(exp, cframe, env, globals);
            return join0.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 3 step: binds RefKeyword to exp.
        /// </summary>
        public Flowable BindCallReference(Sexp exp, Frame cframe, Environment env, Globals globals) {
            var bound = cframe.addBinding(new Binding(SymbolCatalog.RefKeyword, (Flowable) exp));
            return bound;
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindCallDotPair.
        /// </summary>
        public Flowable MatchCallDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindCallDotPair(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to A and B; any other length rejects.
        /// </summary>
        public Flowable BindCallDotPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.A, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.B, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds A and B from a dot target, then label 2 binds RefKeyword to that same dot
        /// expression.
        /// </summary>
        public Flowable EvaluateLeftBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable join0 = null;
            join0 = MatchLeftPattern(exp, cframe, env, globals);
            return join0.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 2 step: binds RefKeyword to exp.
        /// </summary>
        public Flowable BindLeftReference(Sexp exp, Frame cframe, Environment env, Globals globals) {
            var bound = cframe.addBinding(new Binding(SymbolCatalog.RefKeyword, (Flowable) exp));
            return bound;
        }

        /// <summary>
        /// Requires a DotMacro form and sends its operands to BindLeftPair.
        /// </summary>
        public Flowable MatchLeftPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                return BindLeftPair(((Compound) (object) exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Two operands to A and B; any other length rejects.
        /// </summary>
        public Flowable BindLeftPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                var first = cframe.addBinding(new Binding(SymbolCatalog.A, (Flowable) exp.car));
                exp = exp.cdr;
                var second = first.addBinding(new Binding(SymbolCatalog.B, (Flowable) exp.car));
                exp = exp.cdr;
                return second;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Sets the three skeleton flags from Exp's head. If it matches one of the object-member
        /// shapes in MatchSchemeArguments, the first frame is adjoined, so Obj and Pmev are visible
        /// to DefineMatchRules. Otherwise nil is returned and the flags keep the FALSE values
        /// InitializeSolver gave them.
        /// </summary>
        public Flowable RunSchemeMatch(Environment env, Globals globals) {
            Sexp tail0 = env.lookupVariable(SymbolCatalog.Exp).getHead();
            Flowable join0 = null;
            Frame cframe = PairFrame.nil;
            if ((join0 = MatchSchemeArguments(tail0, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) join0.getHead());
                return DefineMatchRules(env, globals);
            } else {
                return Compound.nil;
            }
        }

        /// <summary>
        /// Calls BelongActiveXSkeleton three times with Id(Obj) and Pmev, changing only the third
        /// argument among IsPropWithLet, IsPropWithGet and IsPropWithSet, and stores each answer in
        /// the matching flag. The first two setVariable calls are forced here; the last is
        /// returned, and InitializeSolver forces it through RunSchemeMatch.
        /// </summary>
        public Flowable DefineMatchRules(Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.DefinedInActiveXSkeletonLet, env.lookupVariable(SymbolCatalog.BelongActiveXSkeleton).apply(env.lookupVariable(SymbolCatalog.IdMacro).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pmev).crossCons(env.lookupVariable(SymbolCatalog.IsPropWithLet).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            env.setVariable(SymbolCatalog.DefinedInActiveXSkeletonGet, env.lookupVariable(SymbolCatalog.BelongActiveXSkeleton).apply(env.lookupVariable(SymbolCatalog.IdMacro).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pmev).crossCons(env.lookupVariable(SymbolCatalog.IsPropWithGet).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            return env.setVariable(SymbolCatalog.DefinedInActiveXSkeletonSet, env.lookupVariable(SymbolCatalog.BelongActiveXSkeleton).apply(env.lookupVariable(SymbolCatalog.IdMacro).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Pmev).crossCons(env.lookupVariable(SymbolCatalog.IsPropWithSet).crossCons(Compound.nil))), null, globals));
        }

        /// <summary>
        /// Interleaves three object-member shapes. Each shape runs through MatchSchArgs with one
        /// matcher, and the result is flatmapped through SchMatcherInternalFunction keyed on Exp:
        /// BodyMatcher first, then ArgsMatcher and PairArgsMatcher through promise labels 1 and 0.
        /// Every shape binds Obj and Pmev from a dot; they differ only in how the object side is
        /// wrapped.
        /// </summary>
        public Flowable MatchSchemeArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            var currentFrame = cframe;
            Flowable join0 = null;
            join0 = new MatchSchArgs().apply(new SchMatcherFuncList(new BodyMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Exp, new SchMatcherFuncList(new BodyMatcher(env), null), exp, env));
            // The starting frame is captured so the deferred shapes begin from the same bindings.
            return join0.interleave(new GenericPromise(this, 1, new object[] { exp, currentFrame, env, globals }));
        }

        /// <summary>
        /// Label 0 alternative, using PairArgsMatcher for a dot nested on the object side.
        /// </summary>
        public Flowable MatchArgumentsPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new PairArgsMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Exp, new SchMatcherFuncList(new PairArgsMatcher(env), null), exp, env));
        }

        /// <summary>
        /// Label 1 alternative, using ArgsMatcher for a joker-wrapped object.
        /// </summary>
        public Flowable MatchArgumentsSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return new MatchSchArgs().apply(new SchMatcherFuncList(new ArgsMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Exp, new SchMatcherFuncList(new ArgsMatcher(env), null), exp, env));
        }

        /// <summary>
        /// Single continuation entry for this class: every GenericInternalFunction or
        /// GenericPromise built here carries a label and a state array, and the switch maps them
        /// back to the next step. Flatmap labels get the frame or value produced so far as arg.
        /// Promise labels 16, 15, 14, 5, 1 and 0 use only their saved state. A label with no case
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable r = null;
            switch (label) {
                // Used by apply's case 0 when exp is CallXOperator: each frame from the
                // two-argument match is adjoined to this closure's env, stored in the static
                // InternalFunction.addjoinresult, and wrapped in a new id-1 closure with state[0]
                // as globals.
                case 18:
                    InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
                    r = CreateClosureCopy(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                // Filter from ProcessMatchResult: a non-FALSE predicate answer returns the saved
                // frame, and FALSE drops it.
                case 17:
                    if ((object) arg != (object) Globals.FALSE) {
                        r = (Flowable) state[0];
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
                // Promise chain for MatchHeadPattern: 16 tries the call shape and defers 15, which
                // tries the plain assignment and defers 14.
                case 16:
                    r = MatchFunctorExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 15, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 15:
                    r = MatchExpressionPattern((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 14, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Last alternative of that chain, so no further promise is added.
                case 14:
                    r = ProcessFunctorExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                // Labels 13 to 10 finish the W and Z matchers; arg is the frame built so far and
                // state[0] the operands still to bind.
                case 13:
                    r = BindPatternSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 12:
                    r = BindSegmentPattern((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 11:
                    r = BindSingleValue((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 10:
                    r = BindSegmentTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Label 9 finishes the call branch of EvaluateClauseSet.
                case 9:
                    r = BindElseParams((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Labels 8 and 7 evaluate the Let-or-Set guard of the assignment branch.
                case 8:
                    r = RequireTrueCondition(arg, (Environment) state[0], (Globals) state[1]);
                    break;
                case 7:
                    r = RequireFalseCondition(arg, (Environment) state[0], (Globals) state[1]);
                    break;
                // Labels 6 and 4 bind the assigned value and the single call argument of the guard
                // pattern.
                case 6:
                    r = BindGuardAssignedValue((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Deferred call-target alternative of EvaluateGuardedBranch.
                case 5:
                    r = EvaluateCallBranch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                // Labels 4 to 2 continue the guard pattern with the frame in arg.
                case 4:
                    r = BindGuardValue((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 3:
                    r = BindCallReference((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 2:
                    r = BindLeftReference((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Promise chain of MatchSchemeArguments: ArgsMatcher here, then PairArgsMatcher
                // through label 0.
                case 1:
                    r = MatchArgumentsSegment((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                case 0:
                    r = MatchArgumentsPattern((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
            }
            return r;
        }

        /// <summary>
        /// Matches dot(dot(Obj0, id(Obj)), id(Pmev)): the object side is itself a dot whose first
        /// part is bound to Obj0 and whose second part must be an id form giving Obj. match is its
        /// entry point and call its only continuation. Example: dot(dot(p, id(o)), id(m)) gives
        /// Obj0=p, Obj=o and Pmev=m.
        /// </summary>
        [Serializable]
        public class PairArgsMatcher : SchMatcherFunc {
            /// <summary>
            /// Set by the constructor; the methods below take their own env parameter instead.
            /// </summary>
            private Environment env = null;

            public PairArgsMatcher(Environment e) {
                env = e;
            }

            /// <summary>
            /// Requires the outer DotMacro form and sends its operands to MatchPairArgList.
            /// </summary>
            public Flowable MatchPairArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                    return MatchPairArgList(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first operand must be the inner dot (MatchPairTail); label 0 then requires
            /// exactly one more operand, an id form whose content becomes Pmev.
            /// </summary>
            public Flowable MatchPairArgList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    var matches = MatchPairTail(exp.car, cframe, env, globals);
                    return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Label 0 step: exactly one operand left, which must be an id form.
            /// </summary>
            public Flowable MatchPairSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    return MatchPairHead(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires an IdMacro form and sends its operands to BindPairPmev.
            /// </summary>
            public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                    return BindPairPmev(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand, bound to Pmev.
            /// </summary>
            public Flowable BindPairPmev(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    var bound = cframe.addBinding(new Binding(SymbolCatalog.Pmev, (Flowable) exp.car));
                    return bound;
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The inner object operand must be a DotMacro form.
            /// </summary>
            public Flowable MatchPairTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                    return BindPairObject(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first inner operand goes to Obj0; exactly one must follow, and it must be an id
            /// form for Obj.
            /// </summary>
            public Flowable BindPairObject(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(SymbolCatalog.Obj0, (Flowable) exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }
                // Rejects an inner dot with one part, or with more than two.
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    return MatchPairObjectId(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires an IdMacro form and sends its operands to BindPairObj.
            /// </summary>
            public Flowable MatchPairObjectId(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                    return BindPairObj(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand, bound to Obj.
            /// </summary>
            public Flowable BindPairObj(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    var bound = cframe.addBinding(new Binding(SymbolCatalog.Obj, (Flowable) exp.car));
                    return bound;
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Entry point overriding SchMatcherFunc.match.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchPairArgs(exp, cframe, env, globals);
            }

            /// <summary>
            /// Only label 0 exists; any other label returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable r = null;
                switch (label) {
                    case 0:
                        r = MatchPairSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                }
                return r;
            }
        }

        /// <summary>
        /// Matches dot(withJoker(id(Obj)), id(Pmev)): the object side is a WithJokerMacro form
        /// holding exactly one id form. Example: dot(withJoker(id(o)), id(m)) gives Obj=o and
        /// Pmev=m, while a joker form with two operands fails.
        /// </summary>
        [Serializable]
        public class ArgsMatcher : SchMatcherFunc {
            /// <summary>
            /// Set by the constructor; the methods take their own env parameter.
            /// </summary>
            private Environment env = null;

            public ArgsMatcher(Environment e) {
                env = e;
            }

            /// <summary>
            /// Requires the outer DotMacro form and sends its operands to MatchArgsList.
            /// </summary>
            public Flowable MatchArgsHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                    return MatchArgsList(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first operand must be the joker form; label 0 then requires exactly one more
            /// operand, an id form for Pmev.
            /// </summary>
            public Flowable MatchArgsList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    var matches = MatchArgsJoker(exp.car, cframe, env, globals);
                    return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Label 0 step: exactly one operand left, which must be an id form.
            /// </summary>
            public Flowable MatchArgsSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    return MatchArgsFirst(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires an IdMacro form and sends its operands to BindArgsPmev.
            /// </summary>
            public Flowable MatchArgsFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                    return BindArgsPmev(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand, bound to Pmev.
            /// </summary>
            public Flowable BindArgsPmev(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    var bound = cframe.addBinding(new Binding(SymbolCatalog.Pmev, (Flowable) exp.car));
                    return bound;
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires a WithJokerMacro form and sends its operands to MatchArgsJokerSingle.
            /// </summary>
            public Flowable MatchArgsJoker(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.WithJokerMacro)) != null) {
                    return MatchArgsJokerSingle(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The joker form must hold exactly one operand.
            /// </summary>
            public Flowable MatchArgsJokerSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    return MatchArgsObjectId(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires an IdMacro form and sends its operands to BindArgsObj.
            /// </summary>
            public Flowable MatchArgsObjectId(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                    return BindArgsObj(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand, bound to Obj.
            /// </summary>
            public Flowable BindArgsObj(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    var bound = cframe.addBinding(new Binding(SymbolCatalog.Obj, (Flowable) exp.car));
                    return bound;
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Entry point overriding SchMatcherFunc.match.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchArgsHead(exp, cframe, env, globals);
            }

            /// <summary>
            /// Only label 0 exists; any other label returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable r = null;
                switch (label) {
                    case 0:
                        r = MatchArgsSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                }
                return r;
            }
        }

        /// <summary>
        /// Matches the plainest shape, dot(id(Obj), id(Pmev)), which MatchSchemeArguments tries
        /// first. Example: dot(id(o), id(m)) gives Obj=o and Pmev=m, while dot(o, id(m)) fails
        /// because o is not an id form.
        /// </summary>
        [Serializable]
        public class BodyMatcher : SchMatcherFunc {
            /// <summary>
            /// Set by the constructor; the methods take their own env parameter.
            /// </summary>
            private Environment env = null;

            public BodyMatcher(Environment e) {
                env = e;
            }

            /// <summary>
            /// Requires the outer DotMacro form and sends its operands to MatchBodyList.
            /// </summary>
            public Flowable MatchBodyHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotMacro)) != null) {
                    return MatchBodyList(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first operand must be an id form for Obj; label 0 then requires exactly one
            /// more, an id form for Pmev.
            /// </summary>
            public Flowable MatchBodyList(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil) {
                    var matches = MatchBodyObjectId(exp.car, cframe, env, globals);
                    return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Label 0 step: exactly one operand left.
            /// </summary>
            public Flowable MatchBodySingle(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    return MatchBodyFirst(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires an IdMacro form and sends its operands to BindBodyPmev.
            /// </summary>
            public Flowable MatchBodyFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                    return BindBodyPmev(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand, bound to Pmev.
            /// </summary>
            public Flowable BindBodyPmev(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    var bound = cframe.addBinding(new Binding(SymbolCatalog.Pmev, (Flowable) exp.car));
                    return bound;
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Requires an IdMacro form and sends its operands to BindBodyObj.
            /// </summary>
            public Flowable MatchBodyObjectId(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdMacro)) != null) {
                    return BindBodyObj(((Compound) (object) exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Exactly one operand, bound to Obj.
            /// </summary>
            public Flowable BindBodyObj(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                    var bound = cframe.addBinding(new Binding(SymbolCatalog.Obj, (Flowable) exp.car));
                    return bound;
                } else {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Entry point overriding SchMatcherFunc.match.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchBodyHead(exp, cframe, env, globals);
            }

            /// <summary>
            /// Only label 0 exists; any other label returns null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable r = null;
                switch (label) {
                    case 0:
                        r = MatchBodySingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
                        break;
                }
                return r;
            }
        }

        /// <summary>
        /// Selects the body apply runs; set by the constructor and copied by getcopy. apply has
        /// cases only for 0 to 4.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Passes env to ClosureAtom; globals is accepted but not stored.
        /// </summary>
        public SchemeRuleClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Binds args by the arity rule of the body chosen by closureid, adjoins the first frame to
        /// the captured env and runs that body. exp has two roles: when it is CallXOperator, case 0
        /// maps over every matching frame and a failed binding returns the empty stream. Otherwise
        /// a failed binding returns exp itself if it is a SymbolAtom and throws
        /// OutOfTheLanguageException for anything else.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnFlowable = null;
            Flowable join0 = null;
            switch (closureid) {
                // Single value paired with a no-op.
                case 3:
                {
                    join0 = BindSingleArgument(args, env, globals);
                    if (join0 != KStream.theEmptyStream) {
                        returnFlowable = ExpandPairList(env.adjoin((Frame) (object) join0.getHead()), globals);
                    }
                    break;
                }
                // One expression to rewrite or log.
                case 1:
                {
                    join0 = BindOneArgument(args, env, globals);
                    if (join0 != KStream.theEmptyStream) {
                        returnFlowable = ResolveTruthCheck(env.adjoin((Frame) (object) join0.getHead()), globals);
                    }
                    break;
                }
                // Five values for the setters, then LogAndGetEwi.
                case 4:
                {
                    join0 = BindFiveArguments(args, env, globals);
                    if (join0 != KStream.theEmptyStream) {
                        returnFlowable = RunSetupRules(env.adjoin((Frame) (object) join0.getHead()), globals);
                    }
                    break;
                }
                // Six values describing a condition statement.
                case 2:
                {
                    join0 = BindSixArguments(args, env, globals);
                    if (join0 != KStream.theEmptyStream) {
                        returnFlowable = ResolveConditions(env.adjoin((Frame) (object) join0.getHead()), globals);
                    }
                    break;
                }
                // Property name and new field name, checked by IsStringPredicate.
                case 0:
                {
                    join0 = BindTwoArguments(args, env, globals);
                    if (join0 != KStream.theEmptyStream) {
                        // Outside CallXOperator, only the first frame is used to build the id-1
                        // closure.
                        if ((object) exp != (object) SymbolCatalog.CallXOperator) {
                            returnFlowable = CreateClosureCopy(env.adjoin((Frame) (object) join0.getHead()), globals);
                        } else {
                            // With CallXOperator, every accepted frame becomes its own id-1
                            // closure through label 18.
                            returnFlowable = join0.flatmap(new GenericInternalFunction(this, 18, new object[] { globals }));
                        }
                    }
                    break;
                }
            }
            // join0 is the binding result, so this runs only when the arguments did not fit; a
            // body that returns an empty result is not handled here.
            if (join0 == KStream.theEmptyStream) {
                if ((object) exp == (object) SymbolCatalog.CallXOperator) {
                    returnFlowable = KStream.theEmptyStream;
                } else {
                    // Example: a failed binding with exp a symbol returns that symbol unchanged.
                    if (exp is SymbolAtom) {
                        returnFlowable = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnFlowable;
        }

        /// <summary>
        /// Makes a closure with the same id over another environment; globals is passed as null,
        /// which the constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SchemeRuleClosure(this.closureid, env, null);
        }
    }
}
