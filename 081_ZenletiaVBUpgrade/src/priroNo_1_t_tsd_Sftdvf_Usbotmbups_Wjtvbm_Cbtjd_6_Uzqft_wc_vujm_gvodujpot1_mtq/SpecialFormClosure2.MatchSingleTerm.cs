/*
 * Matcher for closure id 0: one argument that is a VbCallExpression is accepted and bound as Call,
 * which ApplyForced reads.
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
        public Flowable MatchSingleTerm(Compound exp, Environment env, Globals globals)
        {
            Frame ef = PairFrame.nil;

            // Same shape check as the other matchers: no arguments, or more than one, fails.
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }

            // The type test goes through AMHelper.isType with the current environment. A failing
            // test returns the empty stream instead of throwing.
            if (!(AMHelper.isType(SymbolAtoms.VbCallExpression, exp.car, env, globals))) return KStream.theEmptyStream;

            ef = ef.addBinding(new Binding(SymbolAtoms.Call, exp.car));

            return ef;
        }
    }
}
