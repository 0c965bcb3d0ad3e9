/*
 * Decides whether the bound Type has a definition of the expected shape. The definition is fetched
 * through the symbol table and matched by MatchBody, and any non-empty match gives TRUE.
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
        public Flowable CheckSatisfiable(Environment env, Globals globals)
        {
            // getHead takes only the first solution of the type lookup; any further solutions are
            // ignored.
            Sexp x = MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Type).crossCons(Compound.nil), null, globals).getHead();
            Flowable wh = null;
            // Matching starts from an empty frame, so no earlier bindings carry over into it.
            Frame ef = PairFrame.nil;

            // Only the empty-stream instance counts as failure; the frame kept in wh is not used
            // afterwards.
            if (!ReferenceEquals(wh = MatchBody(x, ef, env, globals), KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
    }
}
