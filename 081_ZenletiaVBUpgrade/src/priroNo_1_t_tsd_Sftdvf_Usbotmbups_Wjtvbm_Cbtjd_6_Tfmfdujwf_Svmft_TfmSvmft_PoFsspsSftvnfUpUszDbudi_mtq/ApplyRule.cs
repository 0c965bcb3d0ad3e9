/*
 * Recognises any of four expression shapes as a typed pattern. Each match is answered with a
 * stream of binding frames, and the empty stream means no match. smatch starts from the empty
 * frame, and MatchAny tries the NotEqual form at once. The Greater, ErrorNumberComparation and
 * Paren forms are deferred in GenericPromise objects whose integer label (2, then 1, then 0) picks
 * the case of call that runs one alternative and defers the next. Every alternative receives the
 * same expression, frame, environment and globals through a four-slot state array. The constructor
 * registers the instance in its environment under ErrNonZeroRuleSymbol, the symbol the Paren
 * form's argument is type-checked against.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq {
    [System.Serializable]
    public class ApplyRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        /// <summary>
        /// Combines the NotEqual result with the other three alternatives through interleave. Those
        /// three are not run here; they are wrapped in a promise that call resolves later with
        /// label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAny(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // State slot 1 hands this same incoming frame to every later alternative, so each
            // alternative starts from the caller's frame rather than from anything NotEqual
            // produced.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchNotEqual(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
            ApplyRule owner = this;
            // Label 2 selects the case in call that tries the Greater form. The chain counts down
            // to 0, so adding an alternative needs a label and a case of its own.
            int label = 2;
            // The slot order (expression, frame, environment, globals) is the order every case in
            // call casts back. Changing it here breaks each of those casts.
            object[] state = new object[4];
            state[0] = exp;
            state[1] = initialFrame;
            state[2] = env;
            state[3] = globals;
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)owner, label, state));
        }
        /// <summary>
        /// This and the next two methods are the targets call dispatches to; each only forwards to
        /// the matcher for its form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchParen(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchComparationAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchErrorNumberComparation(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchGreater(exp, cframe, env, globals);
        }
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a compound headed by
        /// ParenSymbol, and its cdr, the argument list, is matched next. A null result means a
        /// different head and yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParen(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ParenSymbol)) != null) {
                return MatchParenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // check is true for an empty list or for one with two or more elements, so only a
            // single argument gets past. For example, arguments (a) go on to the type test, while
            // () or (a b) fail.
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!check) {
                // The single argument must satisfy the ErrNonZeroRuleSymbol type, the same symbol
                // ApplyRule's constructor defines this instance under.
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.ErrNonZeroRuleSymbol, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorNumberComparation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same head test as MatchParen, here for ErrorNumberComparationSymbol.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.ErrorNumberComparationSymbol)) != null) {
                return MatchErrorNumberComparationArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorNumberComparationArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly three arguments are required; any other length fails before anything is
            // bound.
            bool check = !(exp.Length() == 3);
            if (!check) {
                // Unlike the other forms, the first two arguments are bound rather than
                // type-checked: the first under NotEqualSymbol and the second under
                // ErrNumberSymbol, each cast to Flowable. For arguments (x y z), the frame
                // returned on success carries both x and y.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NotEqualSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ErrNumberSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                // Only the third argument is tested, by equalp against RuleStrings.ZeroInteger. If
                // it differs, the empty stream is returned and the frame with the two new bindings
                // is not.
                check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.ZeroInteger);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreater(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same head test as MatchParen, here for GreaterSymbol.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.GreaterSymbol)) != null) {
                return MatchGreaterArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGreaterArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Takes exactly two arguments. The first must have the ErrNumberRuleSymbol type, which
            // CountRule and SplitRule both register under, and the second must equalp
            // RuleStrings.ZeroInteger. On success the frame comes back unchanged.
            bool check = !(exp.Length() == 2);
            if (!check) {
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.ErrNumberRuleSymbol, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.ZeroInteger);
                    if (!check) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        return cframe;
                    }
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tried first by MatchAny, directly rather than through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqual(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.NotEqualSymbol)) != null) {
                return MatchNotEqualArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same length, type and value tests as MatchGreaterArguments; the two forms differ only in
        /// the head symbol checked before reaching here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotEqualArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !(exp.Length() == 2);
            if (!check) {
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.ErrNumberRuleSymbol, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    check = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.ZeroInteger);
                    if (!check) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    } else {
                        exp = exp.cdr;
                        return cframe;
                    }
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes the deferred alternatives. Label 2 runs Greater and defers label 1; label 1 runs
        /// ErrorNumberComparation and defers label 0; label 0 runs Paren and queues nothing, which
        /// ends the chain.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            object[] nextState;
            switch (label) {
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable greaterStream = MatchGreaterAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                ApplyRule greaterOwner = this;
                int greaterLabel = 1;
                // A fresh four-slot array copies the same expression, frame, environment and
                // globals, so the next alternative starts from the same inputs as this one.
                nextState = new object[4];
                nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                result = greaterStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)greaterOwner, greaterLabel, nextState));
                break;
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable comparationStream = MatchComparationAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                ApplyRule comparationOwner = this;
                int comparationLabel = 0;
                nextState = new object[4];
                nextState[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
                nextState[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
                nextState[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
                nextState[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
                result = comparationStream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)comparationOwner, comparationLabel, nextState));
                break;
            case 0:
                // The last alternative returns its stream directly, without interleave, because no
                // alternative remains.
                result = MatchParenAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// The fields are set through the TypeConstructor cast, and env must be assigned before
        /// defineVariable reads it. The instance is then registered under ErrNonZeroRuleSymbol, the
        /// symbol it also takes as its type.
        /// </summary>
        public ApplyRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment, Zenletia.Kablok.Runtime.evaluator.Globals globalValues) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = environment;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = globalValues;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.ErrNonZeroRuleSymbol;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable(RuleSymbols.ErrNonZeroRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        /// <summary>
        /// Matching begins from PairFrame.nil. A match therefore yields that empty frame unchanged,
        /// or, for the ErrorNumberComparation form, that frame plus two bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = MatchAny(exp, emptyFrame, env, globals);
            return result;
        }
    }
}
