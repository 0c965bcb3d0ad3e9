/*
 * Checks that an expression is headed by the type-definition arrow functor and, if so, hands its
 * argument list to MatchGoals.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    public partial class SpecialFormClosure2 : ClosureAtom
    {
        public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper's result replaces exp. A null result means the functor check failed, and
            // a non-null result is cast to Compound before its cdr is taken.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionArrow)) != null)
            {
                return MatchGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
