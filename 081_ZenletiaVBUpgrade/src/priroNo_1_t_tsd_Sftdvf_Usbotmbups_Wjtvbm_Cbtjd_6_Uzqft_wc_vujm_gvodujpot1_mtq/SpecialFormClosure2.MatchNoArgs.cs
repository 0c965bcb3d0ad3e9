/*
 * Matcher for closure id 3: it accepts an argument list of exactly one element of any kind and
 * yields an empty frame, so ReturnFalse runs.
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
    [Serializable]
    public partial class SpecialFormClosure2 : ClosureAtom
    {
        public Flowable MatchNoArgs(Compound exp, Environment env, Globals globals)
        {
            Frame ef = PairFrame.nil;
            // A nil list fails, and so does any list whose cdr is not nil, so two or more
            // arguments also fail.
            if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return ef;
        }
    }
}
