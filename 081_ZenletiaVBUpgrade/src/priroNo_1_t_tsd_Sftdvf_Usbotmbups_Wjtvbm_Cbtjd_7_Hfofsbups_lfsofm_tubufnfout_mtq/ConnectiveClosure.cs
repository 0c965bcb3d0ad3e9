/*
 * Turns a statement form into either its translated marker call or a "not supported" report,
 * chosen by a runtime condition, as a closure that dispatches on closureid. apply picks one of
 * four paths (ids 3, 2, 1, 0). Each path binds the arguments into a new frame, then evaluates a
 * branch in the extended environment. Each branch computes "GenerateCsharpAtom's value, or else
 * HasEwiPredicate's value" through two chained flatmap callbacks. Those callbacks re-enter the
 * closure through call() with an integer label and a two-slot state array holding the environment
 * and globals. If the argument count does not match, apply falls back on what exp is.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
    [System.Serializable]
    public class ConnectiveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts an argument list of exactly one element, for closureid 3. It returns a
        /// one-binding frame that maps HasEwiPredicate to that element, or theEmptyStream to signal
        /// an arity mismatch to apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only when exp is non-empty and its cdr is nil. Example: (p) binds p; () and (p
            // q) both fall to the else branch.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame starts from PairFrame.nil, so it holds this single binding. apply
                // later adjoins it onto the closure's environment, so HasEwiPredicate resolves to
                // the caller's argument.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.HasEwiPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // theEmptyStream is the sentinel apply compares by reference to detect a mismatch,
                // so it must be returned as is and not as a fresh empty value.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs with env already extended by BindFirstArgument's frame. It decides between the
        /// ResumeNextStatement "not supported" call and the ResumeNextMarker call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The generator's value is the first operand of the disjunction. It is resolved in the
            // adjoined environment, so a binding in the argument frame would shadow an outer one.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable generator = env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom);
            ConnectiveClosure self = this;
            int label = 7;
            // state travels inside the GenericInternalFunction and comes back to call(). Slot 0
            // must be the Environment and slot 1 the Globals, because call() casts them in that
            // order.
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Label 7 routes the flatmap callback to ReduceDisjunctionHead. getHead() forces the
            // combined result. Any value other than the FALSE object, compared by reference,
            // selects the "not supported" path. Example: generator FALSE and predicate FALSE gives
            // FALSE, so the marker path is taken. A generator value that is not FALSE
            // short-circuits to that value.
            if ((object)generator.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSupported = env.lookupVariable(VbStatementSymbols.GenerateNotSupportedStatementAtom);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
                // The one-element argument list is built on first use and stored in
                // KnownAtoms.ReservedCompound4, so later calls reuse the same Compound instead of
                // allocating.
                if ((object)KnownAtoms.ReservedCompound4 != null) arguments = KnownAtoms.ReservedCompound4; else {
                    arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.ResumeNextStatement, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    KnownAtoms.ReservedCompound4 = arguments;
                }
                // Both paths pass null as exp. The else path applies ResumeNextMarker to the empty
                // list, so that callee sees no arguments.
                result = notSupported.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else result = env.lookupVariable(VbStatementSymbols.ResumeNextMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Flatmap callback for label 7. It receives each value of the generator. A symbolic value
        /// cannot be judged true or false here, so it raises an error rather than guess.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDisjunctionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Only the exact FALSE object counts as false. Any other non-symbolic value is
            // returned unchanged as the disjunction's result.
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                // Looked up in state[0], the environment adjoined in apply, so this is the
                // argument bound by BindFirstArgument.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate = env.lookupVariable(VbStatementSymbols.HasEwiPredicate);
                ConnectiveClosure self = this;
                int label = 6;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                // Label 6 chains to ReduceConjunctionHead, which checks the predicate's values the
                // same way before they become the result.
                return predicate.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Second-stage callback (label 6) for the predicate's values. Both branches return a value
        /// equal to arg: FALSE stays FALSE, anything else passes through. So its observable effect
        /// is the exception on a symbolic value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunctionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // The identity comparison mirrors the disjunction stage. Values equal to FALSE but not
            // the same object are treated as true.
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Same one-argument rule as BindFirstArgument, used by closureid 2. Exactly one element
        /// gives a frame binding HasEwiPredicate; any other count gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.HasEwiPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Branch for closureid 2. It picks the ResumeStatement "not supported" call or the
        /// ResumeMarker call, using the same generator-or-predicate test with labels 5 and 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable generator = env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom);
            ConnectiveClosure self = this;
            int label = 5;
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Label 5 sends the generator's values to ReduceDisjunctionTail. A head that is not
            // FALSE means the statement is reported as not supported.
            if ((object)generator.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSupported = env.lookupVariable(VbStatementSymbols.GenerateNotSupportedStatementAtom);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
                // Cached in ReservedCompound5, separate from the other branches' caches, so each
                // branch keeps its own one-element list.
                if ((object)KnownAtoms.ReservedCompound5 != null) arguments = KnownAtoms.ReservedCompound5; else {
                    arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.ResumeStatement, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    KnownAtoms.ReservedCompound5 = arguments;
                }
                result = notSupported.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else result = env.lookupVariable(VbStatementSymbols.ResumeMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Label 5 callback. It does the same as ReduceDisjunctionHead but continues with label 4,
        /// so the second stage stays within closureid 2's pair of reducers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDisjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                // Resolved in the environment captured in state[0], which holds
                // BindSecondArgument's frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate = env.lookupVariable(VbStatementSymbols.HasEwiPredicate);
                ConnectiveClosure self = this;
                int label = 4;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return predicate.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Label 4 callback. It rejects symbolic values and otherwise yields arg, FALSE included.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunctionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// One-argument binder for closureid 1. It uses the same exactly-one-element test and the
        /// same HasEwiPredicate binding as the other single-argument binders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.HasEwiPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Branch for closureid 1. It chooses between reporting OnErrorResumeNext as not supported
        /// and applying OnErrorResumeNextMarker, using labels 3 and 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable generator = env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom);
            ConnectiveClosure self = this;
            int label = 3;
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Label 3 routes to ReduceDisjunctionMiddle. As in the other branches, only a head
            // identical to FALSE leads to the marker call.
            if ((object)generator.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state)).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notSupported = env.lookupVariable(VbStatementSymbols.GenerateNotSupportedStatementAtom);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
                // Lazily filled cache for the one-element list holding OnErrorResumeNext, reused
                // on every later call.
                if ((object)KnownAtoms.ReservedCompound6 != null) arguments = KnownAtoms.ReservedCompound6; else {
                    arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.OnErrorResumeNext, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    KnownAtoms.ReservedCompound6 = arguments;
                }
                result = notSupported.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else result = env.lookupVariable(VbStatementSymbols.OnErrorResumeNextMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Label 3 callback. A FALSE generator value defers to HasEwiPredicate through label 2; any
        /// other non-symbolic value is the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDisjunctionMiddle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                // The state array built here is new but holds the same env and globals, so the
                // second stage sees the same bindings.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate = env.lookupVariable(VbStatementSymbols.HasEwiPredicate);
                ConnectiveClosure self = this;
                int label = 2;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return predicate.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Label 2 callback. It throws on symbolic input and otherwise returns arg unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunctionMiddle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Two-argument binder for closureid 0. A list of exactly two elements binds LabelAtom to
        /// the first and HasEwiPredicate to the second. Any other length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() must be exactly 2. Example: (L p) binds L and p, while (p) or (L p q) give
            // theEmptyStream.
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.LabelAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Advancing exp moves to the second element so the next binding reads it from car.
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.HasEwiPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Branch for closureid 0, the only one that uses LabelAtom. It evaluates the
        /// generator-or-predicate test with labels 1 and 0, then builds the On Error GoTo output.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable generator = env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom);
            ConnectiveClosure self = this;
            int label = 1;
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            // If the test reduces to FALSE, OnErrorGotoMarker is applied to a one-element list
            // holding the label. Otherwise GetLabelNameAtom turns the label into a name.
            // StringAppendAtom joins OnErrorGotoLabelPrefix, that name and CloseParen, and the
            // joined value is passed in a one-element list to GenerateNotSupportedStatementAtom.
            // Example: label L with name N gives the prefix, N and the close paren in that order.
            return (object)generator.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbStatementSymbols.OnErrorGotoMarker).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(VbStatementSymbols.GenerateNotSupportedStatementAtom).apply(env.lookupVariable(VbStatementSymbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.OnErrorGotoLabelPrefix).crossCons(env.lookupVariable(VbStatementSymbols.GetLabelNameAtom).apply(env.lookupVariable(VbStatementSymbols.LabelAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.CloseParen).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Label 1 callback for closureid 0. It mirrors the other disjunction reducers and
        /// continues with label 0 when the generator value is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDisjunctionRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                // This lookup sees the second element of the two-argument list, bound by
                // BindTwoArguments.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable predicate = env.lookupVariable(VbStatementSymbols.HasEwiPredicate);
                ConnectiveClosure self = this;
                int label = 0;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                return predicate.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Label 0 callback. It throws on symbolic values and otherwise returns arg as is, so FALSE
        /// still reaches EvaluateFourthBranch's test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunctionRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool flag = !arg.symbolicP();
            if (!flag) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            flag = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Entry point for the delayed callbacks created with this closure as DelayedCallInterface.
        /// Each label maps to one reducer; state must be the [Environment, Globals] pair built by
        /// the caller. A label outside 0 to 7 matches no case and returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Pairs by branch: 7 with 6 for the first, 5 with 4 for the second, 3 with 2 for the
            // third, 1 with 0 for the fourth. Changing a label in one place needs the matching
            // change here.
            switch (label) {
            case 7:
                result = ReduceDisjunctionHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 6:
                result = ReduceConjunctionHead(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 5:
                result = ReduceDisjunctionTail(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 4:
                result = ReduceConjunctionTail(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 3:
                result = ReduceDisjunctionMiddle(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 2:
                result = ReduceConjunctionMiddle(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 1:
                result = ReduceDisjunctionRest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 0:
                result = ReduceConjunctionRest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of apply's four paths runs. Only 0 to 3 have cases. getcopy carries the
        /// value over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored. Only env goes to the base constructor, and apply
        /// later reads it back as the inherited env.
        /// </summary>
        public ConnectiveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// args are bound by the binder for closureid; on success, the branch result comes back.
        /// exp is consulted only when binding fails: it decides between an empty stream, echoing a
        /// symbol, or an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool flag;
            // An unknown closureid leaves bindings null. The later mismatch check compares null
            // against theEmptyStream, sees them differ and returns the null result.
            switch (closureid) {
            case 3:
                bindings = BindFirstArgument(args, env, globals);
                // Reference comparison with the sentinel distinguishes an arity mismatch from a
                // frame.
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    // The binder's result is taken as a frame via getHead() and adjoined, so the
                    // branch and its callbacks resolve HasEwiPredicate (and LabelAtom for id 0) to
                    // this call's arguments.
                    result = EvaluateFirstBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 2:
                bindings = BindSecondArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = EvaluateSecondBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 1:
                bindings = BindThirdArgument(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = EvaluateThirdBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 0:
                bindings = BindTwoArguments(args, env, globals);
                flag = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!flag) {
                    result = EvaluateFourthBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            }
            // Reached for every id. The fallback below runs only when the binder returned
            // theEmptyStream, so a successful branch result is never overwritten.
            flag = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                // When exp is the CallxOperatorAtom object, a mismatch yields theEmptyStream
                // instead of an error.
                flag = !((object)exp == (object)VbStatementSymbols.CallxOperatorAtom);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A symbol exp is returned itself as the result. A null exp fails this type
                    // test.
                    flag = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        result = exp;
                    } else {
                        // Any other exp, including null, raises OutOfTheLanguageException carrying
                        // that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. Passing null
        /// for globals has no effect, since the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ConnectiveClosure(closureid, env, null);
        }
    }
}
