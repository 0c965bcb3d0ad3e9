/*
 * QueryClosure packs four closures into one class, and closureid picks which one apply runs. Each
 * closure accepts an argument list with exactly one element, binds that element in a fresh frame,
 * and runs a body in env extended by that frame. For closureids 1 to 3 the frame first passes
 * through a guard. The guard is either the procedure bound to StartsWithSymbol, applied to a
 * namespace atom and the bound value, or a call to the NotifyAddProjectReferenceSymbol procedure
 * whose solutions are forced. Multi-element streams are handled lazily by flatmap with
 * GenericInternalFunction, which calls back into call with a label naming the continuation and a
 * state array holding either the saved frame or the Globals. When the match fails, apply returns
 * the empty stream, returns exp if it is a symbol, or throws OutOfTheLanguageException.
 */
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Match step for closureid 3. For args (a) it binds FullNameSymbol to a in a fresh
        /// PairFrame and hands that frame to ContinueAssertion. For () or (a b) it returns
        /// theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertionPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reduces to: exp is not Compound.nil and exp.cdr is Compound.nil,
            // that is, exactly one argument.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ContinueAssertion(BindAssertionFrame(exp.car, frame, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters the one-frame match through the guard. An empty guard result stays empty. A
        /// singleton other than Globals.FALSE returns matchresult itself, and a singleton FALSE
        /// fails. Any longer stream is flatmapped with label 4, so each non-FALSE element yields
        /// the saved frame and each FALSE element yields nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAssertion(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // An empty matchresult means the argument count was wrong, so the guard is never run
            // for it.
            bool check = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // Adjoining the frame is what lets the guard look up FullNameSymbol; the cast
                // relies on matchresult being the frame built by BindAssertionFrame.
                result = RunAssertionBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                check = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // check is false for a singleton, whose single value is tested directly
                    // without building a flatmap.
                    check = !result.isSingletonStream();
                    if (!check) {
                        check = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!check) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        QueryClosure self = this;
                        int label = 4;
                        // call casts state[0] back to Flowable under label 4, so this one-slot
                        // layout and the label must stay paired.
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Only forwards to ForceAssertionSolutions, so the guard for closureid 3 is a
        /// side-effecting call whose result is always Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ForceAssertionSolutions(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame passed in (PairFrame.nil from the caller) is only the starting point; env
            // and globals are unused.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FullNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Looks up the procedure bound to NotifyAddProjectReferenceSymbol and applies it, with a
        /// null exp, to the value of FullNameSymbol crossConsed onto Compound.nil.
        /// forceAllSolutions runs all of its results at once, so its effects happen during
        /// matching, before apply chooses a body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAssertionSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolRegistry.NotifyAddProjectReferenceSymbol).apply(env.lookupVariable(SymbolRegistry.FullNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The procedure's results are discarded; the fixed FALSE is what ContinueAssertion
            // inspects.
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Body for closureid 3. It ignores env and globals, so that closure's value is
        /// Compound.nil whenever the match succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Same one-argument match as EvaluateAssertionPattern, for closureid 2, continuing with
        /// ContinueQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ContinueQuery(BindQueryFrame(exp.car, frame, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as ContinueAssertion, but the guard is ExecuteQueryGoal and a
        /// multi-element guard stream is flatmapped with label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueQuery(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool check = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // The frame must be adjoined before ExecuteQueryGoal, which reads FullNameSymbol
                // from env.
                result = ExecuteQueryGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                check = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    check = !result.isSingletonStream();
                    if (!check) {
                        check = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!check) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        QueryClosure self = this;
                        // Label 2 selects the guard case in call, which returns state[0] for each
                        // non-FALSE element.
                        int label = 2;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for closureid 2. It applies the procedure bound to StartsWithSymbol, with a null
        /// exp, to UpgradeAtomTable.CompatibilityNamespace crossConsed onto the value of
        /// FullNameSymbol and Compound.nil. The result stream goes back unchanged to ContinueQuery,
        /// where FALSE rejects the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQueryGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.StartsWithSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtomTable.CompatibilityNamespace).crossCons(env.lookupVariable(SymbolRegistry.FullNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Returns the frame from addBinding holding FullNameSymbol bound to exp; env and globals
        /// are unused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FullNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 2: applies the procedure bound to AddProjectReferenceSymbol with a
        /// null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = env.lookupVariable(SymbolRegistry.AddProjectReferenceSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
            // The one-element list (CompatibilityNamespace) is built on first use and stored in
            // the static PendingCompound02. Every later call, from any QueryClosure, passes that
            // same Compound instance.
            if ((object)UpgradeAtomTable.PendingCompound02 != null) args = UpgradeAtomTable.PendingCompound02; else {
                args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtomTable.CompatibilityNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeAtomTable.PendingCompound02 = args;
            }
            // The procedure's stream is returned as is, so its solutions become this closure's
            // result.
            return rule.apply(args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// One-argument match for closureid 1, continuing with ContinueRule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRulePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ContinueRule(BindRuleFrame(exp.car, frame, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filtering as ContinueAssertion, with RunRuleBody as the guard and label 0 for
        /// multi-element guard streams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueRule(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool check = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // The adjoined frame supplies the FullNameSymbol value that RunRuleBody reads.
                result = RunRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                check = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    check = !result.isSingletonStream();
                    if (!check) {
                        check = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!check) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        QueryClosure self = this;
                        // Label 0 selects the guard case in call that returns the saved frame.
                        int label = 0;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Guard for closureid 1: the same StartsWithSymbol call as ExecuteQueryGoal, but with
        /// UpgradeAtomTable.VisualBasicNamespace as the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.StartsWithSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtomTable.VisualBasicNamespace).crossCons(env.lookupVariable(SymbolRegistry.FullNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same binding as BindQueryFrame and BindAssertionFrame, so all three guards read the
            // argument under FullNameSymbol.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FullNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 1: applies the procedure bound to AddProjectReferenceSymbol to the
        /// one-element list (VisualBasicNamespace) with a null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = env.lookupVariable(SymbolRegistry.AddProjectReferenceSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
            // Cached in PendingCompound03, a separate slot from PendingCompound02, so the two
            // namespaces never share a list.
            if ((object)UpgradeAtomTable.PendingCompound03 != null) args = UpgradeAtomTable.PendingCompound03; else {
                args = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeAtomTable.VisualBasicNamespace, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                UpgradeAtomTable.PendingCompound03 = args;
            }
            return rule.apply(args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Match step for closureid 0. With exactly one argument it binds TheImportSymbol, not
        /// FullNameSymbol, and returns the frame directly with no guard. For example, (a) gives a
        /// frame binding TheImportSymbol to a, and (a b) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame itself is the match result here, where the other closures pass it
                // through a Continue method.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TheImportSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0; returns Compound.nil without reading the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Continuation run by GenericInternalFunction for each stream element arg. Even labels 0,
        /// 2 and 4 come from ContinueRule, ContinueQuery and ContinueAssertion, with state[0]
        /// holding the matched frame. Odd labels 1, 3 and 5 come from apply for closureids 1, 2 and
        /// 3, with state[0] holding the Globals. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            bool isFalse;
            switch (label) {
            case 5:
                // The element's head is adjoined as a frame to the closure's own env. The result
                // goes through the static InternalFunction.addjoinresult, a field shared with any
                // other code that writes it.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                // Label 5 is the per-frame body for closureid 3, so each matched frame yields
                // Compound.nil.
                result = ReturnEmptyList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 4:
                // FALSE, compared by reference, drops the frame through the empty stream; any
                // other value yields the saved frame from state[0].
                isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!isFalse) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // Label 3: per-frame body for closureid 2, running ApplyCachedQuery with the Globals
            // from state[0].
            case 3:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ApplyCachedQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 2: guard element for ContinueQuery, handled like label 4.
            case 2:
                isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!isFalse) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // Label 1: per-frame body for closureid 1, running ApplyRuleFrame.
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ApplyRuleFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 0: guard element for ContinueRule, handled like label 4.
            case 0:
                isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!isFalse) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // The guard labels return early on FALSE; every other path ends here.
            return result;
        }
        /// <summary>
        /// Chooses which closure apply runs, from 0 to 3. For any other value the switch in apply
        /// leaves match and result null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not kept; only env goes to the base and cid to closureid.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the closure chosen by closureid on args. If exp is CallXOperatorSymbol, the match
        /// stream is flatmapped so the body runs once per frame. Otherwise only match.getHead() is
        /// adjoined and the body runs once. Closureid 0 always takes the second way.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            bool check;
            object[] state;
            switch (closureid) {
            // Closureid 3: the guard is the forced NotifyAddProjectReferenceSymbol call, and the
            // body returns Compound.nil.
            case 3:
                match = EvaluateAssertionPattern(args, env, globals);
                check = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    // The test is by reference, so only that exact symbol object selects the
                    // flatmap path.
                    check = (object)exp == (object)SymbolRegistry.CallXOperatorSymbol;
                    if (!check) {
                        result = ReturnEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        // Here state[0] is globals, which call casts back to Globals under label
                        // 5.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable assertionStream = match;
                        QueryClosure assertionSelf = this;
                        int assertionLabel = 5;
                        state = new object[1];
                        state[0] = globals;
                        result = assertionStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)assertionSelf, assertionLabel, state));
                    }
                }
                break;
            // Closureid 2: StartsWithSymbol guard on CompatibilityNamespace, then
            // AddProjectReferenceSymbol with (CompatibilityNamespace); uses labels 2 and 3.
            case 2:
                match = EvaluateQueryPattern(args, env, globals);
                check = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    check = (object)exp == (object)SymbolRegistry.CallXOperatorSymbol;
                    if (!check) {
                        result = ApplyCachedQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable queryStream = match;
                        QueryClosure querySelf = this;
                        int queryLabel = 3;
                        state = new object[1];
                        state[0] = globals;
                        result = queryStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)querySelf, queryLabel, state));
                    }
                }
                break;
            // Closureid 1: the same steps with VisualBasicNamespace; uses labels 0 and 1.
            case 1:
                match = EvaluateRulePattern(args, env, globals);
                check = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    check = (object)exp == (object)SymbolRegistry.CallXOperatorSymbol;
                    if (!check) {
                        result = ApplyRuleFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable ruleStream = match;
                        QueryClosure ruleSelf = this;
                        int ruleLabel = 1;
                        state = new object[1];
                        state[0] = globals;
                        result = ruleStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)ruleSelf, ruleLabel, state));
                    }
                }
                break;
            // Closureid 0 has no CallXOperatorSymbol branch; a match always returns Compound.nil
            // through the head frame.
            case 0:
                match = ExtractRuleHead(args, env, globals);
                check = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    result = ReturnEmptyTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                }
                break;
            }
            // Failure handling runs only when match is the empty stream. Tracing args (a b): with
            // exp CallXOperatorSymbol the result is theEmptyStream; with any other SymbolAtom, exp
            // itself is returned; otherwise the call throws.
            check = !((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                check = !((object)exp == (object)SymbolRegistry.CallXOperatorSymbol);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A null exp is not a SymbolAtom, so a failed match with a null exp reaches
                    // the throw.
                    check = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!check) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the closure to another environment while keeping closureid; the null globals is
        /// ignored by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}
