/*
 * Handles the identifier-reference case: the type of the bound Ref is looked up through the symbol
 * table and passed to the IsAStruct predicate.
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
        public Flowable ApplyQuery(Environment env, Globals globals)
        {
            // Unlike ApplyForced, the type result is neither forced nor stored; it is consed onto
            // nil and passed straight to IsAStruct as its single argument.
            return env.lookupVariable(SymbolAtoms.IsAStruct).apply(MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }
    }
}
