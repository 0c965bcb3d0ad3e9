/*
 * Tests a single expression against the EnumKeyword atom, returning the current frame on a match
 * and the empty stream otherwise.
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
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    public partial class SpecialFormClosure2 : ClosureAtom
    {
        public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The comparison uses equalp rather than the reference identity used by the other
            // checks in this class.
            if (!exp.equalp(KnownNameAtoms.EnumKeyword))
            {
                return KStream.theEmptyStream;
            }
            // The frame is returned unchanged; no binding is added.
            return cframe;
        }
    }
}
