/*
 * Recognises the same nested shape as CountRule, except that the outermost form must be headed by
 * CallSymbol instead of FunCallSymbol. That form holds a single argument, a DotOperatorSymbol form
 * whose two arguments are a value of ErrRefRuleSymbol type and an IdSymbol form holding only
 * RuleStrings.NumberString. smatch feeds the expression in with the empty frame, and each Match
 * method checks one nesting level and hands its inner expression to the next. The frame is
 * returned unchanged on success, or the empty stream on any mismatch; no binding is made anywhere
 * in the chain.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq {
    [System.Serializable]
    public class SplitRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression means the head is CallSymbol, and
            // its cdr is the argument list.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.CallSymbol)) != null) {
                return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // True only for a one-element argument list, since an empty list or a list with a cdr
            // both fail. The single element is matched as a dot-operator form.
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
            // An empty argument list fails immediately, before any type test.
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check) {
                // The first argument must satisfy the ErrRefRuleSymbol type; only then is it
                // consumed.
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.ErrRefRuleSymbol, exp.car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one argument must remain after the first. For example, (r i) hands i to
            // MatchId, while (r) or (r i j) fail here.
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
            // Succeeds only for a single argument equal to RuleStrings.NumberString under equalp.
            // The frame returned is the one passed down from smatch, still empty.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleStrings.NumberString))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Registers under the same error-number symbol as CountRule. An error-number type lookup
        /// then tries both, the rule constructed last first.
        /// </summary>
        public SplitRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment environment, Zenletia.Kablok.Runtime.evaluator.Globals globalValues) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env = environment;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).globals = globalValues;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).type = RuleSymbols.ErrNumberRuleSymbol;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor)this).env.defineVariable(RuleSymbols.ErrNumberRuleSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
        /// <summary>
        /// Matching begins at the CallSymbol level with PairFrame.nil, so a successful match always
        /// yields that empty frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = MatchCall(exp, emptyFrame, env, globals);
            return result;
        }
    }
}
