/*
 * Fills an evaluator environment with the definitions used for VB user-object injections.
 * initialize first runs DefineCoreBindings, which binds an indentation value and two depth-first
 * evaluation closures and then applies the function bound to SymbolSegment. It then creates a
 * table through the SymbolMakeHash function and binds a series of symbols to numbered ListClosure,
 * SpecialFormClosure, RuleClosure and QueryClosure instances, all capturing the same env. Every
 * defineVariable result is forced with forceAllSolutions before the next call starts, so the calls
 * reach env strictly in source order.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wc_vtfs_pckfdu_jokfdujpo_mtq {
    [Serializable]
    public class EnvironmentBootstrap:FileBase {
        /// <summary>
        /// Returns 1 whenever it completes; the value does not depend on what the definitions
        /// produced.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            // Forcing here drives the SymbolSegment application returned by DefineCoreBindings to
            // completion before any injection symbol is defined.
            DefineCoreBindings(env, globals).forceAllSolutions();
            // The table is the value of SymbolMakeHash applied to an empty argument list, so
            // SymbolMakeHash must already be bound in env when this line runs.
            env.defineVariable(SymbolTableAtoms.SymbolVbUserObjectInjectionsTable, env.lookupVariable(SymbolTableAtoms.SymbolMakeHash).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolGetVbUserObjectInjections, new ListClosure( 3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolPutVbUserObjectInjections, new SpecialFormClosure( 0, env, globals)).forceAllSolutions();
            // The same symbol is passed to defineVariable twice, with closure ids 1 and 2.
            // Reordering these lines changes which closure is defined last.
            env.defineVariable(SymbolTableAtoms.SymbolLoadVbUserObjectInjectionsStr, new SpecialFormClosure( 1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolLoadVbUserObjectInjectionsStr, new SpecialFormClosure( 2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolLoadVbUserObjectInjections, new SpecialFormClosure( 3, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolGetComponentCompleteName, new RuleClosure( 0, env, globals)).forceAllSolutions();
            // Two definitions of SymbolFilterUserObjectElementP follow, with RuleClosure ids 1 and
            // 2, in that order.
            env.defineVariable(SymbolTableAtoms.SymbolFilterUserObjectElementP, new RuleClosure( 1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolFilterUserObjectElementP, new RuleClosure( 2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolMergeVbObjects, new RuleClosure( 3, env, globals)).forceAllSolutions();
            // SymbolCompareVbObjectInjection receives three QueryClosure definitions, ids 0, 1 and
            // 2, made one after another.
            env.defineVariable(SymbolTableAtoms.SymbolCompareVbObjectInjection, new QueryClosure( 0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolCompareVbObjectInjection, new QueryClosure( 1, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolCompareVbObjectInjection, new QueryClosure( 2, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolFindVbUserObjectInjections, new QueryClosure( 3, env, globals)).forceAllSolutions();
            // SymbolSkeleton is bound to itself, so looking it up yields the symbol atom.
            env.defineVariable(SymbolTableAtoms.SymbolSkeleton, SymbolTableAtoms.SymbolSkeleton).forceAllSolutions();
            return 1;
        }
        /// <summary>
        /// Binds SymbolDefIndentation and SymbolEvalDepthFirst, then returns the result of applying
        /// SymbolSegment to no arguments without forcing it; initialize forces that result.
        /// </summary>
        public Flowable DefineCoreBindings(Environment env, Globals globals) {
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolDefIndentation, LiteralAtoms.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // SymbolEvalDepthFirst receives two definitions, ListClosure ids 0 and 1, in that
            // order, and both capture this env.
            env.defineVariable(SymbolTableAtoms.SymbolEvalDepthFirst, new ListClosure( 0, env, globals)).forceAllSolutions();
            env.defineVariable(SymbolTableAtoms.SymbolEvalDepthFirst, new ListClosure( 1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // SymbolSegment must be bound in env by this point. Its result is handed back so
            // initialize can force all of its solutions.
            return env.lookupVariable(SymbolTableAtoms.SymbolSegment).apply(Compound.nil, null, globals);
        }
    }
}
