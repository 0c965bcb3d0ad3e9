/*
 * Implements four pattern-matching rules that share one closure class, and `closureid` picks which
 * rule `apply` runs: 0 for binary operations, 1 for parenthesised expressions, 2 for literals and
 * 3 for negation. Each rule first matches its argument list against a pattern and builds a frame
 * of bindings starting from `PairFrame.nil`. On a match, the rule's body runs in the closure
 * environment extended with that frame. Steps that yield streams of frames are chained with
 * `flatmap` and `interleave`. Their continuations come back into `call` under integer labels, with
 * the values they need carried in an `object[]` state. When no rule matches, `apply` returns the
 * empty stream, returns the expression unchanged, or throws, depending on what `exp` is.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    using System;
    [SerializableAttribute()]
    public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry pattern for rule 3. The argument list must hold exactly one element: a nil list or
        /// a list of two or more gives the empty stream. That single element is then checked as a
        /// negation form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Empty starting frame. `BindN` adds the only binding this rule makes.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchNegPattern(exp.car, frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Checks that `exp` is a compound whose functor is `Symbols.NegSymbol` and passes on its
        /// operand list (the `cdr`). The helper signals failure with null, so the result is only
        /// cast to `Compound` after the null test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NegSymbol)) != null) {
                return MatchNegOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The negation form must carry exactly one operand. That operand is bound to N, and the
        /// resulting frame is then filtered by the number check in `CheckNegCondition`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return CheckNegCondition(BindN(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters a candidate frame by the rule's guard. It evaluates `NegCondition` in the
        /// environment extended with the frame and returns the frame if the guard holds, otherwise
        /// the empty stream. If the guard yields several values, each one is tested separately
        /// through label 7 of `call`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegCondition(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval;
            // An empty match stream skips the guard entirely, so `NegCondition` never runs without
            // N bound.
            if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                retval = null;
                // `matchresult` is the frame built by `BindN`, so it can be cast straight to
                // `Frame` and adjoined, which makes N visible to the guard's variable lookup.
                retval = NegCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Single-valued guard: the stream itself is compared with `Globals.FALSE`. For
                    // example, if N is bound to a number and the guard returns a singleton other
                    // than FALSE, the original frame is passed through unchanged.
                    if (retval.isSingletonStream()) {
                        if (retval != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            retval = matchresult;
                        }
                        else {
                            retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        // Multi-valued guard: label 7 of `call` maps each guard value to the saved
                        // `matchresult` or to the empty stream, so each true value yields one copy
                        // of the frame.
                        retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { matchresult }));
                    }
                    return retval;
                }
                else {
                    // A guard that produced no values counts as failure, just as FALSE does.
                    retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return retval;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Guard for rule 3: applies whatever `IsNumber` is bound to in the environment to a
        /// one-element list holding N. It needs an environment in which N is already bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsNumber).apply(env.lookupVariable(Symbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Adds the binding N to the operand, cast to `Flowable`, and returns the extended frame as
        /// the rule's single match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindN(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.N, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Body of rule 3: applies the procedure bound to `MinusSymbol` to (N), then applies
        /// `GetLiteralValue` to a one-element list holding that result. Both procedures are looked
        /// up in `env`, so `env` must already hold the frame with N.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.GetLiteralValue).apply(env.lookupVariable(Symbols.MinusSymbol).apply(env.lookupVariable(Symbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Rule 2 matches when the argument list holds exactly one element that `AMHelper.isType`
        /// accepts as `RLiteral`. That element is bound to Literal, and the frame is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Arity check comes first, so `exp.car` is only read when exactly one argument exists.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RLiteral, exp.car, env, globals)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Literal, exp.car));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return frame;
        }
        
        /// <summary>
        /// Body of rule 2: returns the bound literal unchanged, without any evaluation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LiteralBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.Literal);
        }
        
        /// <summary>
        /// Entry pattern for rule 1: exactly one argument, which must be a form whose functor is
        /// `Symbols.ParenSymbol`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchParenPattern(exp.car, frame, env, globals);
        }
        
        /// <summary>
        /// Passes on the operand list of the paren form, or gives the empty stream when the functor
        /// check fails (the helper returns null).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenSymbol)) != null) {
                return MatchParenOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The paren form must carry exactly one operand, which is bound to X. For example, a paren
        /// form holding `a` gives the frame {X = a}, while one holding `a b` gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, exp.car));
            return cframe;
        }
        
        /// <summary>
        /// Body of rule 1: applies `GetLiteralValue` to a one-element list holding X. It relies on
        /// X having been bound by `MatchParenOperand`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParenBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.GetLiteralValue).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry pattern for rule 0: exactly one argument, which must pass `wfeCheckExpression` and
        /// is then split into operator and operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchOperationPattern(exp.car, frame, env, globals);
        }
        
        /// <summary>
        /// Only the success of `wfeCheckExpression` is tested here. The operator and operand checks
        /// happen in `MatchOperationCompound` and its continuations.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperationPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchOperationCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the functor (`car`) against the four operator symbols. Each resulting frame is
        /// then passed through label 4 of `call`, which binds the operands taken from `cdr`.
        /// Because this goes through `flatmap`, every operator match gets its own operand binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperationCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The operand list, `env` and `globals` are saved as label-4 state, because the
                // continuation receives only the frame as its argument.
                return MatchOperatorFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands and binds them to Exp1 and Exp2 in order. For example, for
        /// a form with operator P and operands a and b, `cdr` is (a b) of length 2, so the frame
        /// gains Exp1 = a and Exp2 = b. With three operands the length is 3 and the rule yields
        /// nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp2, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First finds which operator symbols `exp` matches, then adds the Functor binding to each
        /// matching frame through label 3 of `call`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            retval = MatchOperatorSymbol(exp, cframe, env, globals);
            return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Binds Functor to the operator expression itself, which may be a typed expression rather
        /// than the bare symbol. `OperationBody` later hands this value to
        /// `VbOperationToNativeOperation`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Tries the four operator symbols as alternatives. Plus is tested at once, and Minus,
        /// Multiply and Divide are reached in a chain of promises through labels 2, 1 and 0 of
        /// `call`. All results are merged with `interleave`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame is saved in a separate local that goes into the promise state, so the
            // deferred alternatives start from the same frame that Plus was given.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame internalcframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            retval = MatchPlusSymbol(exp, cframe, env, globals);
            return retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, internalcframe, env, globals }));
        }
        
        /// <summary>
        /// The four symbol matchers share one shape: `exp` matches if it equals the target symbol,
        /// or if it is a typed expression whose inner expression equals it. A match returns
        /// `cframe` without adding any binding, and anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivideSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(Symbols.DivideSymbol) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.DivideSymbol))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMultiplySymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(Symbols.MultiplySymbol) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MultiplySymbol))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(Symbols.MinusOperatorSymbol) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.MinusOperatorSymbol))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp(Symbols.PlusSymbol) && !(exp.typedExpressionp() && exp.getExpression().equalp(Symbols.PlusSymbol))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Body of rule 0. It looks up a native operation for the bound Functor and stores it in
        /// the environment as NativeOperation. It returns nil when that lookup gives a null result,
        /// and otherwise evaluates the operation on the two operand values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NativeOperation, env.lookupVariable(Symbols.VbOperationToNativeOperation).apply(env.lookupVariable(Symbols.Functor).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // `forceAllSolutions` is called on the result of `defineVariable` in the preceding
            // statement, so the lookup result is fully evaluated before NativeOperation is read
            // back.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable1;
            // Only the head of the `IsNull` result is compared. Any head other than FALSE means no
            // native operation was found, and `flowable1` is then set to FALSE.
            if (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.NativeOperation).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                flowable1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else flowable1 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // A FALSE `flowable1` ends the rule with `Compound.nil` rather than the empty stream,
            // so the rule still counts as having produced a result.
            if (flowable1.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            return OperationLiteralBody(env, globals);
        }
        
        /// <summary>
        /// Evaluates both operands with `GetLiteralValue` and passes the two values to the
        /// procedure bound to `Epair`. It keeps only the head of that result and then matches it as
        /// an `Epair` form of two numbers. On success it applies NativeOperation to Literal1 and
        /// Literal2; otherwise it returns nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperationLiteralBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The operand values are built into a proper two-element argument list, (value of
            // Exp1, value of Exp2), with nested `crossCons` calls ending in `Compound.nil`.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp predicateprogn = env.lookupVariable(Symbols.Epair).apply(env.lookupVariable(Symbols.GetLiteralValue).apply(env.lookupVariable(Symbols.Exp1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.GetLiteralValue).apply(env.lookupVariable(Symbols.Exp2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A fresh empty frame is used here, so Literal1 and Literal2 are bound on their own
            // and then layered over the environment that already holds Functor, Exp1, Exp2 and
            // NativeOperation.
            if ((frame = MatchEpairPattern(predicateprogn, newFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame.getHead())));
                // The native operation receives the two numbers in operand order, Literal1 then
                // Literal2, so swapping the operands changes the result of non-commutative
                // operations such as minus and divide.
                return env.lookupVariable(Symbols.NativeOperation).apply(env.lookupVariable(Symbols.Literal1).crossCons(env.lookupVariable(Symbols.Literal2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // If either operand value is not a number, the rule returns nil rather than
                // raising an error.
                frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Succeeds only when the value has `Symbols.Epair` as its functor. It then checks the
        /// operand list for two numbers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null) {
                return MatchEpairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length is checked first so that `exp.car` and `exp.cdr.car` both exist. The
            // first operand is tested and bound before the second is read, and a non-number in
            // either position stops the match.
            if (exp.Length() != 2) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RNumber, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Literal1, exp.car));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RNumber, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Literal2, exp.car));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return cframe;
        }
        /// <summary>
        /// Single dispatch point for every deferred step the rules create. `label` selects the
        /// step, `state` holds the values captured when the `GenericInternalFunction` or
        /// `GenericPromise` was built, and `arg` is the stream element being mapped (a frame or a
        /// guard value). The casts on `state` must match the array layout used at each creation
        /// site.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            // Labels 8, 6 and 5 run one rule body per matched frame. Each adjoins the frame to the
            // closure's inherited `env` and takes `globals` from `state[0]`. The extended
            // environment goes through the static `InternalFunction.addjoinresult` field and is
            // used immediately.
            case 8:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                result = NegBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;

            // Guard filter for rule 3: `state[0]` is the candidate frame, which is kept for each
            // guard value other than FALSE.
            case 7:
                if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;

            case 6:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                result = ParenBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;

            case 5:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                result = OperationBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;

            // `arg` is a frame produced by the functor match, and `state[0]` is the operand list
            // saved in `MatchOperationCompound`.
            case 4:
                result = BindOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;

            // `state[0]` is the operator expression saved in `MatchOperatorFunctor`, and it
            // becomes the value of the Functor binding.
            case 3:
                result = BindFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;

            // Labels 2, 1 and 0 pass the same four-element state (expression, frame, environment,
            // globals) down the chain. Minus is interleaved with a promise for Multiply, which in
            // turn is interleaved with a promise for Divide, where the chain ends.
            case 2:
                result = MatchMinusSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                break;

            case 1:
                result = MatchMultiplySymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])) }));
                break;

            case 0:
                result = MatchDivideSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule run by `apply`: 3 for negation, 2 for literal, 1 for paren and 0 for
        /// operation. It is copied unchanged by `getcopy`.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the base `ClosureAtom`, and it is the `env` that `apply` and
        /// `call` later extend with matched frames.
        /// </summary>
        public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule chosen by `closureid` on `args`. `exp` controls two things: whether all
        /// matches or only the first are used, and what happens when no match exists.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultretval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            switch (closureid) {
            case 3:
                retval = MatchNegArgs(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // When `exp` is anything other than `Symbols.CallXOperator`, only the head
                    // frame is used and the body runs once. With `CallXOperator`, the body runs
                    // once per frame through label 8.
                    if (exp != Symbols.CallXOperator) {
                        resultretval = NegBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()))), globals);
                    }
                    else {
                        // For this rule, `MatchNegArgs` yields at most one frame from `BindN`,
                        // though a multi-valued guard can repeat that frame in the stream.
                        resultretval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
                    }
                }
                break;

            // The literal rule has no `CallXOperator` branch: it always uses the single head
            // frame.
            case 2:
                retval = MatchLiteralArgs(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    resultretval = LiteralBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()))), globals);
                }
                break;

            case 1:
                retval = MatchParenArgs(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        resultretval = ParenBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()))), globals);
                    }
                    else {
                        resultretval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                    }
                }
                break;

            case 0:
                retval = MatchOperationArgs(args, env, globals);
                if (retval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) {
                        resultretval = OperationBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(retval.getHead()))), globals);
                    }
                    else {
                        resultretval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
                    }
                }
                break;
            }
            // Fallback when the chosen rule did not match. For example, a literal rule given two
            // arguments fails its arity check and lands here.
            if (retval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // `CallXOperator` callers receive the empty stream, which lets them treat the rule
                // as not applicable.
                if (exp == Symbols.CallXOperator) {
                    resultretval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    resultretval = exp;
                }
                else {
                    // Any other unmatched expression is rejected with `OutOfTheLanguageException`,
                    // which carries that expression.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return resultretval;
        }
        
        /// <summary>
        /// Builds a new closure for the same rule with the same `closureid`, bound to `env1`
        /// instead of this closure's environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env1) {
            return new RuleClosure3(this.closureid, env1, null);
        }
    }
}
