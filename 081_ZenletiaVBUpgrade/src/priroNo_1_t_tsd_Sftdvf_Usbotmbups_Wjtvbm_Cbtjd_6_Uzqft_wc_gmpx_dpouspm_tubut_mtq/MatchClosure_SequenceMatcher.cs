/*
 * Matches a pattern (ValInArrayOperator (IdOperator n) 0), where n must be equalp to the ChName
 * bound in the frame and the only other argument must be equalp to
 * VisualBasicTokens.ZeroIntegerAtom. It adds no bindings: a success returns the incoming frame
 * unchanged, and a failure returns the empty stream. The IdOperator check runs first, and each
 * frame it yields passes through call label 0 to check the remaining argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    public partial class MatchClosure
    {
        [Serializable]
        public class SequenceMatcher : SchMatcherFunc
        {
            private Environment env = null;
            public SequenceMatcher(Environment e)
            {
                env = e;
            }
            public Flowable MatchSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                // A pattern whose functor is not ValInArrayOperator gives the empty stream at
                // once.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ValInArrayOperator)) != null) return MatchSequenceTail(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // exp.cdr, env and globals are stored as state, so MatchSingleLiteral can check
                // what follows the IdOperator form for each frame.
                if (exp != Compound.nil) return MatchSequenceHead(exp.car, cframe, env, globals)
                            .flatmap(
                                 (InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0,
                            exp.cdr,
                            env,
                            globals
                            )
                        );
                else return KStream.theEmptyStream;
            }
            public Flowable MatchSingleLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // Example: remaining arguments (0) pass, while (1), () or (0 0) fail.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!(exp.car.equalp(VisualBasicTokens.ZeroIntegerAtom)))) return KStream.theEmptyStream;
                else return cframe;
            }
            public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IdOperator)) != null) return MatchBoundValue(((Compound)exp).cdr, cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            public Flowable MatchBoundValue(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                // Reads ChName as bound by MatchHeadPattern; the IdOperator form needs exactly one
                // argument equalp to it.
                if ((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!(
                    cframe.getBinding(VbSymbolAtoms.ChName).firstValue().equalp(
                exp.car))))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    return cframe;
                }
            }
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 0:
                        // Label 0 is the only continuation; arg is the frame from the IdOperator
                        // check.
                        result = MatchSingleLiteral((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
                        break;
                }
                return result;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSequenceExpression(exp, cframe, env, globals);
            }
        }
    }
}
