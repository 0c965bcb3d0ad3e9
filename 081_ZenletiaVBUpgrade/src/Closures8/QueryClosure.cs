namespace Zenletia.VBUpgrade.Closures8 {
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    
    /// <summary>
    /// Closure atom whose behaviour depends only on closureid and the environment captured by the
    /// base class; call is the re-entry point for the flatmap continuations that the nested pattern
    /// matches create.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure : ClosureAtom {
        
        /// <summary>
        /// Used by closure 3: a one-element argument list (x) yields a new frame binding z1237703
        /// to x; an empty list or one with two or more elements yields the empty stream, which
        /// apply treats as an arity failure.
        /// </summary>
        public Flowable MakeHeadFrame(Compound exp, Environment env, Globals globals) {
            Frame frame452 = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                frame452 = frame452.addBinding(new Binding(SymbolRegistry.z1237703, ((Flowable)(exp.car))));
                return frame452;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for closure 3, reached from apply once z1237703 is bound.
        /// </summary>
        public Flowable EvaluateFirstClause(Environment env, Globals globals) {
            return EvaluateHeadClause(env, globals);
        }
        
        /// <summary>
        /// Reads the bound argument back from the environment, matches it as z1237707 with two
        /// arguments, and runs the chained calls in an environment extended by those bindings; any
        /// other shape returns Compound.nil.
        /// </summary>
        public Flowable EvaluateHeadClause(Environment env, Globals globals) {
            Sexp exp122 = env.lookupVariable(SymbolRegistry.z1237703).getHead();
            Flowable flowable153 = null;
            Frame frame453 = PairFrame.nil;
            // The match result is compared by identity with the shared empty-stream instance, so
            // only that exact object means no match.
            if (((flowable153 = MatchFunctorHead(exp122, frame453, env, globals)) != KStream.theEmptyStream)) {
                // On success the match returns a frame; its head is cast back to Frame and
                // adjoined, so m237670 and m237704 become visible to RunChainedQueries.
                env = env.adjoin(((Frame)(flowable153.getHead())));
                return RunChainedQueries(env, globals);
            }
            else {
                flowable153 = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Makes three calls for their effects only, then returns the result of a fourth; the
        /// environment must already bind m237670 and m237704.
        /// </summary>
        public Flowable RunChainedQueries(Environment env, Globals globals) {
            // The argument list is created once, cached in a static field of WebClassNames, and
            // reused on later calls; forceAllSolutions forces the whole result so its effects
            // happen here, before the next call, and the value is discarded.
            env.lookupVariable(SymbolRegistry.m237730).apply(((Compound)(((Flowable)(WebClassNames.UnsetCompound38!=null? WebClassNames.UnsetCompound38 : (WebClassNames.UnsetCompound38 = 
                        new Compound(((Sexp)(WebClassNames.ServerAtom)), ((Compound)(Compound.nil)))))))), null, globals).forceAllSolutions();
            // Builds the list (value of z1238429, GetLastErrorAtom), passes it to m237880 and
            // forces it for its effects, in the same way as the calls around it.
            env.lookupVariable(SymbolRegistry.m237880).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1238429).crossCons(((Sexp)(WebClassNames.GetLastErrorAtom)).crossCons(((Flowable)(Compound.nil)))))), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolRegistry.m237730).apply(((Compound)(((Flowable)(WebClassNames.UnsetCompound51!=null? WebClassNames.UnsetCompound51 : (WebClassNames.UnsetCompound51 = 
                        new Compound(((Sexp)(WebClassNames.EmptyStringAtom)), ((Compound)(Compound.nil)))))))), null, globals).forceAllSolutions();
            // The returned value is m237708 applied to a two-element list: z1237709 applied to
            // (m237670) and z1237709 applied to (m237704).
            return env.lookupVariable(SymbolRegistry.m237708).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237704).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
        }
        
        /// <summary>
        /// Checks that exp has functor z1237707; a non-null result is treated as a Compound whose
        /// cdr is the argument list, and the binding of those arguments decides success.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)) {
                return BindPairArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments: (a b) adds m237670=a and m237704=b to cframe and returns
        /// it; a list of any other length returns the empty stream. addBinding returns the extended
        /// frame, so its result must be reassigned.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Used by closure 2, with the same one-argument rule as MakeHeadFrame: (x) binds z1237703
        /// to x, and every other length is an arity failure.
        /// </summary>
        public Flowable MakeFirstFrame(Compound exp, Environment env, Globals globals) {
            Frame frame454 = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                frame454 = frame454.addBinding(new Binding(SymbolRegistry.z1237703, ((Flowable)(exp.car))));
                return frame454;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for closure 2, reached from apply once z1237703 is bound.
        /// </summary>
        public Flowable EvaluateSecondClause(Environment env, Globals globals) {
            return EvaluateSecondClauseBody(env, globals);
        }
        
        /// <summary>
        /// Tries two shapes in turn on the bound argument: m237780(z1237707(A, B), z1237775(C))
        /// first, then z1237719(m237780(z1237707(A, B), z1237775(C)), D). A and B are bound to
        /// m237670 and m237704, C to m237876, and D to z1238281. If neither shape fits,
        /// Compound.nil is returned.
        /// </summary>
        public Flowable EvaluateSecondClauseBody(Environment env, Globals globals) {
            Sexp exp123 = env.lookupVariable(SymbolRegistry.z1237703).getHead();
            Flowable flowable154 = null;
            Frame frame455 = PairFrame.nil;
            // Both attempts start from the same empty frame frame455; the second attempt builds
            // its bindings from scratch, so nothing from a failed first attempt carries over.
            if (((flowable154 = MatchSecondGoalFunctor(exp123, frame455, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(flowable154.getHead())));
                // Tests m238272 applied to a list holding the value of z1237707 applied to (A B);
                // anything other than Globals.FALSE counts as true.
                if (((env.lookupVariable(SymbolRegistry.m238272).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237707).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.m237704).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals).getHead() != Globals.FALSE))) {
                    // True branch: z1237781 applied to (z1237709 of A, z1237709 of C).
                    return env.lookupVariable(SymbolRegistry.z1237781).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237876).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
                }
                else {
                    // False branch: like the true branch, but the first element is m237708 applied
                    // to (z1237709 of A, m237710 applied to the cached (ItemAtom) list).
                    return env.lookupVariable(SymbolRegistry.z1237781).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237708).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.m237710).apply(((Compound)(((Flowable)(WebClassNames.UnsetCompound13!=null? WebClassNames.UnsetCompound13 : (WebClassNames.UnsetCompound13 = 
                                                            new Compound(((Sexp)(WebClassNames.ItemAtom)), ((Compound)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237876).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
                }
            }
            else {
                // Reached only when the first shape failed; matching the outer z1237719 form also
                // matches the nested form, so one success supplies A, B, C and D together.
                if (((flowable154 = MatchSecondFunctor(exp123, frame455, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(flowable154.getHead())));
                    if (((env.lookupVariable(SymbolRegistry.m238272).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237707).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.m237704).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(Compound.nil))))), null, globals).getHead() != Globals.FALSE))) {
                        // Same test and same inner result as the first shape, wrapped as the first
                        // argument of m237882, with z1237709 of D as the second.
                        return env.lookupVariable(SymbolRegistry.m237882).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237781).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237876).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1238281).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
                    }
                    else {
                        return env.lookupVariable(SymbolRegistry.m237882).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237781).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237708).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.m237710).apply(((Compound)(((Flowable)(WebClassNames.UnsetCompound13!=null? WebClassNames.UnsetCompound13 : (WebClassNames.UnsetCompound13 = 
                                                                    new Compound(((Sexp)(WebClassNames.ItemAtom)), ((Compound)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237876).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1238281).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
                    }
                }
                else {
                    flowable154 = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Checks for functor z1237719 and passes its argument list to ExpandFirstGoals.
        /// </summary>
        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237719)) != null)) {
                return ExpandFirstGoals(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Non-empty argument list: the first argument must match the nested m237780 form. An empty
        /// list is a failure.
        /// </summary>
        public Flowable ExpandFirstGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // For each frame produced by matching the first argument, the
                // GenericInternalFunction passes control to call with label 2, the remaining
                // arguments, env and globals. BindFirstSymbol then extends that same frame, so the
                // bindings accumulate.
                return MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 2 continuation: exactly one argument must remain, and it is bound to z1238281.
        /// With (D) this adds z1238281=D; with () or (D E) the match fails.
        /// </summary>
        public Flowable BindFirstSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.z1238281, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the inner m237780 form of the second shape and hands its arguments to
        /// ExpandSecondGoals.
        /// </summary>
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null)) {
                return ExpandSecondGoals(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as z1237707(A, B), then continues with label 1 on the rest.
        /// An empty argument list fails.
        /// </summary>
        public Flowable ExpandSecondGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // Label 1 resumes in ProcessFirstGoal with the frame that already holds A and B.
                return MatchGoalFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument must remain after z1237707(A, B); it must be z1237775(C).
        /// </summary>
        public Flowable ProcessFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return ProcessFirstGoalItem(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for functor z1237775 and binds its single argument.
        /// </summary>
        public Flowable ProcessFirstGoalItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null)) {
                return BindMatchedGoal(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Adds m237876=C to the accumulated frame when the argument list is exactly (C); otherwise
        /// the match fails.
        /// </summary>
        public Flowable BindMatchedGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237876, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches z1237707 with two arguments for the nested form.
        /// </summary>
        public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)) {
                return BindTwoArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same two-argument rule as BindPairArguments: binds m237670 and m237704, and fails for
        /// any other length.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First shape of closure 2: checks for the outer functor m237780 and hands its arguments
        /// to ExpandGoalList.
        /// </summary>
        public Flowable MatchSecondGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m237780)) != null)) {
                return ExpandGoalList(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument as z1237707(A, B), then uses label 0 to require the rest to
        /// be z1237775(C). An empty list fails.
        /// </summary>
        public Flowable ExpandGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                // Label 0 routes back through call to ProcessGoalList, passing the frame from
                // MatchGoalHead as cframe.
                return MatchGoalHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument must remain; (z1237775(C)) proceeds, and any other length is a
        /// failure.
        /// </summary>
        public Flowable ProcessGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return ProcessGoalItem(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks for functor z1237775 and binds its single argument.
        /// </summary>
        public Flowable ProcessGoalItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237775)) != null)) {
                return BindGoalSymbol(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Adds m237876=C to the frame; the list must hold exactly one element.
        /// </summary>
        public Flowable BindGoalSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237876, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches z1237707 with two arguments as the first element of the m237780 form.
        /// </summary>
        public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)) {
                return BindGoalArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the two z1237707 arguments to m237670 and m237704; any other argument count fails.
        /// </summary>
        public Flowable BindGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Used by closure 0, with the same one-argument rule: (x) binds z1237703 to x, and any
        /// other length is an arity failure.
        /// </summary>
        public Flowable MakeGoalFrame(Compound exp, Environment env, Globals globals) {
            Frame frame456 = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                frame456 = frame456.addBinding(new Binding(SymbolRegistry.z1237703, ((Flowable)(exp.car))));
                return frame456;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for closure 0, reached from apply once z1237703 is bound.
        /// </summary>
        public Flowable EvaluateQueryTail(Environment env, Globals globals) {
            return EvaluateQueryBody(env, globals);
        }
        
        /// <summary>
        /// Tries z1237707(A, B) first and then z1237719(A, C) against the bound argument; the first
        /// shape that fits decides the result, and neither fitting gives Compound.nil.
        /// </summary>
        public Flowable EvaluateQueryBody(Environment env, Globals globals) {
            Sexp exp124 = env.lookupVariable(SymbolRegistry.z1237703).getHead();
            Flowable flowable155 = null;
            Frame frame457 = PairFrame.nil;
            // The z1237707 shape binds m237670=A and m237704=B.
            if (((flowable155 = MatchQueryHead(exp124, frame457, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(flowable155.getHead())));
                // Calls m237724 with a six-element list: LcidAtom, the value of z1237707 applied
                // to (A B), ResponseAtom, MinusOneAtom, EmptyStringAtom, and a new closure with id
                // 1. That closure captures the current environment, so A stays reachable when it
                // is later applied.
                return env.lookupVariable(SymbolRegistry.m237724).apply(((Flowable)(((Sexp)(WebClassNames.LcidAtom)).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237707).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.m237704).crossCons(((Flowable)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(((Sexp)(WebClassNames.ResponseAtom)).crossCons(((Flowable)(((Sexp)(WebClassNames.MinusOneAtom)).crossCons(((Flowable)(((Sexp)(WebClassNames.EmptyStringAtom)).crossCons(((Flowable)(new QueryClosure(1, env, globals).crossCons(((Flowable)(Compound.nil)))))))))))))))))))), null, globals);
            }
            else {
                // The z1237719 shape binds m237670=A and m237876=C, so m237704 is not available on
                // this path.
                if (((flowable155 = MatchQueryFunctor(exp124, frame457, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(flowable155.getHead())));
                    // Returns m237882 applied to (z1237709 of A, z1237709 of C).
                    return env.lookupVariable(SymbolRegistry.m237882).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237876).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
                }
                else {
                    flowable155 = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Checks for functor z1237719 and binds its two arguments.
        /// </summary>
        public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237719)) != null)) {
                return BindQueryArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the other two-argument binders, the second argument goes to m237876 rather than
        /// m237704: (A C) binds m237670=A and m237876=C, and any other length fails.
        /// </summary>
        public Flowable BindQueryArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237876, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 1. It relies on m237670 from the environment captured when
        /// EvaluateQueryBody created it, and returns m237708 applied to (z1237709 of A, m237710
        /// applied to the cached (LcidAtom) list).
        /// </summary>
        public Flowable BuildQueryPair(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.m237708).apply(((Flowable)(env.lookupVariable(SymbolRegistry.z1237709).apply(((Flowable)(env.lookupVariable(SymbolRegistry.m237670).crossCons(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.m237710).apply(((Compound)(((Flowable)(WebClassNames.UnsetCompound01!=null? WebClassNames.UnsetCompound01 : (WebClassNames.UnsetCompound01 = 
                                        new Compound(((Sexp)(WebClassNames.LcidAtom)), ((Compound)(Compound.nil)))))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals);
        }
        
        /// <summary>
        /// Matches z1237707 with two arguments for the first shape of closure 0.
        /// </summary>
        public Flowable MatchQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1237707)) != null)) {
                return BindQueryHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the two arguments to m237670 and m237704; any other count fails.
        /// </summary>
        public Flowable BindQueryHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237670, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.m237704, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher for the flatmap steps. The state array is always (remaining
        /// arguments, env, globals), and arg is the frame built so far. Labels 0, 1 and 2 resume
        /// the three nested matches; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable flowable156 = null;
            switch (label) {
                case 2:
                    flowable156 = BindFirstSymbol(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    flowable156 = ProcessFirstGoal(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    flowable156 = ProcessGoalList(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return flowable156;
        }
        /// <summary>
        /// Selects the body that apply runs: 0 is the query body, 1 the no-argument pair builder, 2
        /// the two-shape clause, and 3 the chained calls.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only the id and the environment passed to the base
        /// class are kept.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Flow: build a frame from args for the selected id, run the body in env extended by that
        /// frame, and fall back on exp when args had the wrong arity. Example: id 0 with args (x)
        /// binds z1237703=x and returns the result of EvaluateQueryTail.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable NewParam = null;
            Flowable flowable457 = null;
            // Closure 1 accepts only an empty argument list; it adjoins the empty frame and builds
            // the pair, and any argument counts as an arity failure.
            if ((closureid == 1)) {
                if ((args == Compound.nil)) {
                    flowable457 = PairFrame.nil;
                    NewParam = BuildQueryPair(env.adjoin(((Frame)(flowable457.getHead()))), globals);
                }
                else {
                    flowable457 = KStream.theEmptyStream;
                }
            }
            else {
                // Ids 3, 2 and 0 run their body only when their Make*Frame accepted exactly one
                // argument.
                if ((closureid == 3)) {
                    flowable457 = MakeHeadFrame(args, env, globals);
                    if ((flowable457 != KStream.theEmptyStream)) {
                        NewParam = EvaluateFirstClause(env.adjoin(((Frame)(flowable457.getHead()))), globals);
                    }
                }
                else {
                    if ((closureid == 2)) {
                        flowable457 = MakeFirstFrame(args, env, globals);
                        if ((flowable457 != KStream.theEmptyStream)) {
                            NewParam = EvaluateSecondClause(env.adjoin(((Frame)(flowable457.getHead()))), globals);
                        }
                    }
                    else {
                        if ((closureid == 0)) {
                            flowable457 = MakeGoalFrame(args, env, globals);
                            if ((flowable457 != KStream.theEmptyStream)) {
                                NewParam = EvaluateQueryTail(env.adjoin(((Frame)(flowable457.getHead()))), globals);
                            }
                        }
                    }
                }
            }
            // Arity failure is handled through exp: the symbol m237692 gives the empty stream, any
            // other symbol is returned as it is, and anything else raises an exception. A body
            // that matched no pattern is not an arity failure, so its Compound.nil is returned
            // unchanged.
            if ((flowable457 == KStream.theEmptyStream)) {
                if ((exp == SymbolRegistry.m237692)) {
                    NewParam = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        NewParam = exp;
                    }
                    else {
                        // Reached when args had the wrong arity and exp is neither m237692 nor a
                        // SymbolAtom; the offending exp is passed to the exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // For an id outside 0–3, neither branch assigns NewParam, so null is returned.
            return NewParam;
        }
        
        /// <summary>
        /// Copies the closure with the same id over a different environment; null for globals has
        /// no effect because the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}
