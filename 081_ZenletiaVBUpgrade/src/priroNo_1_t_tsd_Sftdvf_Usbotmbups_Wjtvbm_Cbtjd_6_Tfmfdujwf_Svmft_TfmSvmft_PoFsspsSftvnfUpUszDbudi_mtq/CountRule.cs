/*
 * Recognises one nested expression shape as a typed pattern: a FunCallSymbol form with a single
 * argument. That argument is a DotOperatorSymbol form with exactly two arguments, the first of
 * ErrRefRuleSymbol type and the second an IdSymbol form whose only argument equals
 * RuleStrings.NumberString. smatch starts from the empty frame, and each Match method checks one
 * nesting level and passes the inner expression down. Any failed check returns the empty stream;
 * success returns the frame untouched, with no bindings. The constructor registers the instance
 * under ErrNumberRuleSymbol, the type that ApplyRule's Greater and NotEqual forms require of their
 * first argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq {
    [System.Serializable]
    public class CountRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression means the head is FunCallSymbol,
            // and its cdr is the argument list.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.FunCallSymbol)) != null) {
                return MatchFunCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The negated condition is true only for a one-element list, since an empty list or a
            // list with a cdr both fail. That single element is expected to be the dot-operator
            // form.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchDotOperator(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same head test, for DotOperatorSymbol.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DotOperatorSymbol)) != null) {
                return MatchDotOperatorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list fails at once. Otherwise the first argument must satisfy the
            // ErrRefRuleSymbol type before it is consumed.
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check) {
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.ErrRefRuleSymbol, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument is consumed, exactly one must remain, so the dot-operator
            // form takes two arguments in all. For example, (r i) passes i on, while (r) and (r i
            // j) fail.
            check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!check) {
                return MatchId(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same head test, for IdSymbol.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.IdSymbol)) != null) {
                return MatchIdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Passes only when the sole argument equals RuleStrings.NumberString under equalp; a
            // second argument or a different value fails. Success returns cframe, which when
            // reached from smatch is still the empty frame.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.NumberString))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// env is set before defineVariable reads it. The instance is registered under
        /// ErrNumberRuleSymbol, the same symbol SplitRule uses.
        /// </summary>
        public CountRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment, Zenletia.Kablok.Runtime.evaluator.Globals globalValues) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = environment;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = globalValues;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.ErrNumberRuleSymbol;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable(RuleSymbols.ErrNumberRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        /// <summary>
        /// Matching begins at the FunCallSymbol level with PairFrame.nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = MatchFunCall(exp, emptyFrame, env, globals);
            return result;
        }
    }
}
