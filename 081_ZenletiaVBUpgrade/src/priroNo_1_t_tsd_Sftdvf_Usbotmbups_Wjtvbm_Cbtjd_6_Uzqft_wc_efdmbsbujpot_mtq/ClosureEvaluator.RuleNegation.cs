/*
 * Evaluates compiled rule bodies for one set of migration rules. Each method looks up procedures
 * by symbol, passes them argument lists built with crossCons and ending in Compound.nil, and
 * treats any head other than Globals.FALSE as true. ExecuteRule and the EvaluateOr, And and Not
 * clause methods first call a procedure to get a term. A Match or Bind helper then turns that term
 * into a Frame or KStream.theEmptyStream, and on success the frame is adjoined so that later
 * lookups see the bound symbols. The methods that take an arg handle one step of a conditional: a
 * symbolic argument throws, and a constant either ends the step or chains more work through
 * flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Calls UpdateSubDeclTypes with the current Name, Type and Args and takes the first
        /// solution. If that solution is a segment of exactly two items, they become NewType and
        /// NewArgs and are written back. Otherwise nothing is changed and nil is returned.
        /// </summary>
        public Flowable ExecuteRule(Environment env, Globals globals)
        {
            // The list is built back to front: Args is consed onto nil, then Type, then Name,
            // which gives (Name Type Args) in that order.
            Sexp bindingList = env.lookupVariable(MigrationSymbols.UpdateSubDeclTypes).apply(
                env.lookupVariable(MigrationSymbols.Name).crossCons(
                    env.lookupVariable(MigrationSymbols.Type).crossCons(
                        env.lookupVariable(MigrationSymbols.Args).crossCons((Flowable) Compound.nil))),
                null, globals).getHead();
            Flowable solution = null;
            // The assignment inside the condition keeps the match result for the adjoin below.
            // Failure is detected by reference identity with the shared empty stream, not by
            // comparing contents.
            if (!Object.ReferenceEquals(
                (solution = this.BindSegmentFrame(bindingList, PairFrame.nil, env, globals))
                , KStream.theEmptyStream))
            {
                // Adjoining the matched frame is what lets ContinueWithBinding see the NewType and
                // NewArgs just bound. Without this step its lookups would not see these values.
                env = env.adjoin((Frame) solution.getHead());
                return this.ContinueWithBinding(env, globals);
            }
            else
            {
                // No match means no rewrite: Type and Args keep their values and nil is the
                // result.
                return Compound.nil;
            }
        }

        /// <summary>
        /// Must run after the frame holding NewType and NewArgs has been adjoined. Type is assigned
        /// first and its result forced, so that assignment finishes eagerly. The caller receives
        /// the result of the Args assignment.
        /// </summary>
        public Flowable ContinueWithBinding(Environment env, Globals globals)
        {
            env.setVariable(MigrationSymbols.Type, env.lookupVariable(MigrationSymbols.NewType)).forceAllSolutions();
            return env.setVariable(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.NewArgs));
        }

        /// <summary>
        /// Accepts only a SegmentAtom, whose contents are matched by BindPairFrame2; the extended
        /// frame is returned as the solution. Any other kind of term, such as a plain list or atom,
        /// yields the empty stream, which ExecuteRule treats as no match.
        /// </summary>
        public Flowable BindSegmentFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (expr is SegmentAtom)
            {
                Flowable solution = this.BindPairFrame2(((SegmentAtom) expr).segmentValue(), cframe, env, globals);
                if (Object.ReferenceEquals(solution, KStream.theEmptyStream))
                {
                    return KStream.theEmptyStream;
                }
                cframe = (Frame) solution;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Binds by position: for a two-item list (a b), NewType is bound to a and NewArgs to b.
        /// Each addBinding returns the extended frame that the next call builds on. A list of one
        /// or three items is rejected with the empty stream rather than bound in part.
        /// </summary>
        public Flowable BindPairFrame2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.NewType, 
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.NewArgs, 
                    exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// One step of a short-circuit test. A constant other than FALSE is returned as is, which
        /// ends the test. FALSE asks IsAReservedName about the name formed by appending Name to
        /// VbUserControlDottedPrefix, and that answer goes through flatmap to a continuation on
        /// this object. A symbolic argument cannot be decided here and raises
        /// UnknownErrorException.
        /// </summary>
        public Flowable EvaluateNegation(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            else if (arg == Globals.FALSE)
            {
                // StringAppend receives the two-element list (prefix Name). Its result is wrapped
                // in a one-element list because every apply here takes its arguments as a list.
                return env.lookupVariable(MigrationSymbols.IsAReservedName).apply(
                    env.lookupVariable(MigrationSymbols.StringAppend).apply(
                        ((Sexp) VbUpgradeAtoms.VbUserControlDottedPrefix).crossCons(
                            env.lookupVariable(MigrationSymbols.Name).crossCons((Flowable) Compound.nil)),
                        null, globals).crossCons((Flowable) Compound.nil),
                    null, globals).flatmap(new GenericInternalFunction(this, 45, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Works like EvaluateNegation but makes no further call. A symbolic argument throws, and a
        /// constant comes back as the result: FALSE as Globals.FALSE, anything else as the argument
        /// itself.
        /// </summary>
        public Flowable ReduceNegation(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            else if (arg != Globals.FALSE)
            {
                return arg;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Tests the current sub's signature against the Overrides scheme. On a match with the
        /// AmpPmeSignature pattern, the result is FALSE unless three things hold. Vb7NameConflict
        /// must report a conflict for the bound PmeName, the conflict resolution scheme must equal
        /// the Overrides keyword, and IsOverridableProp is then called for VbUserControlPrefix plus
        /// PmeName. Without a match, the result is only whether the scheme equals the Overrides
        /// keyword.
        /// </summary>
        public Flowable EvaluateOrClause(Environment env, Globals globals)
        {
            // GetSubSignature is called with an empty argument list, and only its first solution
            // is used for matching. The calls inside the condition below call it again instead of
            // reusing this value.
            Sexp exp = env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).getHead();
            Flowable solution = null;
            Frame pframe = PairFrame.nil;
            if (!Object.ReferenceEquals(
                (solution = this.MatchRuleHead(exp, pframe, env, globals)), 
                    KStream.theEmptyStream))
            {
                // The adjoined frame adds PmeClass, AccessType, PmeName, ReturnType and ArgTypes.
                // PmeName is read from it below.
                env = env.adjoin((Frame) solution.getHead());
                // The nested conditionals form a short-circuit and. Each test compares the head of
                // its result with Globals.FALSE by reference, and the next call is made only if
                // the previous one was not FALSE.
                return (object) env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(
                        env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil),
                        null, globals).getHead() != (object) Globals.FALSE
                    ? ((object) env.lookupVariable(MigrationSymbols.IsEqual).apply(
                            ((Sexp) VbUpgradeAtoms.OverridesUpperKeyword).crossCons(
                                env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(
                                    env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).crossCons(
                                        env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(
                                            env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Flowable) Compound.nil),
                                            null, globals).crossCons((Flowable) Compound.nil)),
                                    null, globals).crossCons((Flowable) Compound.nil)),
                            null, globals).getHead() == (object) Globals.FALSE
                        ? Globals.FALSE
                        : env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(
                            env.lookupVariable(MigrationSymbols.StringAppend).apply(
                                ((Sexp) VbUpgradeAtoms.VbUserControlPrefix).crossCons(
                                    env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil)),
                                null, globals).crossCons((Flowable) Compound.nil),
                            null, globals))
                    : Globals.FALSE;
            }
            else
            {
                // On a failed match no pattern variable is bound, so the fallback depends only on
                // Modifiers and the signature.
                solution = PairFrame.nil;
                env = env.adjoin((Frame) solution.getHead());
                // The scheme is computed from two arguments: the sub signature and the access
                // level derived from Modifiers.
                return env.lookupVariable(MigrationSymbols.IsEqual).apply(
                    ((Sexp) VbUpgradeAtoms.OverridesUpperKeyword).crossCons(
                        env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(
                            env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).crossCons(
                                env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(
                                    env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Flowable) Compound.nil),
                                    null, globals).crossCons((Flowable) Compound.nil)),
                            null, globals).crossCons((Flowable) Compound.nil)),
                    null, globals);
            }
        }

        /// <summary>
        /// Succeeds only when the term has AmpPmeSignature as its functor. A non-null result from
        /// the helper is treated as a compound, and its cdr, the arguments after the functor, is
        /// handed on to be bound.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.AmpPmeSignature)) != null)
            {
                return this.BindRuleArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly five arguments and binds them in order to PmeClass, AccessType,
        /// PmeName, ReturnType and ArgTypes. For example, arguments (c a n r t) bind PmeName to n.
        /// Four or six arguments give the empty stream.
        /// </summary>
        public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 5)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeClass, 
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.AccessType, 
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.PmeName, 
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ReturnType, 
                    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgTypes, 
                    exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The Shadows counterpart of EvaluateOrClause. On a match, the test uses the Shadows
        /// keyword and IsShadowableProp, and its result, FALSE included, then goes through flatmap
        /// to a continuation on this object. On a failed match, only the equality of the scheme
        /// with the Shadows keyword is returned, with no continuation.
        /// </summary>
        public Flowable EvaluateAndClause(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).getHead();
            Flowable solution = null;
            Frame pframe = PairFrame.nil;
            if (!Object.ReferenceEquals(
                (solution = this.ExpandFunctorCall(exp, pframe, env, globals)), 
                    KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) solution.getHead());
                Flowable conflictCheck = (object) env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(
                        env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil),
                        null, globals).getHead() != (object) Globals.FALSE
                    ? ((object) env.lookupVariable(MigrationSymbols.IsEqual).apply(
                            ((Sexp) VbUpgradeAtoms.ShadowsUpperKeyword).crossCons(
                                env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(
                                    env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).crossCons(
                                        env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(
                                            env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Flowable) Compound.nil),
                                            null, globals).crossCons((Flowable) Compound.nil)),
                                    null, globals).crossCons((Flowable) Compound.nil)),
                            null, globals).getHead() == (object) Globals.FALSE
                        ? Globals.FALSE
                        : env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(
                            env.lookupVariable(MigrationSymbols.StringAppend).apply(
                                ((Sexp) VbUpgradeAtoms.VbUserControlPrefix).crossCons(
                                    env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil)),
                                null, globals).crossCons((Flowable) Compound.nil),
                            null, globals))
                    : Globals.FALSE;
                // flatmap hands the solutions of the test to the GenericInternalFunction. That
                // function is given globals and the env that already has the matched frame
                // adjoined.
                return conflictCheck.flatmap(new GenericInternalFunction(this, 44, new object[] { env, globals }));
            }
            else
            {
                solution = PairFrame.nil;
                env = env.adjoin((Frame) solution.getHead());
                return env.lookupVariable(MigrationSymbols.IsEqual).apply(
                    ((Sexp) VbUpgradeAtoms.ShadowsUpperKeyword).crossCons(
                        env.lookupVariable(MigrationSymbols.GetConflictResolutionScheme).apply(
                            env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).crossCons(
                                env.lookupVariable(MigrationSymbols.GetAccessLevel).apply(
                                    env.lookupVariable(MigrationSymbols.Modifiers).crossCons((Flowable) Compound.nil),
                                    null, globals).crossCons((Flowable) Compound.nil)),
                            null, globals).crossCons((Flowable) Compound.nil)),
                    null, globals);
            }
        }

        /// <summary>
        /// Another short-circuit step: a non-FALSE constant is returned as is, a symbolic argument
        /// throws, and FALSE leads to a check passed through flatmap to a continuation. The check
        /// can be true only when Vb7NameConflict reports a conflict for PmeName, EvaluateNotCheck
        /// chained through its continuation gives FALSE, and IsOverridableProp is FALSE for the
        /// prefixed name. When all three hold, IsShadowableProp is called with that same name.
        /// </summary>
        public Flowable EvaluateNotClause(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            else if (arg == Globals.FALSE)
            {
                Flowable result;
                if ((object) env.lookupVariable(MigrationSymbols.Vb7NameConflict).apply(
                        env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil),
                        null, globals).getHead() != (object) Globals.FALSE)
                {
                    // Inverts the head: a non-FALSE head gives FALSE and FALSE gives TRUE. This
                    // step therefore passes only if the chained check failed.
                    Flowable notChecked = (object) this.EvaluateNotCheck(env, globals).flatmap(
                            new GenericInternalFunction(this, 42, new object[] { env, globals })).getHead() != (object) Globals.FALSE
                        ? (Flowable) Globals.FALSE : Globals.TRUE;
                    if ((object) notChecked.getHead() != (object) Globals.FALSE)
                    {
                        // The same inversion for IsOverridableProp: only a property that is not
                        // overridable lets the shadowable call run.
                        Flowable notOverridable = (object) env.lookupVariable(MigrationSymbols.IsOverridableProp).apply(
                                env.lookupVariable(MigrationSymbols.StringAppend).apply(
                                    ((Sexp) VbUpgradeAtoms.VbUserControlPrefix).crossCons(
                                        env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil)),
                                    null, globals).crossCons((Flowable) Compound.nil),
                                null, globals).getHead() != (object) Globals.FALSE
                            ? (Flowable) Globals.FALSE : Globals.TRUE;
                        result = (object) notOverridable.getHead() == (object) Globals.FALSE
                            ? Globals.FALSE
                            : env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(
                                env.lookupVariable(MigrationSymbols.StringAppend).apply(
                                    ((Sexp) VbUpgradeAtoms.VbUserControlPrefix).crossCons(
                                        env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil)),
                                    null, globals).crossCons((Flowable) Compound.nil),
                                null, globals);
                    }
                    else
                    {
                        result = Globals.FALSE;
                    }
                }
                else
                {
                    result = Globals.FALSE;
                }
                // Every path reaches this line, the FALSE ones included, so the continuation
                // always receives a value.
                return result.flatmap(new GenericInternalFunction(this, 43, new object[] { env, globals }));
            }
            return arg;
        }

        /// <summary>
        /// Returns TRUE only when the sub signature matches AmpPmeSignature and IsShadowableProp is
        /// FALSE for VbUserControlPrefix plus PmeName. A shadowable property or a failed match both
        /// give FALSE.
        /// </summary>
        public Flowable EvaluateNotCheck(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.GetSubSignature).apply((Compound) Compound.nil, null, globals).getHead();
            Flowable solution = null;
            Frame pframe = PairFrame.nil;
            if (!Object.ReferenceEquals(
                (solution = this.MatchNegatedHead(exp, pframe, env, globals)), 
                    KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) solution.getHead());
                return (object) env.lookupVariable(MigrationSymbols.IsShadowableProp).apply(
                        env.lookupVariable(MigrationSymbols.StringAppend).apply(
                            ((Sexp) VbUpgradeAtoms.VbUserControlPrefix).crossCons(
                                env.lookupVariable(MigrationSymbols.PmeName).crossCons((Flowable) Compound.nil)),
                            null, globals).crossCons((Flowable) Compound.nil),
                        null, globals).getHead() != (object) Globals.FALSE
                    ? (Flowable) Globals.FALSE : Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Uses the same functor test as MatchRuleHead, but the arguments are bound by
        /// BindFiveValuesToFrame instead of BindRuleArguments. A term without the AmpPmeSignature
        /// functor gives the empty stream.
        /// </summary>
        public Flowable MatchNegatedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MigrationSymbols.AmpPmeSignature)) != null)
            {
                return this.BindFiveValuesToFrame(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
