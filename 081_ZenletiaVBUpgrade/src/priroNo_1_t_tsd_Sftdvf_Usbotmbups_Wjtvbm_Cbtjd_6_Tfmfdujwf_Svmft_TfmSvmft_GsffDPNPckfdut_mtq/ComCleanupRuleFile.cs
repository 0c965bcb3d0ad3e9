/*
 * Prepares an environment for the cleanup rules by binding rule symbols to closure objects and
 * forcing each binding at once. initialize first forces BuildRootFlowable, which binds the
 * indentation and EvalDepthFirst symbols and then applies Segment. After that it binds the
 * remaining symbols in a fixed order, often passing one symbol several times in a row.
 * RegisterSelectiveRule is a separate path that hands a named rule to the selective rules manager
 * stored in the environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq {
    /// <summary>
    /// Holds no instance fields: env and globals come in as arguments on each call instead of being
    /// kept on the object.
    /// </summary>
    [System.Serializable()]
    public class ComCleanupRuleFile : FileBase {
        /// <summary>
        /// Each defineVariable result is cast to Sexp and forced right away, so one binding is
        /// evaluated before the next starts. Every closure gets an index from 0 to 3 plus the same
        /// env and globals. For example, GenerateFreeComObjLocalVar gets six bindings in a row:
        /// MatcherClosure2 with 1, 2 and 3, then PatternMatchClosure with 0, 1 and 2.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            // The root flowable is forced before any rule symbol below is bound, so Segment's
            // application and the bindings made inside BuildRootFlowable finish first.
            BuildRootFlowable(env, globals).forceAllSolutions();

            ((Sexp)env.defineVariable(RuleSymbols.AddFreeComObjectsCall, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.AddFreeComObjectsCall, new LogicRelationClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.ActivateFreeComObjRules, new LogicRelationClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.RemoveComNullAssignAtEnd, new LogicRelationClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.RemoveComNullAssignAtEnd, new LogicRelationClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.RemoveComNullAssignAtEnd, new MatcherClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar, new MatcherClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar, new MatcherClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar, new MatcherClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar, new PatternMatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar, new PatternMatchClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar, new PatternMatchClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar2, new PatternMatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjLocalVar2, new PatternRuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.InitializedWithNew, new PatternRuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.InitializedWithNew, new PatternRuleClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.InitializedWithNew, new PatternRuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.StoredElsewhere, new MatchFormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.StoredElsewhere, new MatchFormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.StoredElsewhere, new MatchFormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.HasNullAssignment, new MatchFormClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.HasNullAssignment, new MatchFormClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateReleaseForLocalVar, new MatchFormClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateReleaseForLocalVar2, new MatchFormClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjClassVar, new MatchFormClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjClassVar, new MatcherClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.GenerateFreeComObjClassVar, new MatcherClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.AddClassDestructor, new MatcherClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.AddClassDestructor, new MatcherClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.AddClassDestructor, new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.SimplifyFreeComObjVarAssignments, new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.SimplifyFreeComObjVarAssignments, new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.SimplifyFreeComObjVarAssignments, new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.IsLotalteFenssigned, new FinalFlowable(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.IsLotalteFenssigned, new FinalFlowable(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.IsLotalteFenssigned, new FinalFlowable(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.IsLotalteFenssigned, new FinalFlowable(3, env, globals))).forceAllSolutions();

            // The constant return carries no status, and nothing here catches an exception thrown
            // by a forced call, so it reaches the caller.
            return 1;
        }

        /// <summary>
        /// Static and instance-free, this registers rule under ruleName with the manager bound to
        /// SelectiveRulesManager in env and forces the call before returning.
        /// </summary>
        private static void RegisterSelectiveRule(Environment env, Globals globals, Sexp ruleName, Sexp rule) {
            // crossCons builds the two-element list (ruleName rule) ending in Compound.nil, and
            // apply gets that list with a null second argument.
            MUtils.the_sexecuting(RuleSymbols.RegisterRule, env.lookupVariable(RuleSymbols.SelectiveRulesManager))
                .apply(ruleName.crossCons(rule.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
                .forceAllSolutions();
        }

        /// <summary>
        /// Segment is only looked up here, never defined, so it must already be bound in env.
        /// DeffIndentation gets the shared CleanupAtoms.EmptyAtom, and EvalDepthFirst is defined
        /// twice, with RuleClosure indices 0 and 1.
        /// </summary>
        public Flowable BuildRootFlowable(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.DeffIndentation, (Flowable)CleanupAtoms.EmptyAtom)).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.EvalDepthFirst, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.EvalDepthFirst, new RuleClosure(1, env, globals))).forceAllSolutions();
            // Segment is applied to an empty argument list with a null second argument, and the
            // result comes back unforced; initialize forces it.
            return env.lookupVariable(RuleSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
        }
    }
}
