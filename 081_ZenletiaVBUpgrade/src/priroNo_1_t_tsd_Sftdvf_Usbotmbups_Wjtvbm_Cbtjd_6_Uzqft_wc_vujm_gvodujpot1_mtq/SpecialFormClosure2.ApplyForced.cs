/*
 * Handles the call-expression case of the closure: it resolves the type of the bound call through
 * the symbol table, stores it in the environment, and asks whether that type is a struct.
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
        public Flowable ApplyForced(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolAtoms.CallType, MUtils.the_sexecuting(SymbolAtoms.GetType, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.Call).crossCons(Compound.nil), null, globals))).forceAllSolutions();

            // Reads back the CallType defined on the line above, so that definition must come
            // first; the predicate's result is returned as is.
            return env.lookupVariable(SymbolAtoms.IsAStruct).apply(env.lookupVariable(SymbolAtoms.CallType).crossCons(Compound.nil), null, globals);
        }
    }
}
