/*
 * Walks the argument list of a type definition: the first element is tested by MatchKeyword, and
 * when that test gives the empty stream the rest of the list is bound by BindSegment.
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
        public Flowable MatchGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // To continue, MatchKeyword must return the empty stream, which it does when the
                // element does not equal EnumKeyword. An element equal to EnumKeyword yields a
                // non-empty result and makes the whole match fail.
                if (ReferenceEquals(MatchKeyword(exp.car, cframe, env, globals), KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                // An empty goal list fails.
                return KStream.theEmptyStream;
            }

            return BindSegment(exp, exp, cframe, env, globals);
        }
    }
}
