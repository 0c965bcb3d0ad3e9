/*
 * Implements four one-argument rewrite rules for the Kablok evaluator, chosen by closureid, that
 * turn a dotted member access or an assignment to one into a new expression. apply binds the
 * single argument to Expression, adjoins that frame to the captured environment and runs the
 * chosen goal. Each goal first tries the plain two-argument DotMarker form, then the AssignMarker
 * form whose first argument is such a dotted form, and builds its result from the first matching
 * frame only. Multi-step matches chain through flatmap, using GenericInternalFunction callbacks
 * that re-enter call with a numeric label and a state array of remaining expression, environment
 * and globals. Member-path lists are built lazily and cached in static ControlExtenderSymbols
 * fields shared by all instances.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq {
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
    using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

    [System.Serializable]
    public class SequenceClosure : ClosureAtom {
        /// <summary>
        /// Accepts an argument list of exactly one element and binds it to Expression in a fresh
        /// frame; (a) binds a, while () or (a b) yield KStream.theEmptyStream, which apply treats
        /// as a failed call.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            // Exactly one argument: the list is non-empty and its tail is nil.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                // The frame itself is returned as the match result; apply reads it back with
                // getHead and casts it to Frame.
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for closureid 3; env must already contain the Expression binding made by
        /// BindFirstArgument.
        /// </summary>
        public Flowable RunFirstGoal(Environment env, Globals globals) {
            return RunFirstGoalBody(env, globals);
        }

        /// <summary>
        /// Tries the read form X.Y first, then the assignment form X.Y = Z, returning Compound.nil
        /// when neither matches. In both cases, if CurrentProjectUsesHelp is FALSE the expression
        /// is handed to LogWasNotUpgraded together with HelpContextIdMember instead of being
        /// rewritten.
        /// </summary>
        public Flowable RunFirstGoalBody(Environment env, Globals globals) {
            Sexp input = env.lookupVariable(KnownSymbols.Expression).getHead();
            Frame emptyFrame = PairFrame.nil;
            // Read form: a DotMarker with two arguments, binding X and Y, with Expr bound
            // afterwards to the whole input.
            Flowable matches = MatchFirstOption(input, emptyFrame, env, globals);
            // Failure is detected by reference equality with the shared empty-stream instance, so
            // only that exact object counts as no match.
            if ((object)matches != (object)KStream.theEmptyStream) {
                // Only the first matching frame is used; its bindings of X, Y and Expr become
                // visible to the lookups below.
                env = env.adjoin((Frame)(object)matches.getHead());
                // Compared by reference to Globals.FALSE, so any other value, not only a true one,
                // leads on to RunFallbackQuery.
                return (object)env.lookupVariable(KnownSymbols.CurrentProjectUsesHelp).getHead() == (object)Globals.FALSE ? env.lookupVariable(KnownSymbols.LogWasNotUpgraded).apply(((Sexp)ControlExtenderSymbols.HelpContextIdMember).crossCons(env.lookupVariable(KnownSymbols.Expr).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : RunFallbackQuery(env, globals);
            }
            // Assignment form: an AssignMarker whose first argument is a two-argument DotMarker
            // (X, Y) and whose only other argument is Z, with Expr bound to the whole assignment.
            matches = ContinueWithFrame(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                // Same help check as the read form, but a match here is rewritten by
                // RunSetterQuery, which also uses Z.
                return (object)env.lookupVariable(KnownSymbols.CurrentProjectUsesHelp).getHead() == (object)Globals.FALSE ? env.lookupVariable(KnownSymbols.LogWasNotUpgraded).apply(((Sexp)ControlExtenderSymbols.HelpContextIdMember).crossCons(env.lookupVariable(KnownSymbols.Expr).crossCons((Flowable)Compound.nil)), (Flowable)null, globals) : RunSetterQuery(env, globals);
            }
            // Neither form matched, so the rule yields the empty list rather than the empty
            // stream.
            return Compound.nil;
        }

        /// <summary>
        /// Rewrites an assignment into a call on the set path with the converted object and
        /// converted value, after running AddHelpSupport.
        /// </summary>
        public Flowable RunSetterQuery(Environment env, Globals globals) {
            // AddHelpSupport is applied with no arguments and all its solutions are forced, so its
            // effects happen before the result is built; the value itself is discarded.
            env.lookupVariable(KnownSymbols.AddHelpSupport).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
            Flowable callKeyword = env.lookupVariable(KnownSymbols.CallKeyword);
            Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
            Compound path;
            // The one-element path list is built on first use and kept in a static field, so every
            // later call and every instance reuse the same Compound.
            if ((object)ControlExtenderSymbols.LeftCompound != null) path = ControlExtenderSymbols.LeftCompound; else {
                path = new Compound((Sexp)ControlExtenderSymbols.SetHelpContextIdPath, (Compound)Compound.nil);
                ControlExtenderSymbols.LeftCompound = path;
            }
            // Builds CallKeyword applied to the list (IdKeyword(path), ArrowRes(X), ArrowRes(Z)),
            // where X is the dotted object and Z the assigned value.
            return callKeyword.apply(idKeyword.apply(path, (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.Z).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        }

        /// <summary>
        /// Matches the assignment form, then passes each resulting frame to call with label 6,
        /// which adds Expr bound to the whole original assignment.
        /// </summary>
        public Flowable ContinueWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchFirstClause(exp, cframe, env, globals);
            // The state keeps the untouched input, because MatchFirstClause reassigns only its own
            // parameter to the checked compound.
            object[] state = new object[] { exp, env, globals };
            // flatmap runs the label-6 continuation once per frame produced by MatchFirstClause
            // and joins the resulting streams.
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, state));
        }

        /// <summary>
        /// Continuation for label 6: binds Expr to the whole assignment expression and returns the
        /// extended frame as a single solution.
        /// </summary>
        public Flowable AddPatternBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Succeeds only when exp has AssignMarker as functor, then matches its argument list (the
        /// compound's cdr) in MatchRemainingClauses.
        /// </summary>
        public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as the compound whose
            // cdr holds the arguments.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.AssignMarker)) != null) {
                return MatchRemainingClauses(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument: the first must be a two-argument dotted form; the rest go
        /// to BindFirstElement through label 5.
        /// </summary>
        public Flowable MatchRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchSecondClause(exp.car, cframe, env, globals);
                // The tail after the dotted left side is carried in state so the continuation can
                // check that exactly one value follows.
                object[] state = new object[] { exp.cdr, env, globals };
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 5: the remaining argument list must hold exactly one element,
        /// bound to Z; for example (v) binds Z to v, while () or (v w) fail.
        /// </summary>
        public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Z, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a DotMarker form and hands its arguments to BindTwoElements.
        /// </summary>
        public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindTwoElements(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments, binding the first to X and the second to Y; for (o m), X
        /// is o and Y is m, and any other length fails.
        /// </summary>
        public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rewrites a read into a call on the get path with only the converted object, after
        /// running AddHelpSupport as in RunSetterQuery.
        /// </summary>
        public Flowable RunFallbackQuery(Environment env, Globals globals) {
            env.lookupVariable(KnownSymbols.AddHelpSupport).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
            Flowable callKeyword = env.lookupVariable(KnownSymbols.CallKeyword);
            Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
            Compound path;
            // Cached in its own static field, separate from the one used by RunSetterQuery, so the
            // get and set paths never mix.
            if ((object)ControlExtenderSymbols.IndexCompound != null) path = ControlExtenderSymbols.IndexCompound; else {
                path = new Compound((Sexp)ControlExtenderSymbols.GetHelpContextIdPath, (Compound)Compound.nil);
                ControlExtenderSymbols.IndexCompound = path;
            }
            // Builds CallKeyword applied to (IdKeyword(path), ArrowRes(X)); Y is matched but not
            // part of this result.
            return callKeyword.apply(idKeyword.apply(path, (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Matches the two-argument dotted form, then runs label 4 on each frame to bind Expr to
        /// the whole dotted expression.
        /// </summary>
        public Flowable MatchFirstOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchSecondOption(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, state));
        }

        /// <summary>
        /// Continuation for label 4: binds Expr to the original dotted expression kept in state.
        /// </summary>
        public Flowable AddCallerBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Dotted-form check used by the read branch of the first goal; it binds X and Y through
        /// BindPairOfElements.
        /// </summary>
        public Flowable MatchSecondOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindPairOfElements(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same exactly-two rule as BindTwoElements: the first argument becomes X and the second Y.
        /// </summary>
        public Flowable BindPairOfElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Argument binder for closureid 2, with the same exactly-one-argument rule as
        /// BindFirstArgument.
        /// </summary>
        public Flowable BindFirstValue(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for closureid 2; expects Expression already bound in env.
        /// </summary>
        public Flowable RunSecondGoal(Environment env, Globals globals) {
            return RunSecondGoalBody(env, globals);
        }

        /// <summary>
        /// Height rule: a read X.Y becomes a CoordConv call and an assignment X.Y = Z becomes a
        /// ConvertBasicBoundPropertyToPixel call; anything else gives Compound.nil.
        /// </summary>
        public Flowable RunSecondGoalBody(Environment env, Globals globals) {
            Sexp input = env.lookupVariable(KnownSymbols.Expression).getHead();
            Frame emptyFrame = PairFrame.nil;
            // Read form only binds X and Y; no Expr binding is added on this path.
            Flowable matches = MatchFifthOption(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                Flowable coordConv = env.lookupVariable(KnownSymbols.CoordConv);
                // Rebuilds the dotted expression from X and Y; a second copy is built again below
                // as the argument of GetScaleMode.
                Flowable dotPair = env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
                Flowable dotKeyword = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable arrowX = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound heightPath;
                // The field named HelpContextIdCompound caches the one-element list of
                // HeightMember, created once on first use.
                if ((object)ControlExtenderSymbols.HelpContextIdCompound != null) heightPath = ControlExtenderSymbols.HelpContextIdCompound; else {
                    heightPath = new Compound((Sexp)ControlExtenderSymbols.HeightMember, (Compound)Compound.nil);
                    ControlExtenderSymbols.HelpContextIdCompound = heightPath;
                }
                // CoordConv receives six arguments in order: the rebuilt X.Y,
                // DotKeyword(ArrowRes(X), IdKeyword(height path)), CoordPixel, GetScaleMode(X.Y),
                // nil and AxisY.
                return coordConv.apply(dotPair.crossCons(dotKeyword.apply(arrowX.crossCons(idKeyword.apply(heightPath, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.CoordPixel).crossCons(env.lookupVariable(KnownSymbols.GetScaleMode).apply(env.lookupVariable(KnownSymbols.DotMarker).apply(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Y).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons((Flowable)Compound.nil)))))), (Flowable)null, globals);
            }
            // Assignment form for this rule: the left side binds X, Y and Expr, and the single
            // value after it binds Z.
            matches = MatchThirdClause(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                // Here Expr is only the dotted left side, not the whole assignment as in the first
                // goal; the call gets HeightMember, X, Expr, Z and AxisY.
                return env.lookupVariable(KnownSymbols.ConvertBasicBoundPropertyToPixel).apply(((Sexp)ControlExtenderSymbols.HeightMember).crossCons(env.lookupVariable(KnownSymbols.X).crossCons(env.lookupVariable(KnownSymbols.Expr).crossCons(env.lookupVariable(KnownSymbols.Z).crossCons(env.lookupVariable(KnownSymbols.AxisY).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Requires an AssignMarker functor and passes its argument list to MatchThirdClauseRest.
        /// </summary>
        public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.AssignMarker)) != null) {
                return MatchThirdClauseRest(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must match MatchFourthClause; the tail goes through label 3 so that
        /// exactly one value must follow.
        /// </summary>
        public Flowable MatchThirdClauseRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchFourthClause(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 3: binds the single remaining argument to Z, failing on zero or
        /// more than one.
        /// </summary>
        public Flowable BindThirdValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Z, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the dotted left side, then uses label 2 to bind Expr to that left side; state
        /// holds the dotted expression, not the whole assignment.
        /// </summary>
        public Flowable MatchFourthClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable matches = MatchFourthOption(exp, cframe, env, globals);
            object[] state = new object[] { exp, env, globals };
            return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
        }

        /// <summary>
        /// Continuation for label 2: binds Expr to the dotted left-hand expression passed in state.
        /// </summary>
        public Flowable AddFourthBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Dotted-form check for the assignment branch of the height rule.
        /// </summary>
        public Flowable MatchFourthOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindFourthPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y in order; any other count fails the assignment
        /// match.
        /// </summary>
        public Flowable BindFourthPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dotted-form check for the read branch of the height rule.
        /// </summary>
        public Flowable MatchFifthOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindFifthPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y in order.
        /// </summary>
        public Flowable BindFifthPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Argument binder for closureid 1, with the same exactly-one-argument rule.
        /// </summary>
        public Flowable BindSixthValue(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for closureid 1; expects Expression already bound in env.
        /// </summary>
        public Flowable RunThirdGoal(Environment env, Globals globals) {
            return RunThirdGoalBody(env, globals);
        }

        /// <summary>
        /// Enabled rule: a read X.Y becomes ArrowRes(X) dotted with EnabledMember, and an
        /// assignment to it wraps the new value in a Boolean ForceType; otherwise Compound.nil.
        /// </summary>
        public Flowable RunThirdGoalBody(Environment env, Globals globals) {
            Sexp input = env.lookupVariable(KnownSymbols.Expression).getHead();
            Frame emptyFrame = PairFrame.nil;
            // Read branch: only X and Y are bound, and Y plays no part in the result.
            Flowable matches = MatchNinthOption(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                Flowable dotKeyword = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable arrowX = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound memberPath;
                // The field named HeightCompound holds the EnabledMember path; both branches share
                // it, so whichever runs first creates it.
                if ((object)ControlExtenderSymbols.HeightCompound != null) memberPath = ControlExtenderSymbols.HeightCompound; else {
                    memberPath = new Compound((Sexp)ControlExtenderSymbols.EnabledMember, (Compound)Compound.nil);
                    ControlExtenderSymbols.HeightCompound = memberPath;
                }
                return dotKeyword.apply(arrowX.crossCons(idKeyword.apply(memberPath, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            // Assignment branch: the dotted left side binds X and Y, and the single remaining
            // argument binds Value.
            matches = MatchSeventhOption(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                Flowable assignKeyword = env.lookupVariable(KnownSymbols.AssignKeyword);
                Flowable dotKeyword = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable arrowX = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound memberPath;
                if ((object)ControlExtenderSymbols.HeightCompound != null) memberPath = ControlExtenderSymbols.HeightCompound; else {
                    memberPath = new Compound((Sexp)ControlExtenderSymbols.EnabledMember, (Compound)Compound.nil);
                    ControlExtenderSymbols.HeightCompound = memberPath;
                }
                // Builds AssignKeyword(DotKeyword(ArrowRes(X), IdKeyword(path)),
                // ForceType(BooleanMarker(), Value)); Value is passed to ForceType as matched,
                // without ArrowRes.
                return assignKeyword.apply(dotKeyword.apply(arrowX.crossCons(idKeyword.apply(memberPath, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.ForceType).apply(env.lookupVariable(KnownSymbols.BooleanMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.Value).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Requires an AssignMarker functor and passes its arguments to MatchSeventhRest.
        /// </summary>
        public Flowable MatchSeventhOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.AssignMarker)) != null) {
                return MatchSeventhRest(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must be a dotted form; the tail goes through label 1 to bind Value.
        /// </summary>
        public Flowable MatchSeventhRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchEighthOption(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 1: exactly one remaining argument, bound to Value.
        /// </summary>
        public Flowable BindSeventhValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Value, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dotted-form check on the assignment's left side for the enabled rule.
        /// </summary>
        public Flowable MatchEighthOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindEighthPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y.
        /// </summary>
        public Flowable BindEighthPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dotted-form check for the read branch of the enabled rule.
        /// </summary>
        public Flowable MatchNinthOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindNinthPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y.
        /// </summary>
        public Flowable BindNinthPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Argument binder for closureid 0, with the same exactly-one-argument rule.
        /// </summary>
        public Flowable BindTenthValue(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                frame = frame.addBinding(new Binding(KnownSymbols.Expression, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry point for closureid 0; expects Expression already bound in env.
        /// </summary>
        public Flowable RunFourthGoal(Environment env, Globals globals) {
            return RunFourthGoalBody(env, globals);
        }

        /// <summary>
        /// Parent rule: a read X.Y becomes ArrowRes(X) dotted with ParentMember, and an assignment
        /// becomes AssignKeyword of that with ArrowRes(Value); otherwise Compound.nil.
        /// </summary>
        public Flowable RunFourthGoalBody(Environment env, Globals globals) {
            Sexp input = env.lookupVariable(KnownSymbols.Expression).getHead();
            Frame emptyFrame = PairFrame.nil;
            Flowable matches = MatchThirteenthOption(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                Flowable dotKeyword = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable arrowX = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound memberPath;
                // The field named DataBindingsCompound holds the ParentMember path, shared by both
                // branches of this rule.
                if ((object)ControlExtenderSymbols.DataBindingsCompound != null) memberPath = ControlExtenderSymbols.DataBindingsCompound; else {
                    memberPath = new Compound((Sexp)ControlExtenderSymbols.ParentMember, (Compound)Compound.nil);
                    ControlExtenderSymbols.DataBindingsCompound = memberPath;
                }
                return dotKeyword.apply(arrowX.crossCons(idKeyword.apply(memberPath, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            // Assignment branch: the dotted left side binds X and Y, and the single remaining
            // argument binds Value.
            matches = MatchEleventhOption(input, emptyFrame, env, globals);
            if ((object)matches != (object)KStream.theEmptyStream) {
                env = env.adjoin((Frame)(object)matches.getHead());
                Flowable assignKeyword = env.lookupVariable(KnownSymbols.AssignKeyword);
                Flowable dotKeyword = env.lookupVariable(KnownSymbols.DotKeyword);
                Flowable arrowX = env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                Flowable idKeyword = env.lookupVariable(KnownSymbols.IdKeyword);
                Compound memberPath;
                if ((object)ControlExtenderSymbols.DataBindingsCompound != null) memberPath = ControlExtenderSymbols.DataBindingsCompound; else {
                    memberPath = new Compound((Sexp)ControlExtenderSymbols.ParentMember, (Compound)Compound.nil);
                    ControlExtenderSymbols.DataBindingsCompound = memberPath;
                }
                // Unlike the enabled rule, the assigned value is converted with ArrowRes instead
                // of being wrapped in ForceType.
                return assignKeyword.apply(dotKeyword.apply(arrowX.crossCons(idKeyword.apply(memberPath, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.Value).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            return Compound.nil;
        }

        /// <summary>
        /// Requires an AssignMarker functor and passes its arguments to MatchEleventhRest.
        /// </summary>
        public Flowable MatchEleventhOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.AssignMarker)) != null) {
                return MatchEleventhRest(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The first argument must be a dotted form; the tail goes through label 0 to bind Value.
        /// </summary>
        public Flowable MatchEleventhRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil) {
                Flowable matches = MatchTwelfthOption(exp.car, cframe, env, globals);
                object[] state = new object[] { exp.cdr, env, globals };
                return matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation for label 0: exactly one remaining argument, bound to Value.
        /// </summary>
        public Flowable BindEleventhValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.Value, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dotted-form check on the assignment's left side for the parent rule.
        /// </summary>
        public Flowable MatchTwelfthOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindTwelfthPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y.
        /// </summary>
        public Flowable BindTwelfthPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Dotted-form check for the read branch of the parent rule.
        /// </summary>
        public Flowable MatchThirteenthOption(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.DotMarker)) != null) {
                return BindThirteenthPair(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y.
        /// </summary>
        public Flowable BindThirteenthPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Callback target for every GenericInternalFunction made in this class: arg is the frame
        /// produced by the inner match, and state is the array built where the label was assigned,
        /// as { expression, env, globals }.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            // Labels 6, 4 and 2 add an Expr binding from a Sexp in state; labels 5, 3, 1 and 0
            // bind the single remaining argument of a Compound tail to Z or Value. A label outside
            // 0–6 leaves result null.
            switch (label) {
            case 6:
                result = AddPatternBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                result = BindFirstElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                result = AddCallerBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                result = BindThirdValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                result = AddFourthBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                result = BindSeventhValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                result = BindEleventhValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects which rule apply runs; it is copied by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only the environment goes to the base closure.
        /// </summary>
        public SequenceClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Binds the single argument, runs the rule for closureid in the captured env extended with
        /// that frame, and returns the rewritten expression.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            // Each case pairs an argument binder with its goal; the goal runs only if binding
            // succeeded.
            switch (closureid) {
            case 3:
                bindings = BindFirstArgument(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) {
                    result = RunFirstGoal(env.adjoin((Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 2:
                bindings = BindFirstValue(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) {
                    result = RunSecondGoal(env.adjoin((Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 1:
                bindings = BindSixthValue(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) {
                    result = RunThirdGoal(env.adjoin((Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 0:
                bindings = BindTenthValue(args, env, globals);
                if ((object)bindings != (object)KStream.theEmptyStream) {
                    result = RunFourthGoal(env.adjoin((Frame)(object)bindings.getHead()), globals);
                }
                break;
            }
            // Binding failed, meaning the argument list did not have exactly one element; the
            // outcome then depends on exp.
            if ((object)bindings == (object)KStream.theEmptyStream) {
                // When exp is CallXOperator the failure is reported as an empty stream instead of
                // an error.
                if ((object)exp == (object)KnownSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if ((object)exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the closure into another environment, keeping closureid; null is passed for
        /// globals since the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SequenceClosure(closureid, env, null);
        }
    }
}
