/*
 * Implements a family of rule closures for a logic runtime. The integer closureid picks which rule
 * body apply runs, and call resumes the pattern-matching continuations that those bodies create.
 * Closures 3 and 1 each take one argument and return closures 4 and 2, so callers apply them in
 * two steps. Closure 0 takes six arguments at once, and closures 5 to 9 take none and are built
 * over the environment of the match that created them. Every matcher returns a Frame of bindings
 * or KStream.theEmptyStream, multi-part patterns chain through flatmap and interleave with
 * GenericInternalFunction and GenericPromise objects carrying a label back into call, and only the
 * first resulting frame is adjoined to the environment. Rule bodies read and define variables in
 * that Environment and run side-effecting helpers eagerly with forceAllSolutions, so the order of
 * their steps matters.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    /// <summary>
    /// A ClosureAtom whose one field decides its behaviour. Every instance shares the same set of
    /// rule bodies and matchers, and the Environment handed to the base constructor is where those
    /// bodies look up and define variables.
    /// </summary>
    [Serializable]
    public class LogicClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule body in apply; only 0 to 9 are handled. Any other value matches no
        /// case, leaves flowable2 null (which is not the empty stream, so the fallback is skipped)
        /// and makes apply return null.
        /// </summary>
        public int closureid;

        /// <summary>
        /// The globals argument is not stored; every body receives globals again when apply or call
        /// runs, which is why getcopy can pass null here.
        /// </summary>
        public LogicClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds args according to closureid, then runs the matching body on the closure
        /// environment adjoined with the head of the bound frame. flowable2 holds the binding
        /// result, a Frame or the empty stream, and flowable holds the body's result. Ids 5 to 9
        /// accept only an empty argument list; ids 0 to 4 use a binder that checks the argument
        /// count.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable flowable = null;
            Flowable flowable2 = null;
            switch (closureid)
            {
                // Zero-argument closure created by the IdMacro branch of DispatchRules; any
                // argument at all sends it to the fallback below.
                case 9:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        // With no arguments PairFrame.nil is adjoined, keeping the same call shape
                        // as the binding cases so the body still reads through a frame layered on
                        // the captured environment.
                        flowable2 = PairFrame.nil;
                        flowable = this.RunSubgoal(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                // Zero-argument closure created by the DotMacro(X, Y) branch of DispatchRules; its
                // value comes from BuildConjunction.
                case 8:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        flowable2 = PairFrame.nil;
                        flowable = this.BuildConjunction(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                // Zero-argument closure created by the MatchFirstCandidate branch of
                // DispatchRules; its value comes from BuildDisjunctionGoal.
                case 7:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        flowable2 = PairFrame.nil;
                        flowable = this.BuildDisjunctionGoal(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                // Zero-argument closure created by ContinueWithRuleSet, whose environment already
                // holds the X it defined.
                case 6:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        flowable2 = PairFrame.nil;
                        flowable = this.BuildSequenceGoal(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                // Zero-argument closure created by ResolveFirstGoal; BuildQueryGoal reads the X, Y
                // and Z bound or defined there.
                case 5:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        flowable2 = PairFrame.nil;
                        flowable = this.BuildQueryGoal(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    else
                    {
                        flowable2 = KStream.theEmptyStream;
                    }
                    break;

                // Second stage after closure 3: binds Expr on top of the environment that already
                // holds FullName, and runs DefineAndRunStreams only when exactly one argument was
                // given.
                case 4:
                    flowable2 = this.BindSecondArgument(args, env, globals);
                    if (!ReferenceEquals(flowable2, KStream.theEmptyStream))
                    {
                        flowable = this.DefineAndRunStreams(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    break;

                // Second stage after closure 1: binds Exp on top of the environment that already
                // holds PmeName, then evaluates it.
                case 2:
                    flowable2 = this.CaptureSingleVariable(args, env, globals);
                    if (!ReferenceEquals(flowable2, KStream.theEmptyStream))
                    {
                        flowable = this.EvaluateAssertion(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    break;

                // First stage of a two-step call: binds FullName and returns closure 4 instead of
                // computing anything.
                case 3:
                    flowable2 = this.BindFirstArgument(args, env, globals);
                    if (!ReferenceEquals(flowable2, KStream.theEmptyStream))
                    {
                        flowable = this.CreateNextClosure(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    break;

                // First stage of a two-step call: binds PmeName and returns closure 2.
                case 1:
                    flowable2 = this.CaptureLeadingArg(args, env, globals);
                    if (!ReferenceEquals(flowable2, KStream.theEmptyStream))
                    {
                        flowable = this.CreateSecondClosure(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    break;

                // Six-argument entry point; five or seven arguments fail the binder and fall back.
                case 0:
                    flowable2 = this.BindSixArguments(args, env, globals);
                    if (!ReferenceEquals(flowable2, KStream.theEmptyStream))
                    {
                        flowable = this.RunSixArgumentRules(env.adjoin((Frame)flowable2.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a failed binding, answered from exp. For example, closure 5 applied to
            // one argument lands here: when exp is CallXOperator the result is the empty stream,
            // any other SymbolAtom is returned as is, and any other form raises
            // OutOfTheLanguageException.
            if (ReferenceEquals(flowable2, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolCatalog.CallXOperator))
                {
                    flowable = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    flowable = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return flowable;
        }

        /// <summary>
        /// Rebinds the same rule body to another environment; the id is kept, so the copy
        /// dispatches exactly as this closure does.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LogicClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Entry point for the label numbers given to the GenericInternalFunction and
        /// GenericPromise objects built in this class. Labels 0 to 3, 7 and 8 continue a flatmap,
        /// with the frame found so far in arg and the unmatched argument tail, environment and
        /// globals in state[0..2]. Labels 4 to 6 are promise steps carrying exp, frame, environment
        /// and globals in state[0..3].
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flowable = null;
            switch (label)
            {
                // Continues ExpandConjunctionClauses: after the DotMacro pair, exactly one
                // argument must remain, and it is bound to Z in the same frame as X and Y.
                case 8:
                    flowable = this.ApplyFrameBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Continues ExpandPrimaryClauses: after the DotWithMacro argument, exactly one
                // argument must remain, bound to Z.
                case 7:
                    flowable = this.BindRuleHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Labels 6, 5 and 4 form a chain. Each runs one matcher and interleaves its stream
                // with a promise for the next label, so starting from InterleaveGoalWithPromise
                // the alternatives are MatchGroupHead, MatchSegmentCall, MatchRestCall and
                // MatchDeferredCall.
                case 6:
                    flowable = this.ForwardTertiaryCall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new object[] { state[0], state[1], state[2], state[3] }));
                    break;

                case 5:
                    flowable = this.ForwardSecondaryCall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new object[] { state[0], state[1], state[2], state[3] }));
                    break;

                // Last link of the chain, so no further promise is added.
                case 4:
                    flowable = this.ForwardPrimaryCall((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;

                // Continues ExpandDeferredClauses once the CallMacro part has matched; the single
                // remaining argument is bound to X.
                case 3:
                    flowable = this.BindDeferredArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Continues ExpandTertiaryClauses: every argument after the DotMacro pair is
                // collected into the Args segment.
                case 2:
                    flowable = this.BuildSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Continues ExpandRestClauses; the single remaining argument is bound to X.
                case 1:
                    flowable = this.BindRestArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

                // Continues ExpandSegmentClauses; the remaining arguments become the Args segment.
                case 0:
                    flowable = this.BuildRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // An unknown label reaches no case and returns null.
            return flowable;
        }

        /// <summary>
        /// Accepts exactly one argument. An empty list, or a list with a second element, yields the
        /// empty stream, which apply turns into its fallback. For (a) the new frame binds FullName
        /// to a.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.FullName, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Returns closure 4 over the environment that now holds FullName, so the next application
        /// binds Expr in a frame on top of it.
        /// </summary>
        public Flowable CreateNextClosure(Environment env, Globals globals)
        {
            return new LogicClosure(4, env, globals);
        }

        /// <summary>
        /// Same one-argument rule as BindFirstArgument, binding Expr instead.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Same one-argument rule, binding PmeName.
        /// </summary>
        public Flowable CaptureLeadingArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.PmeName, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Returns closure 2 over the environment holding PmeName, which ProcessFrameGoal later
        /// passes to SpecialLogWasNotUpgraded.
        /// </summary>
        public Flowable CreateSecondClosure(Environment env, Globals globals)
        {
            return new LogicClosure(2, env, globals);
        }

        /// <summary>
        /// Splits FullName before dispatching. FieldName is defined from GetRightSide and LibName
        /// from GetLeftSide, each applied to FullName as its only argument, and both definitions
        /// are forced immediately. DispatchRules and the zero-argument closures it creates read
        /// both variables, so they must be defined before the dispatch.
        /// </summary>
        public Flowable DefineAndRunStreams(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.FieldName, env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.LibName, env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.FullName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            return this.DispatchRules(env, globals);
        }

        /// <summary>
        /// Matches the head of Expr against five shapes in a fixed order and runs the branch of the
        /// first one that yields a frame; an earlier shape wins. Every branch calls
        /// LogWasNotUpgraded with six arguments: FieldName, an expression, LibName or a derived
        /// left side, DefaultTypeAtom, BlankAtom and a zero-argument LogicClosure over the matched
        /// environment. These are the same positions and default atoms that BindSixArguments and
        /// RunSixArgumentRules use. With no match the result is Compound.nil, not the empty stream.
        /// </summary>
        public Flowable DispatchRules(Environment env, Globals globals)
        {
            // getHead takes the first value of the Expr binding; all five patterns are tested on
            // that single expression.
            Sexp head = env.lookupVariable(SymbolCatalog.Expr).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;
            // AssignMacro whose first argument is DotWithMacro with one argument (bound to Y),
            // followed by exactly one more argument (bound to Z). It is tested before the plain
            // DotMacro assignment in MatchFirstCandidate.
            if (!ReferenceEquals(flowable = this.MatchPrimaryCall(head, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flowable.getHead());
                return this.ResolveFirstGoal(env, globals);
            }
            // DotWithMacro with exactly one argument, bound to Y; X is supplied later by
            // ContinueWithRuleSet.
            if (!ReferenceEquals(flowable = this.MatchGoalCall(head, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flowable.getHead());
                return this.ContinueWithRuleSet(env, globals);
            }
            // AssignMacro(DotMacro(X, Y), Z). The unchanged Expr is logged here, and closure 7
            // builds the replacement value from X, Z and FieldName.
            if (!ReferenceEquals(flowable = this.MatchFirstCandidate(head, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flowable.getHead());
                return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(env.lookupVariable(SymbolCatalog.LibName).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(ReservedAtoms.BlankAtom.crossCons(new LogicClosure(7, env, globals).crossCons(Compound.nil)))))), null, globals);
            }
            // DotMacro with exactly two arguments, X and Y; the unchanged Expr is logged with
            // closure 8.
            if (!ReferenceEquals(flowable = this.MatchTwoArgCall(head, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flowable.getHead());
                return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(env.lookupVariable(SymbolCatalog.LibName).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(ReservedAtoms.BlankAtom.crossCons(new LogicClosure(8, env, globals).crossCons(Compound.nil)))))), null, globals);
            }
            // IdMacro with one argument, bound to X. Unlike the other branches, the third argument
            // is GetLeftSide applied to the result of GetCompleteName, taken from SymbolTableVar
            // through MUtils.the_sexecuting and applied to Expr, instead of LibName.
            if (!ReferenceEquals(flowable = this.MatchHeadedCall(head, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flowable.getHead());
                return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(env.lookupVariable(SymbolCatalog.GetLeftSide).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(ReservedAtoms.BlankAtom.crossCons(new LogicClosure(9, env, globals).crossCons(Compound.nil)))))), null, globals);
            }
            // None of the five shapes matched.
            return Compound.nil;
        }

        /// <summary>
        /// Value of closure 9: IdKeyword applied to a one-element list holding FieldName.
        /// </summary>
        public Flowable RunSubgoal(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp fails the check for IdMacro. Otherwise
        /// its result is used as a Compound whose cdr holds the argument list.
        /// </summary>
        public Flowable MatchHeadedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindHeadArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly one argument, bound to X in cframe; addBinding's return value is kept as the new
        /// frame.
        /// </summary>
        public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Value of closure 8: DotKeyword applied to two values, ResArrow(X) and
        /// IdKeyword(FieldName). Every inner call gets its arguments as a list built with crossCons
        /// and ending in Compound.nil.
        /// </summary>
        public Flowable BuildConjunction(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Plain DotMacro form, tried fourth in DispatchRules.
        /// </summary>
        public Flowable MatchTwoArgCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly two arguments are required: for (a b) X is a and Y is b, while (a) or (a b c)
        /// yield the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Value of closure 7: Assign applied to the BuildConjunction-shaped value
        /// DotKeyword(ResArrow(X), IdKeyword(FieldName)) and ResArrow(Z). It has the same shape as
        /// BuildQueryGoal.
        /// </summary>
        public Flowable BuildDisjunctionGoal(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Assign).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.Z).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// AssignMacro form whose first argument is a two-part DotMacro; tried third in
        /// DispatchRules.
        /// </summary>
        public Flowable MatchFirstCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandConjunctionClauses(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An AssignMacro with no arguments fails here. The first argument must match a two-part
        /// DotMacro; flatmap then hands each frame from that match, together with the remaining
        /// arguments, to label 8 (ApplyFrameBinding), which needs exactly one more argument.
        /// </summary>
        public Flowable ExpandConjunctionClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchClauseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Adds Z onto the frame that already holds X and Y, so one frame carries all three; zero
        /// or two remaining arguments fail.
        /// </summary>
        public Flowable ApplyFrameBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Z, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// First argument of the AssignMacro form must itself be a DotMacro expression.
        /// </summary>
        public Flowable MatchClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindExactPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Same two-argument rule as BindTwoArguments, binding X and Y.
        /// </summary>
        public Flowable BindExactPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Handles DotWithMacro(Y). X is not part of that pattern, so it is defined from
        /// GetFirstElementFromWithStack, called with no arguments and forced. The expression is
        /// then logged as DotMacro(X, Y), with closure 6 as the last argument; closure 6 captures
        /// this environment and reads X from it.
        /// </summary>
        public Flowable ContinueWithRuleSet(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.X, env.lookupVariable(SymbolCatalog.GetFirstElementFromWithStack).apply(Compound.nil, null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.DotMacro).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LibName).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(ReservedAtoms.BlankAtom.crossCons(new LogicClosure(6, env, globals).crossCons(Compound.nil)))))), null, globals);
        }

        /// <summary>
        /// Value of closure 6: DotKeyword(ResArrow(X), IdKeyword(FieldName)), the same shape as
        /// BuildConjunction.
        /// </summary>
        public Flowable BuildSequenceGoal(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// DotWithMacro form, tried second in DispatchRules.
        /// </summary>
        public Flowable MatchGoalCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotWithMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindGoalArgument(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The negated test binds only when exactly one argument is present, bound to Y; empty or
        /// longer lists yield the empty stream.
        /// </summary>
        public Flowable BindGoalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Handles AssignMacro(DotWithMacro(Y), Z). As in ContinueWithRuleSet, X is defined from
        /// GetFirstElementFromWithStack first. The logged expression is rebuilt as
        /// AssignMacro(DotMacro(X, Y), Z), with closure 5 last.
        /// </summary>
        public Flowable ResolveFirstGoal(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.X, env.lookupVariable(SymbolCatalog.GetFirstElementFromWithStack).apply(Compound.nil, null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(env.lookupVariable(SymbolCatalog.AssignMacro).apply(env.lookupVariable(SymbolCatalog.DotMacro).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Y).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Z).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.LibName).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(ReservedAtoms.BlankAtom.crossCons(new LogicClosure(5, env, globals).crossCons(Compound.nil)))))), null, globals);
        }

        /// <summary>
        /// Value of closure 5: Assign applied to DotKeyword(ResArrow(X), IdKeyword(FieldName)) and
        /// ResArrow(Z).
        /// </summary>
        public Flowable BuildQueryGoal(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Assign).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.FieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.Z).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// AssignMacro form, tried first in DispatchRules.
        /// </summary>
        public Flowable MatchPrimaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandPrimaryClauses(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An AssignMacro with no arguments fails. The first argument must be DotWithMacro with one
        /// argument; label 7 then binds the single remaining argument to Z.
        /// </summary>
        public Flowable ExpandPrimaryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchRuleHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// One remaining argument bound to Z; any other count fails the whole AssignMacro match.
        /// </summary>
        public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Z, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// The first AssignMacro argument must be a DotWithMacro expression.
        /// </summary>
        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotWithMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindRuleTail(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly one argument, bound to Y.
        /// </summary>
        public Flowable BindRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same one-argument rule as BindFirstArgument, binding Exp.
        /// </summary>
        public Flowable CaptureSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.Exp, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure 2. When RubyDefaultProperty is not FALSE, the result depends only on
        /// whether Exp is a VbStatement: Nop() if it is, Compound.nil if not. Otherwise the path
        /// depends on LoggedNotSupportedWarn.
        /// </summary>
        public Flowable EvaluateAssertion(Environment env, Globals globals)
        {
            Flowable result;
            // Only the Globals.FALSE atom counts as false; any other head takes this branch.
            if (!ReferenceEquals(env.lookupVariable(SymbolCatalog.RubyDefaultProperty).getHead(), Globals.FALSE))
            {
                if (ReferenceEquals(this.TestAssertionHead(env, globals).getHead(), Globals.FALSE))
                {
                    result = Compound.nil;
                }
                else
                {
                    result = env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
                }
            }
            else
            {
                // notLogged is TRUE exactly when LoggedNotSupportedWarn is FALSE.
                Flowable notLogged = ReferenceEquals(env.lookupVariable(SymbolCatalog.LoggedNotSupportedWarn).getHead(), Globals.FALSE) ? Globals.TRUE : Globals.FALSE;
                if (!ReferenceEquals(notLogged.getHead(), Globals.FALSE))
                {
                    // The warning has not been logged yet, so ChooseAssertionBranch runs its
                    // logging step.
                    result = this.ChooseAssertionBranch(env, globals);
                }
                else if (ReferenceEquals(Globals.TRUE.getHead(), Globals.FALSE))
                {
                    result = Globals.FALSE;
                }
                else
                {
                    // When the warning was already logged, Exp is passed to ResNoSecondaryEffects
                    // together with the value of WithoutMapArrow().
                    result = env.lookupVariable(SymbolCatalog.ResNoSecondaryEffects).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
                }
            }
            return result;
        }

        /// <summary>
        /// Turns the type test on the head of Exp into a TRUE or FALSE atom, so callers can compare
        /// it with Globals.FALSE.
        /// </summary>
        public Flowable TestAssertionHead(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolCatalog.Exp).getHead();
            if (!ReferenceEquals(this.RequireTypeMatch(head, PairFrame.nil, env, globals), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Returns cframe unchanged when AMHelper.isType reports that expr is a VbStatement, and
        /// the empty stream otherwise; no bindings are added.
        /// </summary>
        public Flowable RequireTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbStatement, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// ProcessFrameGoal runs first and is forced, so its logging call happens on every path.
        /// When IsDesignMode is FALSE the result is ResNoSecondaryEffects(Exp, WithoutMapArrow()).
        /// In design mode a VbStatement gives Nop(), and anything else goes to RunUnmatchedBranch.
        /// </summary>
        public Flowable ChooseAssertionBranch(Environment env, Globals globals)
        {
            this.ProcessFrameGoal(env, globals).forceAllSolutions();
            if (ReferenceEquals(env.lookupVariable(SymbolCatalog.IsDesignMode).getHead(), Globals.FALSE))
            {
                return env.lookupVariable(SymbolCatalog.ResNoSecondaryEffects).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
            if (ReferenceEquals(this.CheckSecondaryGoal(env, globals).getHead(), Globals.FALSE))
            {
                return this.RunUnmatchedBranch(env, globals);
            }
            return env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Same VbStatement test as TestAssertionHead, applied to the head of Exp.
        /// </summary>
        public Flowable CheckSecondaryGoal(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolCatalog.Exp).getHead();
            if (!ReferenceEquals(this.RequireSecondaryType(head, PairFrame.nil, env, globals), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        /// <summary>
        /// Same check as RequireTypeMatch: cframe when expr is a VbStatement, the empty stream
        /// otherwise.
        /// </summary>
        public Flowable RequireSecondaryType(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbStatement, expr, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// CommentCurrentStatement is taken from StatementsControl through MUtils.the_sexecuting,
        /// applied with no arguments and forced. Only then is the same ResNoSecondaryEffects result
        /// built as in the non-design-mode path.
        /// </summary>
        public Flowable RunUnmatchedBranch(Environment env, Globals globals)
        {
            MUtils.the_sexecuting(SymbolCatalog.CommentCurrentStatement, env.lookupVariable(SymbolCatalog.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ResNoSecondaryEffects).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Chooses the first argument for SpecialLogWasNotUpgraded, with PmeName as the second. If
        /// the head of Exp matches any shape tried by InterleaveGoalWithPromise, W from the first
        /// resulting frame is used; otherwise Exp itself is. For example, DotMacro(a, b) logs a,
        /// while a form matching none logs the whole expression.
        /// </summary>
        public Flowable ProcessFrameGoal(Environment env, Globals globals)
        {
            Sexp head = env.lookupVariable(SymbolCatalog.Exp).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;
            if (!ReferenceEquals(flowable = this.InterleaveGoalWithPromise(head, cframe, env, globals), KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flowable.getHead());
                return env.lookupVariable(SymbolCatalog.SpecialLogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.W).crossCons(env.lookupVariable(SymbolCatalog.PmeName).crossCons(Compound.nil)), null, globals);
            }
            // No shape matched: an empty frame is adjoined and Exp is logged as a whole.
            flowable = PairFrame.nil;
            env = env.adjoin((Frame)flowable.getHead());
            return env.lookupVariable(SymbolCatalog.SpecialLogWasNotUpgraded).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(env.lookupVariable(SymbolCatalog.PmeName).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Every alternative binds W and Z from an inner two-part DotMacro: DotMacro(W, Z);
        /// CallMacro(DotMacro(W, Z), args...); AssignMacro(DotMacro(W, Z), X); and
        /// AssignMacro(CallMacro(DotMacro(W, Z), args...), X). MatchGroupHead is tried directly,
        /// and the promise at label 6 supplies the other three.
        /// </summary>
        public Flowable InterleaveGoalWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flowable = this.MatchGroupHead(exp, cframe, env, globals);
            return flowable.interleave(new GenericPromise(this, 6, new object[] { exp, cframe, env, globals }));
        }

        /// <summary>
        /// Reached from call label 4, the last promise in the chain. Label 5 uses
        /// ForwardSecondaryCall and label 6 uses ForwardTertiaryCall.
        /// </summary>
        public Flowable ForwardPrimaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchDeferredCall(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reached from call label 5.
        /// </summary>
        public Flowable ForwardSecondaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchRestCall(exp, cframe, env, globals);
        }

        /// <summary>
        /// Reached from call label 6, the first promise created by InterleaveGoalWithPromise.
        /// </summary>
        public Flowable ForwardTertiaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentCall(exp, cframe, env, globals);
        }

        /// <summary>
        /// AssignMacro whose first argument is a CallMacro form.
        /// </summary>
        public Flowable MatchDeferredCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandDeferredClauses(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An AssignMacro with no arguments fails. The first argument goes through
        /// MatchTertiaryCall, and label 3 then requires exactly one more argument, bound to X.
        /// </summary>
        public Flowable ExpandDeferredClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchTertiaryCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// One remaining argument bound to X; any other count drops the frame.
        /// </summary>
        public Flowable BindDeferredArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// CallMacro nested as the first argument of an AssignMacro.
        /// </summary>
        public Flowable MatchTertiaryCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandTertiaryClauses(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// A CallMacro with no arguments fails. Its first argument must be a two-part DotMacro, and
        /// label 2 stores the rest as Args.
        /// </summary>
        public Flowable ExpandTertiaryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchPairHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// All remaining arguments, even none, are kept, so this step never fails once the DotMacro
        /// pair has matched.
        /// </summary>
        public Flowable BuildSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Args is bound to a SegmentAtom built from the tail list and Compound.nil. For
        /// CallMacro(DotMacro(w, z), a, b), Args holds the list (a b).
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The CallMacro's first argument must be a DotMacro expression.
        /// </summary>
        public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly two arguments: W is the first and Z the second.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Z, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// AssignMacro whose first argument is a plain DotMacro pair.
        /// </summary>
        public Flowable MatchRestCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandRestClauses(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An AssignMacro with no arguments fails. The first argument must be a two-part DotMacro,
        /// and label 1 binds the single remaining argument to X.
        /// </summary>
        public Flowable ExpandRestClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchRestHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// One remaining argument bound to X; any other count drops the frame.
        /// </summary>
        public Flowable BindRestArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The AssignMacro's first argument must be a DotMacro expression.
        /// </summary>
        public Flowable MatchRestHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindRestPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly two arguments, bound to W and Z.
        /// </summary>
        public Flowable BindRestPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Z, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// CallMacro at the top level of Exp, as opposed to MatchTertiaryCall, which is nested
        /// inside AssignMacro.
        /// </summary>
        public Flowable MatchSegmentCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.ExpandSegmentClauses(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// A CallMacro with no arguments fails. Its first argument must be a two-part DotMacro, and
        /// label 0 stores the rest as Args.
        /// </summary>
        public Flowable ExpandSegmentClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.MatchCollectionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// All remaining arguments are kept as Args; this step cannot fail.
        /// </summary>
        public Flowable BuildRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddRestSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same segment binding as AddSegmentBinding: Args holds every argument after the DotMacro
        /// pair.
        /// </summary>
        public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The CallMacro's first argument must be a DotMacro expression.
        /// </summary>
        public Flowable MatchCollectionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindCollectionPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly two arguments, bound to W and Z.
        /// </summary>
        public Flowable BindCollectionPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Z, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Plain DotMacro(W, Z), the alternative tried directly rather than through a promise.
        /// </summary>
        public Flowable MatchGroupHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMacro);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return this.BindGroupPair(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Exactly two arguments, bound to W and Z.
        /// </summary>
        public Flowable BindGroupPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.W, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Z, (Flowable)exp.car));
            return cframe;
        }

        /// <summary>
        /// Needs exactly six arguments, bound in order to PmeName, Expr, ObjectTypeKeyword,
        /// PmeTypeKeyword, ObjectName and ResultStubless. Any other count yields the empty stream
        /// and apply falls back.
        /// </summary>
        public Flowable BindSixArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 6)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(SymbolCatalog.PmeName, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ObjectTypeKeyword, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.PmeTypeKeyword, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ObjectName, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(SymbolCatalog.ResultStubless, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Body of closure 0: sets the context values that differ from their defaults, logs, builds
        /// the result, then sets the same values back before returning.
        /// </summary>
        public Flowable RunSixArgumentRules(Environment env, Globals globals)
        {
            // IsEqualPredicate compares ObjectTypeKeyword with BlankAtom; only a non-blank object
            // type is passed to RsSetObjectType.
            bool objectTypeIsBlank = !ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.ObjectTypeKeyword).crossCons(ReservedAtoms.BlankAtom.crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE);
            if (!objectTypeIsBlank)
            {
                env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(env.lookupVariable(SymbolCatalog.ObjectTypeKeyword).crossCons(Compound.nil), null, globals).forceAllSolutions();
            }
            // The PME type is set only when it differs from DefaultTypeAtom.
            bool pmeTypeIsDefault = !ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.PmeTypeKeyword).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE);
            if (!pmeTypeIsDefault)
            {
                env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(env.lookupVariable(SymbolCatalog.PmeTypeKeyword).crossCons(Compound.nil), null, globals).forceAllSolutions();
            }
            // The object name is set only when it differs from BlankAtom.
            bool objectNameIsBlank = !ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.ObjectName).crossCons(ReservedAtoms.BlankAtom.crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE);
            if (!objectNameIsBlank)
            {
                env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(env.lookupVariable(SymbolCatalog.ObjectName).crossCons(Compound.nil), null, globals).forceAllSolutions();
            }
            // RsSetPme runs on every call, with no test. The settings above are in place while it,
            // the LogEwi call and the result below run.
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(env.lookupVariable(SymbolCatalog.PmeName).crossCons(Compound.nil), null, globals).forceAllSolutions();
            // LogEwi gets LogmWasNotUpgraded and PmeName. Next, outside design mode ResultKeyword
            // is defined as StubAddMethod(Expr, ResultStubless()), which calls the sixth argument
            // with no arguments; in design mode it is Nop().
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmWasNotUpgraded).crossCons(env.lookupVariable(SymbolCatalog.PmeName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ResultKeyword, ReferenceEquals(env.lookupVariable(SymbolCatalog.IsDesignMode).getHead(), Globals.FALSE) ? env.lookupVariable(SymbolCatalog.StubAddMethod).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(env.lookupVariable(SymbolCatalog.ResultStubless).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.Nop).apply(Compound.nil, null, globals))).forceAllSolutions();

            // The same three tests run again after the result is built, and every value set
            // earlier is set back: object type and object name to BlankAtom, PME type to
            // FallbackTypeAtom. For example, a blank object type and a DefaultTypeAtom PME type
            // skip both setters here, as they did above.
            objectTypeIsBlank = !ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.ObjectTypeKeyword).crossCons(ReservedAtoms.BlankAtom.crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE);
            if (!objectTypeIsBlank)
            {
                // BlankAtomList is a shared one-element list holding BlankAtom, created on first
                // use and reused for every later reset.
                if (ReservedAtoms.BlankAtomList == null)
                {
                    ReservedAtoms.BlankAtomList = new Compound(ReservedAtoms.BlankAtom, Compound.nil);
                }
                env.lookupVariable(SymbolCatalog.RsSetObjectType).apply(ReservedAtoms.BlankAtomList, null, globals).forceAllSolutions();
            }
            pmeTypeIsDefault = !ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.PmeTypeKeyword).crossCons(ReservedAtoms.DefaultTypeAtom.crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE);
            if (!pmeTypeIsDefault)
            {
                // FallbackTypeAtomList is created on first use in the same way, holding
                // FallbackTypeAtom.
                if (ReservedAtoms.FallbackTypeAtomList == null)
                {
                    ReservedAtoms.FallbackTypeAtomList = new Compound(ReservedAtoms.FallbackTypeAtom, Compound.nil);
                }
                env.lookupVariable(SymbolCatalog.RsSetPmeType).apply(ReservedAtoms.FallbackTypeAtomList, null, globals).forceAllSolutions();
            }
            objectNameIsBlank = !ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.ObjectName).crossCons(ReservedAtoms.BlankAtom.crossCons(Compound.nil)), null, globals).getHead(), Globals.FALSE);
            if (!objectNameIsBlank)
            {
                if (ReservedAtoms.BlankAtomList == null)
                {
                    ReservedAtoms.BlankAtomList = new Compound(ReservedAtoms.BlankAtom, Compound.nil);
                }
                env.lookupVariable(SymbolCatalog.RsSetObjectName).apply(ReservedAtoms.BlankAtomList, null, globals).forceAllSolutions();
            }
            // RsSetPme is reset to BlankAtom on every call, matching the untested set above.
            if (ReservedAtoms.BlankAtomList == null)
            {
                ReservedAtoms.BlankAtomList = new Compound(ReservedAtoms.BlankAtom, Compound.nil);
            }
            env.lookupVariable(SymbolCatalog.RsSetPme).apply(ReservedAtoms.BlankAtomList, null, globals).forceAllSolutions();
            // Returns the variable defined before the resets, so the reset calls do not replace
            // the result.
            return env.lookupVariable(SymbolCatalog.ResultKeyword);
        }
    }
}
