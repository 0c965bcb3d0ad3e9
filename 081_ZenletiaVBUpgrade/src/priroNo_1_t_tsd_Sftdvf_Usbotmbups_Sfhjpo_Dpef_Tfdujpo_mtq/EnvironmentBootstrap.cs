/*
 * Fills a Kablok evaluator environment with the upgrade's named bindings. A caller passes the
 * environment and shared globals to initialize, which first calls RunStartupExpression: that
 * method binds the indentation and depth-first symbols, then applies whatever env already binds to
 * SegmentSymbol, and initialize forces the Flowable it gets back. initialize then binds a long run
 * of upgrade symbols, each to a closure object built from a small integer plus the same env and
 * globals, and forces every define result in source order. The two methods share no state of their
 * own, only the env and globals they receive.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
    /// <summary>
    /// Marked serializable and derived from FileBase, but it declares no fields, so everything it
    /// changes lives in the env and globals arguments.
    /// </summary>
    [Serializable()]
    public class EnvironmentBootstrap : FileBase
    {
        /// <summary>
        /// Binds each upgrade symbol by calling env.defineVariable with a newly built closure,
        /// casting the result to Sexp and forcing it before the next define starts, so bindings
        /// happen in the listed order. Each closure gets a bare integer plus the same env and
        /// globals. The integers follow fixed patterns: 0, 2 and 4 for RuleClosure, QueryClosure,
        /// QueryFormClosure, SpecialFormClosure and ConstantListFlowable, and 0, 1 and 5 for
        /// StreamClosure. Copy them exactly when adding or moving a binding.
        /// </summary>
        public int initialize( Environment env,Globals globals)
        {
            // Runs the startup step first and forces its Flowable, so the startup bindings exist
            // and the SegmentSymbol result is consumed before any define below. Order also matters
            // among those defines. Four symbols are each defined twice in a row with consecutive
            // integers; for example, SegmentRemovePortionSymbol gets GoalClosure 2 and then 3.
            // defineVariable decides which closure the name resolves to afterwards.
            RunStartupExpression(env,globals).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)env.defineVariable(
                UpgradeSymbols.PostColonUpgradeSymbol,
                new SolutionClosure(3,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.FormatAndReorderMembersPostColonUpgradeSymbol,
                new SpecialFormClosure2(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.FormatAndReorderMembersPostColonUpgradeSymbol,
                new SpecialFormClosure2(1,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.PerformAnalysisOnTheseObjectsSymbol,
                new SpecialFormClosure2(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CreateRegionForCodeIfRequiredSymbol,
                new SpecialFormClosure2(3,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForEventsDelegatesMembersSymbol,
                new RuleClosure(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPrivateFieldsPropertiesSymbol,
                new RuleClosure(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPrivateStaticFieldsPropertiesSymbol,
                new RuleClosure(4,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPublicStaticFieldsPropertiesSymbol,
                new QueryClosure(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPublicInstanceFieldsPropertiesSymbol,
                new QueryClosure(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForConstructorsDestructorsSymbol,
                new QueryClosure(4,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPublicInstanceMethodsSymbol,
                new QueryFormClosure(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPrivateMethodsSymbol,
                new QueryFormClosure(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPrivateStaticMethodsSymbol,
                new QueryFormClosure(4,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPublicStaticMethodsSymbol,
                new SpecialFormClosure(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForInterfaceMembersSymbol,
                new SpecialFormClosure(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPrivateTypesEnumSymbol,
                new SpecialFormClosure(4,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForPublicTypesEnumSymbol,
                new ConstantListFlowable(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CollectInformationForConstantsSymbol,
                new ConstantListFlowable(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.GetBlankAndCommentLinesIfRequiredSymbol,
                new ConstantListFlowable(4,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol,
                new GoalClosure(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.PerformCodeAnalysisForClassElementsSymbol,
                new GoalClosure(1,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.SegmentRemovePortionSymbol,
                new GoalClosure(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.SegmentRemovePortionSymbol,
                new GoalClosure(3,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.CreateNewResultStructureSymbol,
                new StreamClosure(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.PerformFieldsAndPropertiesReorganizationSymbol,
                new StreamClosure(1,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.AdditionalStreamSymbol,
                new StreamClosure(5,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.AddGeneralReferencesToProjectFileSymbol,
                new QueryClosure2(0,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.AddGeneralImportsToClassFilesSymbol,
                new QueryClosure2(2,env,globals)))
            .forceAllSolutions();         
            ((Sexp)env.defineVariable(
                UpgradeSymbols.AddGeneralImportsToClassFilesSymbol,
                new QueryClosure2(3,env,globals)))
            .forceAllSolutions();     
            ((Sexp)env.defineVariable(
                UpgradeSymbols.PerformMethodsEventsReorganizationSymbol,
                new QueryClosure3(0,env,globals)))
            .forceAllSolutions(); 
            
            // The result is the constant 1 and says nothing about the bindings made above.
            return 1;
        }
        /// <summary>
        /// Makes the startup bindings and then runs the SegmentSymbol call. The long runs of nil
        /// forcings pass no symbol or environment, so only the three define calls here receive env.
        /// DeffIdentationSymbol is bound to the shared WellKnownAtoms.EmptyAtom instance.
        /// EvalDepthFirstSymbol is defined twice in a row, with SolutionClosure 0 and then 1, so
        /// defineVariable decides which one the symbol ends up resolving to, and the order must be
        /// kept. initialize later gives SolutionClosure 3 to PostColonUpgradeSymbol.
        /// </summary>
        public Flowable RunStartupExpression(Environment env,Globals globals)
        {
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            (
                (Sexp)env.defineVariable(
                    UpgradeSymbols.DeffIdentationSymbol,
                    WellKnownAtoms.EmptyAtom))
            .forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            (
                (Sexp)env.defineVariable(
                    UpgradeSymbols.EvalDepthFirstSymbol,
                    new SolutionClosure(0,env,globals)))
            .forceAllSolutions();         
            (
                (Sexp)env.defineVariable(
                    UpgradeSymbols.EvalDepthFirstSymbol,
                    new SolutionClosure(1,env,globals)))
            .forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            ((Sexp)Compound.nil).forceAllSolutions();
            // env must already bind SegmentSymbol, because neither method here defines it. The
            // lookup result is applied to the nil compound as its argument list, a null second
            // argument and globals. The Flowable is returned without being forced; initialize
            // forces it.
            return env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null ,globals);
        }

        /// <summary>
        /// Takes no arguments and sets nothing, since the class keeps no state of its own.
        /// </summary>
        public EnvironmentBootstrap() {}
    }
}
