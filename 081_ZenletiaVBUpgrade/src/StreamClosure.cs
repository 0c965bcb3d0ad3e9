/*
 * Implements several interpreter closures of the Kablok runtime in one class, with closureid
 * choosing which one apply runs. Ids 0, 1 and 4 are entry points: each matches its argument list
 * into binding frames, adjoins a frame onto the captured environment and runs a body. Ids 2/3 and
 * 5/6 are the body and handler pairs that those entry points pass to the TryCatch procedure. Id 1
 * sets file-name, design-time and migrating flags before loading and processing a skeleton; id 4
 * calls LoadASkeleton while ProcessingActivex is TRUE; id 0 removes a module's entries from
 * several tables. Matches that yield streams continue through flatmap callbacks, which re-enter
 * call with a numeric label and a saved state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade
{
    [System.Serializable]
    public class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Passed as the exp argument of each nested apply call made in this class.
        /// </summary>
        private static readonly Flowable NoExpression = null;

        /// <summary>
        /// Terminates the argument lists built with crossCons, so x.crossCons(EmptyList) is the
        /// one-element list (x).
        /// </summary>
        private static Flowable EmptyList
        {
            get { return Compound.nil; }
        }

        /// <summary>
        /// Selects the branch of apply: 0, 1 and 4 are entry points, 2 and 5 take no arguments, 3
        /// and 6 take exactly two; any other value leaves apply returning null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only cid is kept here and env goes to the base closure.
        /// </summary>
        public StreamClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches the id-4 argument list ((ActivexArrow name) file): the first element must pass
        /// the ActivexArrow functor check and its single operand is bound to ActivexName. Each
        /// resulting frame then goes through call label 3, which binds the one remaining argument
        /// to FileName. An empty list yields the empty stream.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;

            Flowable matches = MatchFunctorArguments(exp.car, frame, env, globals);
            // Label 3 receives exp.cdr, the arguments after the first, so exactly one element must
            // remain there.
            return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Succeeds only on a one-element list and returns the extended frame; any other length
        /// yields the empty stream, which callers treat as no match.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.FileName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from the functor check means there is no match.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.ActivexArrow);
            if (!ReferenceEquals(exp, null))
                return BindValueArgument(((Compound)(object)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable BindValueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.ActivexName, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs the id-5 body under TryCatch with the id-6 handler while ProcessingActivex is TRUE,
        /// then resets the flag to FALSE. The TryCatch result is forced and discarded, so the
        /// method returns whatever the final setVariable returns.
        /// </summary>
        public Flowable RunForcedSearch(Environment env, Globals globals)
        {
            env.setVariable(KnownSymbols.ProcessingActivex, (Flowable)Globals.TRUE).forceAllSolutions();
            // Closures 5 and 6 capture env, the frame-extended environment, so their bodies see
            // ActivexName and FileName.
            env.lookupVariable(KnownSymbols.TryCatch).apply(
                new StreamClosure(5, env, globals).crossCons(new StreamClosure(6, env, globals).crossCons(EmptyList)),
                NoExpression, globals).forceAllSolutions();
            return env.setVariable(KnownSymbols.ProcessingActivex, (Flowable)Globals.FALSE);
        }

        /// <summary>
        /// Handler arguments for closure 6: exactly two values, bound as ExceptionmessageName and
        /// StacktraceName. Any other count gives the empty stream, so apply falls into its no-match
        /// handling.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(KnownSymbols.ExceptionmessageName, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KnownSymbols.StacktraceName, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Handler body for closure 6: the exception bindings are not read; it only reports the
        /// FileName that failed.
        /// </summary>
        public Flowable ApplyRuleBodies(Environment env, Globals globals)
        {
            return LogSkeletonError(env, globals);
        }

        /// <summary>
        /// Body for closure 5: calls LoadASkeleton with (ActivexName FileName), both read from the
        /// environment the closure captured.
        /// </summary>
        public Flowable ApplyLookupGoal(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.LoadASkeleton).apply(
                env.lookupVariable(KnownSymbols.ActivexName).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList)),
                NoExpression, globals);
        }

        /// <summary>
        /// Needs at least two arguments, bound to PathKeyword and FileName in that order; an
        /// optional third goes through ContinueWithRest. Example: (p f) yields one frame with
        /// RemovePrevDefsPredicate FALSE. (p f x), when the BooleanPredicate test accepts x, yields
        /// a frame with RemovePrevDefs x and RemovePrevDefsPredicate TRUE. (p f x y) yields no
        /// frame.
        /// </summary>
        public Flowable BindLeadingArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(KnownSymbols.PathKeyword, (Flowable)exp.car));
            exp = exp.cdr;

            if (ReferenceEquals(exp, Compound.nil))
                return KStream.theEmptyStream;
            frame = frame.addBinding(new Binding(KnownSymbols.FileName, (Flowable)exp.car));
            exp = exp.cdr;

            return ContinueWithRest(exp, frame, env, globals);
        }

        /// <summary>
        /// exp is what remains after PathKeyword and FileName. The optional-argument outcome is
        /// encoded by prepending FALSE or TRUE to a remainder and then requiring a one-element
        /// list. With nothing left, (FALSE) binds RemovePrevDefsPredicate to FALSE. When a head
        /// matched, label 1 builds (TRUE . tail), which binds TRUE only if no further arguments
        /// follow.
        /// </summary>
        public Flowable ContinueWithRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(Compound.nil, exp))
                return BindRestArgument(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);

            Flowable matches = MatchHead(exp.car, cframe, env, globals);
            if (ReferenceEquals(matches, KStream.theEmptyStream))
                return BindRestArgument(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals);

            // The interleaved alternative (FALSE . exp) has at least two elements here, because
            // exp is not nil, so it adds no frame.
            return matches
                .flatmap(new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp, env, globals }))
                .interleave((Forzable)(object)BindRestArgument(new Compound((Sexp)Globals.FALSE, exp), cframe, env, globals));
        }

        /// <summary>
        /// Binds the candidate to RemovePrevDefs and keeps the frame only if the BooleanPredicate
        /// test accepts it.
        /// </summary>
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return AdjoinMatchResult(AddSexpBinding(exp, cframe, env, globals), env, globals);
        }

        /// <summary>
        /// Receives the marker list built by ContinueWithRest or by call label 1; only a
        /// single-element list succeeds, and its element becomes RemovePrevDefsPredicate.
        /// </summary>
        public Flowable BindRestArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(KnownSymbols.RemovePrevDefsPredicate, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tests the frame by running LookupRelation in env extended with it, then returns the
        /// frame itself rather than the test value. A single FALSE result rejects the frame. A
        /// multi-valued result is flatmapped through call label 0, which yields the frame once for
        /// each non-FALSE value.
        /// </summary>
        public Flowable AdjoinMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream))
                return KStream.theEmptyStream;

            // The cast to Frame holds because the only caller passes the frame produced by
            // AddSexpBinding.
            Flowable result = LookupRelation(env.adjoin((Frame)(object)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (ReferenceEquals(result, Globals.FALSE))
                    result = KStream.theEmptyStream;
                else
                    result = matchresult;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { matchresult }));
            }
            return result;
        }

        /// <summary>
        /// Applies the procedure bound to BooleanPredicate to the one-element list
        /// (RemovePrevDefs).
        /// </summary>
        public Flowable LookupRelation(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.BooleanPredicate).apply(
                env.lookupVariable(KnownSymbols.RemovePrevDefs).crossCons(EmptyList),
                NoExpression, globals);
        }

        public Flowable AddSexpBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KnownSymbols.RemovePrevDefs, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Body of closure 1 once its arguments are bound; the steps run in order, and each
        /// side-effecting call is forced because its result is discarded. It defines RemPrevDefs
        /// and sets CurrentFileName and OriginalFileName from FileName and PathKeyword. It then
        /// calls RsSetDesigntimeModeFlag, clears both migrating flags and runs closure 2 under
        /// TryCatch with closure 3 as the handler.
        /// </summary>
        public Flowable DefineSearchProcedure(Environment env, Globals globals)
        {
            // RemPrevDefs becomes FALSE when no third argument was given (RemovePrevDefsPredicate
            // FALSE); otherwise it becomes the value of that argument.
            Flowable removePrevDefs = ReferenceEquals(env.lookupVariable(KnownSymbols.RemovePrevDefsPredicate).getHead(), Globals.FALSE)
                ? Globals.FALSE
                : env.lookupVariable(KnownSymbols.RemovePrevDefs);
            ((Sexp)env.defineVariable(KnownSymbols.RemPrevDefs, removePrevDefs)).forceAllSolutions();

            env.setVariable(KnownSymbols.CurrentFileName,
                env.lookupVariable(KnownSymbols.FixCurrentFileName).apply(
                    env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList), NoExpression, globals)).forceAllSolutions();

            env.setVariable(KnownSymbols.OriginalFileName,
                env.lookupVariable(KnownSymbols.GetOriginalFilename).apply(
                    env.lookupVariable(KnownSymbols.PathKeyword).crossCons(EmptyList), NoExpression, globals)).forceAllSolutions();

            Flowable setDesigntimeMode = env.lookupVariable(KnownSymbols.RsSetDesigntimeModeFlag);
            // The one-element list (ZeroInteger) is built on first use and cached in the shared
            // MigrationConstants.CompoundSlot24, so later calls reuse the same Compound.
            Compound designtimeArgs = MigrationConstants.CompoundSlot24;
            if (ReferenceEquals(designtimeArgs, null))
            {
                designtimeArgs = new Compound((Sexp)MigrationConstants.ZeroInteger, Compound.nil);
                MigrationConstants.CompoundSlot24 = designtimeArgs;
            }
            setDesigntimeMode.apply(designtimeArgs, NoExpression, globals).forceAllSolutions();

            env.setVariable(KnownSymbols.IsMigratingAFormPredicate, (Flowable)Globals.FALSE).forceAllSolutions();
            env.setVariable(KnownSymbols.IsMigratingUsercontrolPredicate, (Flowable)Globals.FALSE).forceAllSolutions();

            // Closures 2 and 3 capture this environment, so the body and handler see the bindings
            // and definitions made above.
            return env.lookupVariable(KnownSymbols.TryCatch).apply(
                new StreamClosure(2, env, globals).crossCons(new StreamClosure(3, env, globals).crossCons(EmptyList)),
                NoExpression, globals);
        }

        /// <summary>
        /// Handler arguments for closure 3: exactly two values, bound the same way as for closure
        /// 6.
        /// </summary>
        public Flowable BindAlternateArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(KnownSymbols.ExceptionmessageName, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KnownSymbols.StacktraceName, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Handler body for closure 3; like closure 6, it ignores the exception bindings and
        /// reports FileName.
        /// </summary>
        public Flowable ExecuteLookupChain(Environment env, Globals globals)
        {
            return LogSkeletonError(env, globals);
        }

        /// <summary>
        /// Builds a message from ErrorLoadingSkeletonPrefix and FileName and logs it at
        /// VbLogLevelError, forcing that call and discarding its result. It then returns the
        /// DisplayLog result for LogmErrorLoadingSkeleton and FileName.
        /// </summary>
        private Flowable LogSkeletonError(Environment env, Globals globals)
        {
            Flowable message = env.lookupVariable(KnownSymbols.StringAppend).apply(
                ((Sexp)MigrationConstants.ErrorLoadingSkeletonPrefix).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList)),
                NoExpression, globals);
            env.lookupVariable(KnownSymbols.Logmessage).apply(
                message.crossCons(env.lookupVariable(KnownSymbols.VbLogLevelError).crossCons(EmptyList)),
                NoExpression, globals).forceAllSolutions();

            return env.lookupVariable(KnownSymbols.DisplayLog).apply(
                env.lookupVariable(KnownSymbols.LogmErrorLoadingSkeleton).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList)),
                NoExpression, globals);
        }

        /// <summary>
        /// Body for closure 2, entered with env extended by an empty frame.
        /// </summary>
        public Flowable RunProcedure(Environment env, Globals globals)
        {
            return RunRuleLookup(env, globals);
        }

        /// <summary>
        /// Defines Skeleton as the LoadMultilingual result for PathKeyword and removes previous
        /// entries for (Skeleton FileName) only when RemPrevDefs is not FALSE. It then applies the
        /// procedure MUtils.the_sexecuting gives for ProcessSkeleton on SymbolTableGlobal to
        /// (Skeleton FileName) and returns that result.
        /// </summary>
        public Flowable RunRuleLookup(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(KnownSymbols.Skeleton,
                env.lookupVariable(KnownSymbols.LoadMultilingual).apply(
                    env.lookupVariable(KnownSymbols.PathKeyword).crossCons(EmptyList), NoExpression, globals))).forceAllSolutions();

            // When RemPrevDefs is FALSE, the removal call is skipped and TRUE is the value that
            // gets forced.
            Flowable removed = ReferenceEquals(env.lookupVariable(KnownSymbols.RemPrevDefs).getHead(), Globals.FALSE)
                ? Globals.TRUE
                : env.lookupVariable(KnownSymbols.RemovePreviousEntriesForSkeleton).apply(
                    env.lookupVariable(KnownSymbols.Skeleton).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList)),
                    NoExpression, globals);
            removed.forceAllSolutions();

            return MUtils.the_sexecuting(KnownSymbols.ProcessSkeleton, env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(
                env.lookupVariable(KnownSymbols.Skeleton).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList)),
                NoExpression, globals);
        }

        /// <summary>
        /// Argument matching for closure 0: exactly two values, bound as Skeleton and then
        /// FileName.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() != 2)
                return KStream.theEmptyStream;

            frame = frame.addBinding(new Binding(KnownSymbols.Skeleton, (Flowable)exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(KnownSymbols.FileName, (Flowable)exp.car));
            return frame;
        }

        /// <summary>
        /// Defines ModuleName from GetModuleName(Skeleton, FileName). When NullPredicate reports
        /// ModuleName as null, the method returns TRUE without touching any table; otherwise it
        /// runs the removals in ExecuteUnification.
        /// </summary>
        public Flowable EvaluateConditional(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(KnownSymbols.ModuleName,
                env.lookupVariable(KnownSymbols.GetModuleName).apply(
                    env.lookupVariable(KnownSymbols.Skeleton).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons(EmptyList)),
                    NoExpression, globals))).forceAllSolutions();

            // Holds TRUE only when NullPredicate returned FALSE for ModuleName.
            Flowable hasModule;
            if (!ReferenceEquals(env.lookupVariable(KnownSymbols.NullPredicate).apply(
                    env.lookupVariable(KnownSymbols.ModuleName).crossCons(EmptyList), NoExpression, globals).getHead(), Globals.FALSE))
                hasModule = Globals.FALSE;
            else
                hasModule = Globals.TRUE;

            return ReferenceEquals(hasModule.getHead(), Globals.FALSE) ? Globals.TRUE : ExecuteUnification(env, globals);
        }

        /// <summary>
        /// Removes the module's entries in a fixed sequence: ModuleName from UserGlobals and
        /// UserTypes, then two RemhashMultiple calls on UserTypes. Next come ModuleName and the
        /// events name from ActivexEventInterface, then the InterfacesManager entry, and last the
        /// implements table, whose result is returned. Every earlier call is forced because its
        /// result is discarded.
        /// </summary>
        public Flowable ExecuteUnification(Environment env, Globals globals)
        {
            env.lookupVariable(KnownSymbols.Remhash).apply(
                env.lookupVariable(KnownSymbols.ModuleName).crossCons(env.lookupVariable(KnownSymbols.UserGlobals).crossCons(EmptyList)),
                NoExpression, globals).forceAllSolutions();

            env.lookupVariable(KnownSymbols.Remhash).apply(
                env.lookupVariable(KnownSymbols.ModuleName).crossCons(env.lookupVariable(KnownSymbols.UserTypes).crossCons(EmptyList)),
                NoExpression, globals).forceAllSolutions();

            // Arguments are (events-name ModuleName UserTypes); the next call passes the events
            // name in both of the first two positions.
            env.lookupVariable(KnownSymbols.RemhashMultiple).apply(
                ModuleEventsName(env, globals).crossCons(env.lookupVariable(KnownSymbols.ModuleName).crossCons(env.lookupVariable(KnownSymbols.UserTypes).crossCons(EmptyList))),
                NoExpression, globals).forceAllSolutions();

            env.lookupVariable(KnownSymbols.RemhashMultiple).apply(
                ModuleEventsName(env, globals).crossCons(ModuleEventsName(env, globals).crossCons(env.lookupVariable(KnownSymbols.UserTypes).crossCons(EmptyList))),
                NoExpression, globals).forceAllSolutions();

            env.lookupVariable(KnownSymbols.Remhash).apply(
                env.lookupVariable(KnownSymbols.ModuleName).crossCons(env.lookupVariable(KnownSymbols.ActivexEventInterface).crossCons(EmptyList)),
                NoExpression, globals).forceAllSolutions();

            env.lookupVariable(KnownSymbols.Remhash).apply(
                ModuleEventsName(env, globals).crossCons(env.lookupVariable(KnownSymbols.ActivexEventInterface).crossCons(EmptyList)),
                NoExpression, globals).forceAllSolutions();

            MUtils.the_sexecuting(KnownSymbols.RemInterfaceInfo, env.lookupVariable(KnownSymbols.InterfacesManager)).apply(
                env.lookupVariable(KnownSymbols.ModuleName).crossCons(EmptyList),
                NoExpression, globals).forceAllSolutions();

            return env.lookupVariable(KnownSymbols.RemoveFromImplementsTable).apply(
                env.lookupVariable(KnownSymbols.ModuleName).crossCons(EmptyList),
                NoExpression, globals);
        }

        /// <summary>
        /// Appends EventsMarker to ModuleName; the name is recomputed with a fresh StringAppend
        /// call on each use.
        /// </summary>
        private Flowable ModuleEventsName(Environment env, Globals globals)
        {
            return env.lookupVariable(KnownSymbols.StringAppend).apply(
                env.lookupVariable(KnownSymbols.ModuleName).crossCons(((Sexp)MigrationConstants.EventsMarker).crossCons(EmptyList)),
                NoExpression, globals);
        }

        /// <summary>
        /// Continuation entry for the GenericInternalFunction callbacks created in this class.
        /// label picks the step, state holds the values saved when the callback was built, and arg
        /// is one element of the stream being flatmapped. Labels 2 and 4 extend this closure's own
        /// env rather than an environment from state. They store that environment in the shared
        /// static InternalFunction.addjoinresult before running the body. Unknown labels return
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = RunForcedSearch(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 3:
                    result = BindFirstArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = DefineSearchProcedure(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    // state[0] is the remaining argument list whose head just matched; its tail
                    // must be empty for TRUE to be bound.
                    result = BindRestArgument(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    // Reached from the flatmap in AdjoinMatchResult: a FALSE value drops the
                    // frame, and any other value passes the frame saved in state[0] through.
                    if (ReferenceEquals(arg, Globals.FALSE))
                        return KStream.theEmptyStream;
                    result = (Flowable)state[0];
                    break;
            }
            return result;
        }

        /// <summary>
        /// Dispatches on closureid. For ids 1 and 4, when exp is CallXOperator, every matching
        /// frame is run through flatmap (labels 2 and 4); otherwise only the head of the bindings
        /// stream is adjoined. Ids 2 and 5 accept only an empty argument list.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 6:
                    bindings = BindTwoArguments(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                        result = ApplyRuleBodies(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
                case 5:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        bindings = PairFrame.nil;
                        result = ApplyLookupGoal(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    bindings = BindAlternateArguments(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                        result = ExecuteLookupChain(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
                case 2:
                    if (ReferenceEquals(args, Compound.nil))
                    {
                        bindings = PairFrame.nil;
                        result = RunProcedure(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 4:
                    bindings = EvaluateSequence(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, KnownSymbols.CallXOperator))
                            result = RunForcedSearch(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 4, new object[] { globals }));
                    }
                    break;
                case 1:
                    bindings = BindLeadingArguments(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                    {
                        if (!ReferenceEquals(exp, KnownSymbols.CallXOperator))
                            result = DefineSearchProcedure(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        else
                            result = bindings.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { globals }));
                    }
                    break;
                case 0:
                    bindings = BindPairArguments(args, env, globals);
                    if (!ReferenceEquals(bindings, KStream.theEmptyStream))
                        result = EvaluateConditional(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    break;
            }

            // On no match, CallXOperator gets the empty stream, a SymbolAtom exp is returned as
            // the result, and any other exp raises OutOfTheLanguageException.
            if (ReferenceEquals(bindings, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, KnownSymbols.CallXOperator))
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same closureid to another environment; globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosure(closureid, env, null);
        }
    }
}
