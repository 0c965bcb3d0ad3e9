/*
 * Implements four rewrite rules inside one closure, with closureid choosing which one runs. Each
 * rule accepts exactly one argument, matches it against a fixed operator shape, and binds the
 * parts into a frame. Its builder then makes a new expression by calling the
 * SimplifyArithmeticExpression function looked up in the environment. Matching runs through chains
 * of Match and Continue methods that return either a frame or theEmptyStream. When a step yields a
 * stream, the chain goes on by passing flatmap a GenericInternalFunction tagged with a label and a
 * state array, and call sends that label to the next step. apply builds from the first frame, or
 * from every frame when exp is CallXOperator; when nothing matches it returns theEmptyStream,
 * returns exp itself, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {
    /// <summary>
    /// A closure atom whose behaviour is picked entirely by closureid. The env field inherited from
    /// ClosureAtom is the environment every guard and builder reads through adjoin, and getcopy
    /// swaps it for another one.
    /// </summary>
    [System.Serializable]
    public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Only cid is stored and only env goes to the base constructor, so the globals argument is
        /// not kept by this constructor.
        /// </summary>
        public PatternRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Selects the rule: 3 and 2 are the two-operand rules, 1 is the MultiplyMarker rule, and 0
        /// is the DivideMarker rule. Any other value leaves apply's switch without a match, so
        /// matches stays null and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Runs the selected rule on args. The matchers read the closure's own env field, not a
        /// parameter. exp acts as a mode: when it is the CallXOperator object, every matching frame
        /// is rewritten through flatmap; otherwise only the first frame is used. When a rule fails,
        /// exp itself is returned if it is a symbol.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // result stays null unless a branch assigns it, which matters for an unknown
            // closureid.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            bool flag;
            object[] state;
            // Each case follows the same shape and differs only in its matcher, builder and
            // flatmap label (10, 7, 4 or 0). Call dispatches those labels to the matching builder.
            switch (closureid) {
                // Rule 3 matches a PercentAdd whose first operand is a PercentSubtract of two
                // operands, with one more operand after it.
                case 3:
                    matches = MatchRuleHead(args, env, globals);
                    // Matchers signal failure by returning the shared theEmptyStream object, so an
                    // identity comparison is enough here.
                    flag = (object)matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        // Reference comparison against the catalog symbol decides between the
                        // single-result path and the all-results path.
                        flag = (object)exp == SymbolCatalog.CallXOperator;
                        if (!flag) {
                            // Uses only the head of the match stream. The frame is layered onto
                            // the closure env with adjoin so the builder can look up Exp1, Exp2
                            // and C1 by name.
                            result = BuildTwoOperandForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable twoOperandMatches = matches;
                            PatternRuleClosure twoOperandClosure = this;
                            int twoOperandLabel = 10;
                            // The builders need globals and nothing else, so the state array
                            // passed into call holds just that one value at index 0.
                            state = new object[1];
                            state[0] = globals;
                            // call receives each element of the match stream under label 10 and
                            // rebuilds it with BuildTwoOperandForm, so every match produces
                            // output, not just the first.
                            result = twoOperandMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(twoOperandClosure, twoOperandLabel, state));
                        }
                    }
                    break;
                // Rule 2 has the same structure as rule 3, but both the outer and inner operator
                // must be PercentAdd.
                case 2:
                    matches = MatchAlternateRuleHead(args, env, globals);
                    flag = (object)matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        flag = (object)exp == SymbolCatalog.CallXOperator;
                        if (!flag) {
                            result = BuildAlternateTwoOperandForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternateMatches = matches;
                            PatternRuleClosure alternateClosure = this;
                            int alternateLabel = 7;
                            state = new object[1];
                            state[0] = globals;
                            result = alternateMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(alternateClosure, alternateLabel, state));
                        }
                    }
                    break;
                // Rule 1 matches a MultiplyMarker form with exactly two operands; both must pass
                // the IsNumber guard.
                case 1:
                    matches = MatchSequenceRuleHead(args, env, globals);
                    flag = (object)matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        flag = (object)exp == SymbolCatalog.CallXOperator;
                        if (!flag) {
                            result = BuildSequenceForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequenceMatches = matches;
                            PatternRuleClosure sequenceClosure = this;
                            int sequenceLabel = 4;
                            state = new object[1];
                            state[0] = globals;
                            result = sequenceMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(sequenceClosure, sequenceLabel, state));
                        }
                    }
                    break;
                // Rule 0 matches a DivideMarker form whose second operand equals IdentityDivisor,
                // and it keeps only the first operand.
                case 0:
                    matches = MatchKeywordRuleHead(args, env, globals);
                    flag = (object)matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        flag = (object)exp == SymbolCatalog.CallXOperator;
                        if (!flag) {
                            result = BuildKeywordForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable keywordMatches = matches;
                            PatternRuleClosure keywordClosure = this;
                            int keywordLabel = 0;
                            state = new object[1];
                            state[0] = globals;
                            result = keywordMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(keywordClosure, keywordLabel, state));
                        }
                    }
                    break;
            }
            // The fallback runs only when the chosen matcher returned theEmptyStream. A null
            // matches from an unknown closureid does not count as empty, so the fallback is
            // skipped.
            flag = !((object)matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                // In CallXOperator mode a failed match gives an empty stream instead of an error,
                // so callers mapping over many inputs just get nothing back for this one.
                flag = !((object)exp == SymbolCatalog.CallXOperator);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Outside CallXOperator mode, a symbol passes through unchanged. For example,
                    // applying rule 3 to an argument that is not a PercentAdd form, with a
                    // SymbolAtom as exp, returns that symbol.
                    flag = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!flag) {
                        result = exp;
                    } else {
                        // Anything else that is not a symbol and that no rule matched is rejected
                        // with OutOfTheLanguageException, which carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Holds the rebuilt expression or stream on success, and the fallback value on
            // failure.
            return result;
        }

        /// <summary>
        /// Entry matcher for rule 3. It starts from the empty PairFrame and requires args to be a
        /// one-element list: a nil list or a list with a non-nil cdr returns theEmptyStream before
        /// any binding happens.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchFunctorHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the single argument is a PercentAdd form, then passes its operand list on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null on a mismatch. A non-null result is cast to
            // Compound and its cdr is taken as the operands, so a non-null return must be a
            // compound.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentAdd)) != null) {
                return MatchRuleRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as a PercentSubtract form, then continues with the remaining
        /// operands for each frame that match produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // headMatches is either a frame holding Exp1 and Exp2, or theEmptyStream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = MatchOperatorHead(exp.car, cframe, env, globals);
                PatternRuleClosure closure = this;
                int label = 9;
                // The state array carries the unmatched operand tail, env and globals in that
                // order, because call's label 9 case reads them as indices 0, 1 and 2.
                return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one operand left after the PercentSubtract operand, so the whole
        /// PercentAdd must have exactly two operands. That last operand is bound as C1 and then
        /// checked by the guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The binding happens first so that the guard in ContinuePatternMatch can look up
                // C1 through the adjoined frame.
                return ContinuePatternMatch(BindPatternItem(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guard step. It runs the IsNumber function with C1 bound and keeps the frame unless the
        /// guard rejects it. An empty input passes straight through as theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinuePatternMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Short-circuits on an earlier match failure so the guard never evaluates against a
            // missing frame.
            bool flag = !((object)matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // The frame is adjoined to env only for this guard call; the value returned on
                // success is the frame itself, not the extended environment.
                result = BuildEmptyPatternMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                flag = !((object)result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // When the guard result is a singleton stream, it is compared directly with
                    // FALSE. Otherwise each element is checked by call under label 8.
                    flag = !result.isSingletonStream();
                    if (!flag) {
                        // Any value other than the FALSE object counts as success. For example, a
                        // guard result that is a singleton but not FALSE returns matchresult
                        // unchanged.
                        flag = (object)result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!flag) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        // For a multi-valued guard result, label 8 returns the stored frame for
                        // each non-FALSE element and theEmptyStream for each FALSE one.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        PatternRuleClosure closure = this;
                        int label = 8;
                        result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { matchresult }));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Builds the call IsNumber(C1) as a one-element argument list and applies the function
        /// bound to IsNumber in the adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Adds a C1 binding to the frame and returns the extended frame, which is used as the
        /// match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, exp));
            return cframe;
        }

        /// <summary>
        /// Matches a PercentSubtract form and passes its operand list to MatchTwoOperands,
        /// returning theEmptyStream on mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentSubtract)) != null) {
                return MatchTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Exp1 and Exp2 from a list of exactly two operands and returns the frame. If the
        /// list has another length, or the second operand fails the type check, the result is
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool mismatch = !(exp.Length() == 2);
            if (!mismatch) {
                // Exp1 is bound without any check; only the second operand is constrained.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, exp.car));
                exp = exp.cdr;
                // AMHelper.isType tests the second operand against the
                // RAdditiveOpEndingWithConstant type using env and globals.
                mismatch = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals);
                if (!mismatch) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, exp.car));
                } else {
                    // The frame that already holds Exp1 is dropped here, so a partial binding
                    // never escapes.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rebuilds (a - b) + k as Simplify(PercentSubtract(Exp1, Simplify(PercentSubtract(Exp2,
        /// C1)))). The inner Simplify runs first and its result becomes the second operand of the
        /// outer PercentSubtract. For example, with Exp1=a, Exp2=b and C1=k, this becomes
        /// Simplify(PercentSubtract(a, Simplify(PercentSubtract(b, k)))).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTwoOperandForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentSubtract).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentSubtract).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry matcher for rule 2, with the same one-argument precondition and empty starting
        /// frame as rule 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchAlternateFunctorHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The outer form must be PercentAdd; its operands go on to MatchAlternateRemainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentAdd)) != null) {
                return MatchAlternateRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first operand as an inner PercentAdd, then continues through call label 6
        /// with the operand tail, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = MatchAlternateOperatorHead(exp.car, cframe, env, globals);
                PatternRuleClosure closure = this;
                int label = 6;
                return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly one remaining operand, binds it as C1, and runs the IsNumber guard on it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ContinueAlternatePatternMatch(BindAlternatePatternItem(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same guard logic as ContinuePatternMatch, but the multi-valued case is handled by call
        /// label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAlternatePatternMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool flag = !((object)matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                result = BuildAlternateEmptyMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                flag = !((object)result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !result.isSingletonStream();
                    if (!flag) {
                        flag = (object)result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!flag) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        PatternRuleClosure closure = this;
                        int label = 5;
                        result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { matchresult }));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Applies the IsNumber function to C1 in the adjoined environment. This is identical to
        /// BuildEmptyPatternMatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternateEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Extends the frame with a C1 binding and returns it as the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternatePatternItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, exp));
            return cframe;
        }

        /// <summary>
        /// The inner operand must itself be a PercentAdd form for rule 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentAdd)) != null) {
                return MatchAlternateTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Exp1 and Exp2 from exactly two operands and rejects the match unless the second
        /// satisfies RAdditiveOpEndingWithConstant. Same rules as MatchTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool mismatch = !(exp.Length() == 2);
            if (!mismatch) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, exp.car));
                exp = exp.cdr;
                mismatch = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals);
                if (!mismatch) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, exp.car));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rebuilds the matched form as Simplify(PercentAdd(Exp1, Simplify(PercentAdd(Exp2, C1)))).
        /// For example, with Exp1=a, Exp2=b and C1=k it produces Simplify(PercentAdd(a,
        /// Simplify(PercentAdd(b, k)))).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternateTwoOperandForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentAdd).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentAdd).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry matcher for rule 1, requiring args to hold exactly one expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchSequenceFunctorHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must be a MultiplyMarker form; its operand list is matched next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MultiplyMarker)) != null) {
                return MatchSequenceRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first operand as C1 and guards it with IsNumber before looking at the rest.
        /// Each surviving frame continues under label 3 with the tail, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // BindSequenceTail binds the first operand, and ContinueSequenceMatchTail applies
                // its guard, before the second operand is examined.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable headMatches = ContinueSequenceMatchTail(BindSequenceTail(exp.car, cframe, env, globals), env, globals);
                PatternRuleClosure closure = this;
                int label = 3;
                return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The operand tail must be exactly one element, so the MultiplyMarker form must have
        /// exactly two operands. That element is bound as C2 and guarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceBound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ContinueSequenceMatch(BindSequenceHead(exp.car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Guards C2 the same way the other Continue methods guard C1, with label 2 covering
        /// multi-valued guard results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSequenceMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool flag = !((object)matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                result = BuildSequenceEmptyMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                flag = !((object)result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !result.isSingletonStream();
                    if (!flag) {
                        flag = (object)result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!flag) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        PatternRuleClosure closure = this;
                        int label = 2;
                        result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { matchresult }));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Tests C2, not C1: this is the guard for the second operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Adds the C2 binding for the second operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C2, exp));
            return cframe;
        }

        /// <summary>
        /// Guards C1 for the first operand; multi-valued results go through label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSequenceMatchTail(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool flag = !((object)matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                result = BuildSequenceTailEmptyMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                flag = !((object)result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!flag) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !result.isSingletonStream();
                    if (!flag) {
                        flag = (object)result == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!flag) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        PatternRuleClosure closure = this;
                        int label = 1;
                        result = stream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, new object[] { matchresult }));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Applies IsNumber to C1 in the adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceTailEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Adds the C1 binding for the first operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C1, exp));
            return cframe;
        }

        /// <summary>
        /// Rebuilds the matched product as Simplify(MultiplyOp(C1, C2)). The symbol looked up here
        /// is MultiplyOp, not the MultiplyMarker used by the matcher. For example, with C1=x and
        /// C2=y the result is Simplify(MultiplyOp(x, y)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.MultiplyOp).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(env.lookupVariable(SymbolCatalog.C2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Entry matcher for rule 0, requiring exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchKeywordFunctorHead(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The argument must be a DivideMarker form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DivideMarker)) != null) {
                return MatchKeywordRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts exactly two operands: the first is bound as Exp, and the second must equal
        /// IdentityDivisor under equalp or the match fails. No IsNumber guard is used in this rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool mismatch = !(exp.Length() == 2);
            if (!mismatch) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp.car));
                exp = exp.cdr;
                // equalp compares by value, so an equal operand matches even if it is a different
                // object from IdentityDivisor.
                mismatch = !exp.car.equalp(VisualBasicNameTable.IdentityDivisor);
                if (mismatch) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Replaces the whole division with Simplify(Exp). For example, DivideMarker(e,
        /// IdentityDivisor) becomes Simplify(e).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildKeywordForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction objects this class creates.
        /// label picks the step, state holds what that step needs, and arg is the stream element
        /// being processed. Labels not listed return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 10:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult and is read on the very next line. Being
                    // static, it holds whatever was written last, so the write and the read must
                    // stay together.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    // Labels 10, 7, 4 and 0 are the build steps; each one reads the frame as arg's
                    // head and takes globals from state index 0, as packed by apply.
                    result = BuildTwoOperandForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 9:
                    // Labels 9, 6 and 3 continue matching: arg is the frame from the previous
                    // step, and the state array holds the operand tail, env and globals.
                    result = MatchBoundPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 7:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = BuildAlternateTwoOperandForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 6:
                    result = MatchAlternateBound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = BuildSequenceForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 3:
                    result = MatchSequenceBound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = BuildKeywordForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Labels 8, 5, 2 and 1 filter guard results from the Continue methods.
                case 8:
                case 5:
                case 2:
                case 1:
                    // A FALSE guard element drops the frame by returning theEmptyStream.
                    if ((object)arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    // Any other guard element returns the frame that was saved in state when the
                    // guard was set up.
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    break;
            }
            return result;
        }

        /// <summary>
        /// Makes a closure for the same rule bound to the given environment; globals is passed as
        /// null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternRuleClosure(closureid, env, null);
        }
    }
}
