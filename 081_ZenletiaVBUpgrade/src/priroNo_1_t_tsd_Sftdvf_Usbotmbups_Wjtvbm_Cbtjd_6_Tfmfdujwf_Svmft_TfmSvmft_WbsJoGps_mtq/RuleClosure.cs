/*
 * Implements four rewrite rules as one closure type, chosen by closureid, that match an argument
 * list and then either build a result or fall back to the caller's value. Rules 0, 1 and 3 bind
 * the first argument as VarNameSymbol and run a nested matcher (HeadMatcher, ListMatcher or
 * SequenceMatcher) on the second, which yields a stream of binding frames. Each frame is adjoined
 * to the closure's environment and a body method reads those bindings back. When exp is
 * CallXOperatorSymbol every frame is handled through flatmap and call(label, ...); otherwise only
 * the first frame is used. Rule 2 only checks for two arguments and returns Compound.nil.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq {
    /// <summary>
    /// apply dispatches on closureid (0 to 3) to a pair of methods: a Match...Args method builds
    /// the bindings and a body method turns them into the result; call reruns the bodies per frame.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3's matcher: accepts exactly two arguments, binds the first as VarNameSymbol and
        /// hands the second to SequenceMatcher, giving a stream of frames or KStream.theEmptyStream
        /// when nothing matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopBodyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Bindings are added functionally: addBinding returns a new frame that must be
            // assigned back, so each step below reassigns frame rather than mutating it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An empty argument list cannot match, so the rule fails before anything is bound.
            bool noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch) {
                // The first argument is stored unevaluated; the matchers later compare their Id
                // name against this value.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument exactly one must remain: exp must be non-empty and its cdr
            // must be Compound.nil. For args (x y) this holds; for (x) or (x y z) it fails.
            noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!noMatch) {
                // The matcher list holds one SequenceMatcher; MatchSchArgs runs it on the second
                // argument starting from the frame holding VarNameSymbol, and the result is
                // flatmapped through a SchMatcherInternalFunction keyed by SchSymbol with the same
                // matcher list and argument.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new RuleClosure.SequenceMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, frame, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new RuleClosure.SequenceMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 3's body: returns the StatSymbol value, which SequenceMatcher.BindStatements binds
        /// to a SegmentAtom of the statements after the group.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoopStatementsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.StatSymbol);
        }
        /// <summary>
        /// Rule 2's matcher: checks only the argument count and binds both arguments without
        /// running any nested matcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCodeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() must be exactly 2; any other count, including zero, gives the empty stream.
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // After the first cdr, exp.car is the second argument, stored as CodeSymbol.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // The frame itself is returned as the result, since a Frame is a Flowable; apply
                // treats it as the bindings value.
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 2's body ignores its bindings and always returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Rule 1's matcher: same argument checks as MatchLoopBodyArgs, but the second argument is
        /// matched by ListMatcher, which also requires a ForElem part and binds TSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElemLoopArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one argument must follow the bound name, so args (x y) match while (x) and
            // (x y z) do not.
            noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!noMatch) {
                // Builds the one-item ListMatcher list twice, once for MatchSchArgs and once for
                // the flatmap function, both over the same second argument.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new RuleClosure.ListMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, frame, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new RuleClosure.ListMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1's body builds nested calls from bound values: the value under NopSymbol is
        /// applied to no arguments, the CaretSymbol value is applied to (Sch value, that result),
        /// and RemoveForEachSymbol's value is applied to (VarName value, the Caret result). Each
        /// inner apply gets null as its exp and the shared globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveElemLoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.RemoveForEachSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.CaretSymbol).apply(env.lookupVariable(LispSymbols.SchSymbol).crossCons(env.lookupVariable(LispSymbols.NopSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 0's matcher: same argument checks as MatchLoopBodyArgs, but the second argument is
        /// matched by HeadMatcher.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdLoopArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!noMatch) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The second argument must be the last: a trailing extra argument makes exp.cdr
            // non-nil and the rule fails.
            noMatch = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!noMatch) {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new RuleClosure.HeadMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, frame, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList((Zenletia.Kablok.Runtime.matcher.SchMatcherFunc)new RuleClosure.HeadMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp.car, env));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0's body builds the same RemoveForEachSymbol, CaretSymbol and NopSymbol call chain
        /// as RemoveElemLoopBody; only the matcher that produced the bindings differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveIdLoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(LispSymbols.RemoveForEachSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.CaretSymbol).apply(env.lookupVariable(LispSymbols.SchSymbol).crossCons(env.lookupVariable(LispSymbols.NopSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Callback used by flatmap in apply's CallXOperatorSymbol branches: the label chooses the
        /// body (2 for rule 3, 1 for rule 1, 0 for rule 0), state[0] carries globals, and the head
        /// of arg is taken as the frame for that match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // An unknown label matches no case, so result stays null.
            switch (label) {
            case 2:
                // addjoinresult is a static field on InternalFunction, so it is shared by all
                // callers; it is written and read straight away on the next line.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = LoopStatementsBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = RemoveElemLoopBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = RemoveIdLoopBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Chooses the rule apply runs; it is set by the constructor and passed on by getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, whose env the Match...Args calls and the
        /// adjoin steps use; the globals parameter is not kept, so apply and call receive globals
        /// as arguments instead.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid against args. On a match the result is the rule body's
        /// value, or with exp equal to CallXOperatorSymbol a stream of body values over every
        /// matching frame. On no match exp decides the fallback handled after the switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool test;
            object[] callState;
            // If closureid is not 0 to 3, bindings stays null, which differs from theEmptyStream,
            // so the fallback is skipped and apply returns null.
            switch (closureid) {
            case 3:
                bindings = MatchLoopBodyArgs(args, env, globals);
                // The matchers signal failure by returning the theEmptyStream instance, so
                // identity comparison is enough here.
                test = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    // Without CallXOperatorSymbol, only the first frame from the stream is used
                    // and the body runs once, directly.
                    test = (object)exp == (object)LispSymbols.CallXOperatorSymbol;
                    if (!test) {
                        // adjoin adds the match frame to the closure's environment so
                        // LoopStatementsBody can look up StatSymbol.
                        result = LoopStatementsBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream3 = bindings;
                        RuleClosure target3 = this;
                        int label3 = 2;
                        // The callback state holds only globals; call reads it back as state[0]
                        // when flatmap invokes label 2 for each frame.
                        callState = new object[1];
                        callState[0] = globals;
                        // flatmap calls this closure's call with label 2 for each frame in
                        // bindings, so each match gives its own body result in the combined
                        // stream.
                        result = stream3.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target3, label3, callState));
                    }
                }
                break;
            case 2:
                // Rule 2 has no CallXOperatorSymbol branch: on a match the body runs once whatever
                // exp is.
                bindings = MatchCodeArgs(args, env, globals);
                test = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    // bindings here is the frame returned by MatchCodeArgs, so getHead is called
                    // on that frame before adjoining.
                    result = EmptyBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 1:
                bindings = MatchElemLoopArgs(args, env, globals);
                test = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    // Same choice as rule 3: only the first match unless exp is
                    // CallXOperatorSymbol.
                    test = (object)exp == (object)LispSymbols.CallXOperatorSymbol;
                    if (!test) {
                        result = RemoveElemLoopBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream1 = bindings;
                        RuleClosure target1 = this;
                        // Label 1 makes call run RemoveElemLoopBody for each frame.
                        int label1 = 1;
                        callState = new object[1];
                        callState[0] = globals;
                        result = stream1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target1, label1, callState));
                    }
                }
                break;
            case 0:
                // Rule 0 follows the same steps as rule 1 with the HeadMatcher-based matcher and
                // RemoveIdLoopBody.
                bindings = MatchIdLoopArgs(args, env, globals);
                test = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    test = (object)exp == (object)LispSymbols.CallXOperatorSymbol;
                    if (!test) {
                        result = RemoveIdLoopBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream0 = bindings;
                        RuleClosure target0 = this;
                        // Label 0 makes call run RemoveIdLoopBody for each frame.
                        int label0 = 0;
                        callState = new object[1];
                        callState[0] = globals;
                        result = stream0.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target0, label0, callState));
                    }
                }
                break;
            }
            // The fallback runs only when the chosen matcher failed; a successful match keeps the
            // result set in the switch.
            test = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                // A failed match under CallXOperatorSymbol yields the empty stream, so a
                // flatmapped caller gets no results.
                test = !((object)exp == (object)LispSymbols.CallXOperatorSymbol);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Otherwise exp must be a SymbolAtom and is returned unchanged, e.g. rule 0
                    // with args (x) and exp foo returns foo.
                    test = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!test) {
                        result = exp;
                    } else {
                        // Any other exp, such as a compound, makes the failed match an error.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a closure over a different environment that runs the same rule; globals is passed
        /// as null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(closureid, env, null);
        }
        /// <summary>
        /// Matcher for rule 3: accepts a ForEach form whose first part is an Id form naming the
        /// VarNameSymbol value, then binds GSymbol to the next part and StatSymbol to the rest.
        /// </summary>
        [System.Serializable]
        public class SequenceMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public SequenceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment) {
                env = environment;
            }
            /// <summary>
            /// Entry point from match: wfeFunctorCheckExpression with ForEachSymbol gives a
            /// non-null form when exp passes the check; its cdr, the ForEach parts, goes on to
            /// MatchForEachParts.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEach(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ForEachSymbol)) != null) {
                    return MatchForEachParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first ForEach part as an Id form, then continues with the remaining
            /// parts for each frame that match yields.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // A ForEach form with no parts fails here.
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchId(exp.car, cframe, env, globals);
                    RuleClosure.SequenceMatcher target = this;
                    int label = 0;
                    // State for the callback: the parts after the Id (state[0]), env and globals;
                    // call passes them with the matched frame to BindGroup.
                    object[] callState = new object[3];
                    callState[0] = exp.cdr;
                    callState[1] = env;
                    callState[2] = globals;
                    // Label 0 routes each frame from MatchId to BindGroup through call; an empty
                    // match stream gives no results.
                    return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, callState));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds GSymbol to the first remaining part and leaves the rest to BindStatements;
            /// with no part after the Id the match fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return BindStatements(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds StatSymbol to a SegmentAtom over every part left after the group, which may be
            /// Compound.nil when there are none. For (ForEach (Id x) g s1 s2), StatSymbol covers
            /// (s1 s2). The new frame is the single result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            /// <summary>
            /// Checks exp against IdSymbol the same way MatchForEach checks ForEachSymbol and
            /// passes the Id's arguments to MatchIdName.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdSymbol)) != null) {
                    return MatchIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Succeeds only if the Id form has exactly one argument and it is equalp to the
            /// VarNameSymbol value already in cframe; the frames built by the outer Match...Args
            /// methods carry that binding.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // For (Id x) with VarNameSymbol bound to x the frame passes through unchanged;
                // (Id), (Id x y) or (Id z) give the empty stream.
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Callback for MatchForEachParts: label 0 runs BindGroup with the matched frame as arg
            /// and the parts, env and globals from state; any other label returns null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                int selector = label;
                if (selector != 0) {
                } else {
                    result = BindGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                return result;
            }
            /// <summary>
            /// The matcher framework enters through match, which starts at the ForEach check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchForEach(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Matcher for rule 1: accepts a ForEach form whose first part is a ForElem form holding an
        /// Id form and one type part, then binds GSymbol and StatSymbol like SequenceMatcher and
        /// TSymbol from the ForElem form.
        /// </summary>
        [System.Serializable]
        public class ListMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment) {
                env = environment;
            }
            /// <summary>
            /// Entry step: checks exp with ForEachSymbol; a failed check gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEach(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ForEachSymbol)) != null) {
                    return MatchForEachParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    // The first ForEach part must be a ForElem form; each frame it yields already
                    // holds TSymbol.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchForElem(exp.car, cframe, env, globals);
                    RuleClosure.ListMatcher target = this;
                    // Label 1 makes call run BindGroup on the parts after the ForElem form for
                    // each frame.
                    int label = 1;
                    object[] callState = new object[3];
                    callState[0] = exp.cdr;
                    callState[1] = env;
                    callState[2] = globals;
                    return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, callState));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Needs at least one part after the ForElem form to bind as GSymbol; the parts after
            /// that go to BindStatements.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return BindStatements(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds StatSymbol to a SegmentAtom of the parts after the group, possibly
            /// Compound.nil.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            /// <summary>
            /// Checks the part with ForElemSymbol and, on success, matches the ForElem's own
            /// arguments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForElem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ForElemSymbol)) != null) {
                    return MatchForElemParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first ForElem argument must be an Id form naming the VarNameSymbol value; the
            /// remaining arguments go to BindType.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForElemParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchId(exp.car, cframe, env, globals);
                    RuleClosure.ListMatcher target = this;
                    // Label 0 makes call run BindType on the ForElem arguments after the Id.
                    int label = 0;
                    object[] callState = new object[3];
                    callState[0] = exp.cdr;
                    callState[1] = env;
                    callState[2] = globals;
                    return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, callState));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires exactly one argument after the Id and binds it as TSymbol; (ForElem (Id x)
            /// t) binds t, while none or two arguments give the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Same Id check as in SequenceMatcher: IdSymbol form, then its arguments go to
            /// MatchIdName.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdSymbol)) != null) {
                    return MatchIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Passes cframe through only for a single argument equalp to the bound VarNameSymbol
            /// value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Callback used by both flatmap steps: label 1 goes to BindGroup after MatchForElem,
            /// label 0 to BindType after MatchId; any other label returns null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) {
                case 1:
                    result = BindGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    result = BindType((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                return result;
            }
            /// <summary>
            /// Entry point for the matcher framework; starts at the ForEach check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchForEach(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Matcher for rule 0: follows the same steps as SequenceMatcher, a ForEach form whose
        /// first part is an Id form naming the VarNameSymbol value, then GSymbol and StatSymbol
        /// bindings.
        /// </summary>
        [System.Serializable]
        public class HeadMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public HeadMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment) {
                env = environment;
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEach(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.ForEachSymbol)) != null) {
                    return MatchForEachParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first ForEach part must be an Id form; the parts after it are kept in state for
            /// BindGroup.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForEachParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchId(exp.car, cframe, env, globals);
                    RuleClosure.HeadMatcher target = this;
                    int label = 0;
                    object[] callState = new object[3];
                    callState[0] = exp.cdr;
                    callState[1] = env;
                    callState[2] = globals;
                    return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, callState));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds GSymbol to the part after the Id; a ForEach form with only an Id part fails
            /// here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroup(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.GSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return BindStatements(exp, exp, cframe, env, globals);
            }
            /// <summary>
            /// Binds StatSymbol to a SegmentAtom of the remaining parts, which may be Compound.nil.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)LispSymbols.IdSymbol)) != null) {
                    return MatchIdName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Keeps the frame only when the Id's single argument is equalp to the bound
            /// VarNameSymbol value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))) {
                    return cframe;
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Callback for MatchForEachParts: only label 0 is used and it runs BindGroup; other
            /// labels return null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                int selector = label;
                if (selector != 0) {
                } else {
                    result = BindGroup((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
                return result;
            }
            /// <summary>
            /// Entry point for the matcher framework; starts at the ForEach check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchForEach(exp, cframe, env, globals);
            }
        }
    }
}
