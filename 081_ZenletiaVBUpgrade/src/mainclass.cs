using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade
{
    /// <summary>
    /// Marked serializable so an instance can be serialized with the runtime's other objects. The
    /// instance fields it carries are the inherited globals and env.
    /// </summary>
    [Serializable]
    public class mainclass : MainBase
    {
        /// <summary>
        /// Builds the whole migration environment in three stages. First the shared interpreter
        /// state, then every rule and mapping module, then the top-level procedures the migration
        /// runs. The result of the last definition is returned.
        /// </summary>
        public override Flowable mainmethod(SegmentAtom arguments)
        {
            // Globals and the environment are built only when both are still null. If either is
            // already set, nothing here rebuilds it, and the command-line arguments are not bound
            // again. They are bound only on this first build.
            if (globals == null && env == null)
            {
                globals = new Globals();
                globals.reinitializeKablok();
                env = globals.THE_USER_ENVIRONMENT;
                env.addBinding(new Binding(KnownSymbols.CommandLineArguments, arguments));
            }
            // Every module below writes its bindings into the same env and globals, in the order
            // listed. Moving a line changes what is already bound when each later module's
            // initialize runs.
            new GlobalVars2.Module().initialize(env, globals);
            new GlobalVars.DataFile().initialize(env, globals);
            new TyperApi.EnvironmentBootstrap().initialize(env, globals);
            new Macros.EnvironmentBootstrap().initialize(env, globals);
            new DependencyGraph.DependencyGraphModule().initialize(env, globals);
            new Closures2.Module().initialize(env, globals);
            new SegmentBootstrap.SegmentModule().initialize(env, globals);
            new Closures6.FileModule().initialize(env, globals);
            new Interpreter.Segments.Module().initialize(env, globals);
            new Evaluation.Module().initialize(env, globals);
            new Closures5.FileRecord().initialize(env, globals);
            new Vb7KernelDeclarations.Module().initialize(env, globals);
            new Vb7KernelExpressions.Module().initialize(env, globals);
            new Vb7KernelExpressions1.Module().initialize(env, globals);
            new Vb7KernelExpressions2.PrimitiveBindings().initialize(env, globals);
            new Vb7KernelForms.Module().initialize(env, globals);
            new Vb7KernelStatements.Module().initialize(env, globals);
            new Vb7KernelStatements1.SchemeBootstrapFile().initialize(env, globals);
            new Vb7KernelStatements4.DateTimeRuntimeModule().initialize(env, globals);
            new Vb7KernelTypes.Module().initialize(env, globals);
            new Vb7KernelUnits.SegmentLoader().initialize(env, globals);
            new Vb7KernelUtilFunctions.InterpreterBootstrap().initialize(env, globals);
            new Vb7KernelFormFunctions.Module().initialize(env, globals);
            new Vb7KernelVbfunFile.Module().initialize(env, globals);
            new Vb7KernelVbfunGeneral.ExtensionLoader().initialize(env, globals);
            new Vb7KernelVbfunString.Module().initialize(env, globals);
            new Vb7KernelVbid.Module().initialize(env, globals);
            new Vb7KernelVbwebClasses.Module().initialize(env, globals);
            new Vb7ObjectDeclarations.Module().initialize(env, globals);
            new Vb7RulesTransformations0.Module().initialize(env, globals);
            new Vb7GeneratorVb6General.Module().initialize(env, globals);
            new PatternMatching.SelectiveRulesInitializer().initialize(env, globals);
            new Vb7GeneratorVb6Statement.BootstrapFile().initialize(env, globals);
            new KernelDeclarations.Module().initialize(env, globals);
            new KernelExpressions.PreludeLoader().initialize(env, globals);
            new KernelExpressions1.PreludeLoader().initialize(env, globals);
            new KernelExpressions2.Module().initialize(env, globals);
            new KernelStatements.Module().initialize(env, globals);
            new KernelStatements1.EnvironmentInitializer().initialize(env, globals);
            new KernelStatements2.Module().initialize(env, globals);
            new KernelStatements3.Module().initialize(env, globals);
            new KernelStatements4.RescueDateTimeModule().initialize(env, globals);
            new KernelForms.Module().initialize(env, globals);
            new KernelForms1.ScriptLoader().initialize(env, globals);
            new KernelTransformations.Module().initialize(env, globals);
            new ObjectDeclarations1.EnvironmentBootstrap().initialize(env, globals);
            new Vb6Form.Bootstrapper().initialize(env, globals);
            new Vb6Declarations1.Module().initialize(env, globals);
            new Interpreter.Module().initialize(env, globals);
            new Vb6ExpRules.EnvironmentInitializer().initialize(env, globals);
            new Interpreter2.Module().initialize(env, globals);
            new Closures.FileLibrary().initialize(env, globals);
            new Bootstrap.Bootstrapper().initialize(env, globals);
            new Vb6FunString.Module().initialize(env, globals);
            new Vb6Statement1.KeywordRegistrar().initialize(env, globals);
            new Vb6WebClasses.Module().initialize(env, globals);
            new TypesVbUtilFunctions.BuiltinLoader().initialize(env, globals);
            new TypesVbUtilFunctions1.Module().initialize(env, globals);
            new TypesVbUtilFunctions2.Module().initialize(env, globals);
            new TypesVbUtilFunctions3.Module().initialize(env, globals);
            new TypesVbUtilFunctions4.Module().initialize(env, globals);
            new TypesVbUtilFunctions5.Module().initialize(env, globals);
            new TypesVbMiscFunctions.Module().initialize(env, globals);
            new TypesVbMiscFunctions1.PreludeFile().initialize(env, globals);
            new TypesVbMiscFunctions2.Module().initialize(env, globals);
            new TypesUtilClasses.Module().initialize(env, globals);
            new MergeHash.MergeHashModule().initialize(env, globals);
            new TypesVbConstants.Module().initialize(env, globals);
            new AmbEvaluation.ProjectBootstrap().initialize(env, globals);
            new Closures21.ScriptLoader().initialize(env, globals);
            new Rules.Module().initialize(env, globals);
            new Closures22.Module().initialize(env, globals);
            new Evaluation3.Module().initialize(env, globals);
            new Closures23.Module().initialize(env, globals);
            new TypesVbClass.ClassModuleFile().initialize(env, globals);
            new TypesVbStatements.Module().initialize(env, globals);
            new TypesVbDeclarations.Module().initialize(env, globals);
            new TypesVbDeclarations2.SchemeLoader().initialize(env, globals);
            new TypesVbDeclarations3.ModuleLoader().initialize(env, globals);
            new TypesVbDeclarations4.Bootstrapper().initialize(env, globals);
            new TypesVbPredStats.EnvironmentBootstrap().initialize(env, globals);
            new TypesVbPredStats2.Module().initialize(env, globals);
            new TypesVbFlowControlStats.Module().initialize(env, globals);
            new TypesVbOnErrorGoto.Module().initialize(env, globals);
            new TypesVbTypes.Module().initialize(env, globals);
            new TypesVbDatabase.Module().initialize(env, globals);
            new TypesVbFunctions.VbRuntimeInitializer().initialize(env, globals);
            new TypesSkeletonsProcessing.Module().initialize(env, globals);
            new TypesSkeletonsProcessing2.Module().initialize(env, globals);
            new TypesSkeletonsProcessing3.Module().initialize(env, globals);
            new Evaluation2.RuntimeInitializer().initialize(env, globals);
            new Closures20.Module().initialize(env, globals);
            new Scripting.Module().initialize(env, globals);
            new Closures18.Module().initialize(env, globals);
            new TypesMapSet.Module().initialize(env, globals);
            new Closures19.Module().initialize(env, globals);
            new Closures26.Module().initialize(env, globals);
            new Evaluation4.DataBindingLoader().initialize(env, globals);
            new ClosureAtoms2.RuntimeBootstrap().initialize(env, globals);
            new TypesVbRubyEvents.Module().initialize(env, globals);
            new TypesVbRubyEvents1.Module().initialize(env, globals);
            new PatternMatching3.LibraryLoader().initialize(env, globals);
            new Closures27.FormLayoutFile().initialize(env, globals);
            new Evaluation5.StandardLibrary().initialize(env, globals);
            new PatternMatching4.Module().initialize(env, globals);
            new TypesVbWebClasses1.WebClassInitializer().initialize(env, globals);
            new TypesVbWebClassesEvents.Module().initialize(env, globals);
            new TypesVbEventMigrationFuns1.InterpreterPrelude().initialize(env, globals);
            new TypesVbEventMigrationFuns2.EnvironmentInitializer().initialize(env, globals);
            new TypesVbEventMigrationFuns3.Module().initialize(env, globals);
            new TypesVbEventMigrationFuns4.Module().initialize(env, globals);
            new Closures25.RuntimeBootstrap().initialize(env, globals);
            new Closures24.InterpreterBootstrap().initialize(env, globals);
            new TypesErrManagement.Module().initialize(env, globals);
            new TypesVbRules.Module().initialize(env, globals);
            new TypesVbPatches.Module().initialize(env, globals);
            new TypesDeMiscFunctions.AdoEnumModule().initialize(env, globals);
            new TypesDataEnvironment.Module().initialize(env, globals);
            new TypesVbEventMigrationFunsAxIntrinsic.Module().initialize(env, globals);
            new BasicSkeletonsLoad11.Bootstrap3().initialize(env, globals);
            new Closures3.BuiltinModule().initialize(env, globals);
            new TypesVbNativeMappings.PreludeFile().initialize(env, globals);
            new UserHints.UserHintsLoader().initialize(env, globals);
            new VbeeSpecialRules.EnvironmentInitializer().initialize(env, globals);
            new VbeeSpecialTypes.LibraryLoader().initialize(env, globals);
            new Closures4.CoreLibraryLoader().initialize(env, globals);
            new SelRulesMsxml.RuleLoader().initialize(env, globals);
            new TypesCodeImprovements.ClauseFile().initialize(env, globals);
            new SelRulesAssignNull.CleaningRulesInitializer().initialize(env, globals);
            new SelRulesCreateObject.EnvironmentBootstrap().initialize(env, globals);
            new SelRulesNestedDims.NestedDimRuleLoader().initialize(env, globals);
            new SelRulesRemoveGoto.GotoCleanupRules().initialize(env, globals);
            new SelRulesReturn.EnvironmentLoader().initialize(env, globals);
            new SelRulesNoUsedVariable.SelectiveRulesModule().initialize(env, globals);
            new SelRulesVarInFor.Module().initialize(env, globals);
            new SelRulesAddStatements.SelectiveRuleLoader().initialize(env, globals);
            new SelRulesAddDelegateDecl.SelectiveRuleInstaller().initialize(env, globals);
            new SelRulesAddMissingEvent.Module().initialize(env, globals);
            new SelRulesRecordsetsToDataReaders.Bootstrap3().initialize(env, globals);
            new TypesForceTypeCsharp.Module().initialize(env, globals);
            new TypesCsharpRules.Module().initialize(env, globals);
            new CSharpVb7ToCsharpTransformations.Module().initialize(env, globals);
            new SelRulesOnErrorResumeToTryCatch.ScriptFile().initialize(env, globals);
            new SelRulesOnErrorToTryCatchExtended.Module().initialize(env, globals);
            new SelRulesOnErrorToTryCatchAdvanced.Module().initialize(env, globals);
            new SelRulesOnErrorToTryCatch.RuleLibrary().initialize(env, globals);
            new ReportsCallGraphReport.Module().initialize(env, globals);
            new Closures15.RuntimeBootstrap().initialize(env, globals);
            new Vb7RulesPrecedenceRules.PreludeLoader().initialize(env, globals);
            new SelRulesSimplifyImplementations.SegmentModule().initialize(env, globals);
            new SelRulesStringBuilder.Module().initialize(env, globals);
            new SelRulesApplySpecialMapRules.ListBoxFile().initialize(env, globals);
            new SelRulesCopyArray.Module().initialize(env, globals);
            new Vb7RulesTargetCodeImprovements.Module().initialize(env, globals);
            new LazyHashTablesKoptiHash.Module().initialize(env, globals);
            new LazyHashTablesImpRsObjectsImports.BuiltinsFile().initialize(env, globals);
            new SelRulesAdodb.RecordCountRuleInstaller().initialize(env, globals);
            new SegmentHolder.Module().initialize(env, globals);
            new TypesVbUtilFunctions6.Module().initialize(env, globals);
            new SelRulesForToForEach.RuleLoader().initialize(env, globals);
            new AssessmentTypingAssessment.TypingAssessmentFile().initialize(env, globals);
            new AssessmentCodeStatsWriter.ModuleInitializer().initialize(env, globals);
            new AssessmentCodeStats.EnvironmentInitializer().initialize(env, globals);
            new AmbClosures.Module().initialize(env, globals);
            new PreProcessingInfo.Prelude().initialize(env, globals);
            new VbUserObjectInjection.EnvironmentBootstrap().initialize(env, globals);
            new SwitchableFeatures.Module().initialize(env, globals);
            new SupportClassManager.HelperInitializer().initialize(env, globals);
            new TypesVbRubyUserControlObject1.Module().initialize(env, globals);
            new TypesVbRubyUserControlObject.Module().initialize(env, globals);
            new MsComCtlLibUtils.LogicModule().initialize(env, globals);
            new SelRulesGotoToTryCatch.Module().initialize(env, globals);
            new AdoCommonRules.Module().initialize(env, globals);
            new DeadCode.Module().initialize(env, globals);
            new ResourceTranslationsVisualBasicMappings_WebClassEventMapping.Module().initialize(env, globals);
            new ClosureRules.RuleFile().initialize(env, globals);
            new Closures9.BootstrapLoader().initialize(env, globals);
            new MappingsVb7EventsAxIntrinsic.EventMappingModule().initialize(env, globals);
            new Closures10.PuzzleSolver().initialize(env, globals);
            new SpecialForms.MathRuleFile().initialize(env, globals);
            new Closures12.RuleFileLoader().initialize(env, globals);
            new Closures11.PuzzleProgram().initialize(env, globals);
            new MappingsVb7DotFormTable.SolverFile().initialize(env, globals);
            new Closures14.BootstrapFile().initialize(env, globals);
            new MappingsVb7DeMappings2.Module().initialize(env, globals);
            new MappingsVb7DeMappings.EvaluationProgram().initialize(env, globals);
            new MappingsVb7DotControlTable2.ConstraintProgram().initialize(env, globals);
            new SyntaxRules.Module().initialize(env, globals);
            new MappingsVb7DotControlTable.RuleFile().initialize(env, globals);
            new MappingsVb7DotGeneralTable2.RelationLoader().initialize(env, globals);
            new MappingsVb7DotGeneralTable3.Module().initialize(env, globals);
            new MappingsVb7DotGeneralTable4.Module().initialize(env, globals);
            new MappingsVb7DotGeneralTable5.ScriptLoader().initialize(env, globals);
            new MappingsVb7DotGeneralTable6.LogicFile().initialize(env, globals);
            new MappingsVb7DotGeneralTable7.PuzzleSolver().initialize(env, globals);
            new MappingsVb7DotGeneralTable8.MappingRules().initialize(env, globals);
            new MappingsVb7DotGeneralTable.RuleSuite().initialize(env, globals);
            new MappingsVb7DotMsadodcLib.ScriptFile().initialize(env, globals);
            new Closures8.FactLoader().initialize(env, globals);
            new Closures13.Module().initialize(env, globals);
            new ClosureAtoms.GridPuzzleSolver().initialize(env, globals);
            new ReflectionHelper.ReflectionHelperFile().initialize(env, globals);
            new Preprocess.Module().initialize(env, globals);
            new AspTransformationRules.MatrixExpressionBuilder().initialize(env, globals);
            new Vb7RulesInitializeMethod.EnvironmentBootstrap().initialize(env, globals);
            new CustomMapsFixedCache.FixedCacheLoader().initialize(env, globals);
            new CustomMapsRemoval.Module().initialize(env, globals);
            new CustomMapsMechanism.Module().initialize(env, globals);
            new ComVisible.StartupFile().initialize(env, globals);
            new ExtenderManager.ExtenderInitializer().initialize(env, globals);
            new InterfacesManager.ModuleLoader().initialize(env, globals);
            new CutNamespacesRules.Module().initialize(env, globals);
            new ActivexComponentsManager.Module().initialize(env, globals);
            new SelRulesComponentServerRules.ComponentServerRulesLoader().initialize(env, globals);
            new SelRulesDefaultPropertyRules.ScriptLoader().initialize(env, globals);
            new AdoCommonSelRules.AdodbFieldsFile().initialize(env, globals);
            new SelRulesIsMissing.EnvironmentInitializer().initialize(env, globals);
            new SelRulesNewIndex.NewIndexRuleLoader().initialize(env, globals);
            new LogicRules.LogicProgram().initialize(env, globals);
            new SelRulesFreeComObjects.ComCleanupRuleFile().initialize(env, globals);
            new Bootstrap2.EnvironmentLoader().initialize(env, globals);
            new FileInitialization.ScriptInitializer().initialize(env, globals);
            new KernelLinqExpressions.LinqExpressionFile().initialize(env, globals);
            new Vb7KernelLinqExpressions.DelegateCallsInitializer().initialize(env, globals);
            new SelRulesErrNumberToException.EnvironmentInitializer().initialize(env, globals);
            new SelRulesGraphicsDisposal.Module().initialize(env, globals);
            new ClosureRules2.Module().initialize(env, globals);
            new Closures16.Module().initialize(env, globals);
            new PatternMatching2.ChartMappingFile().initialize(env, globals);
            new Closures17.Module().initialize(env, globals);
            new MappingUtils.BootstrapModule().initialize(env, globals);
            new MsFlexGridCode.FlexGridRules().initialize(env, globals);
            new TrueDbGridCode.BootstrapLoader().initialize(env, globals);
            new AdodbNativeRules.PreludeLoader().initialize(env, globals);
            new SsRibbonRules.RuntimeBootstrap().initialize(env, globals);
            new RegionCodeSection.EnvironmentBootstrap().initialize(env, globals);
            new Closures7.ScriptModule().initialize(env, globals);
            new SharedFilesBridge.RuleLibraryLoader().initialize(env, globals);
            new SharedFilesMerge.Module().initialize(env, globals);
            new Csharp11Features.Module().initialize(env, globals);
            ((Sexp)env.defineVariable(KnownSymbols.CreateMultipleHashtable, new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Reset, new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Typerenv, ExtendWithEmptyFrame(env, globals))).forceAllSolutions();
            // Loads the compiled typer into Typerenv. The argument list is (TyperTypeName
            // Typerenv), so Typerenv must be defined on the line above first. Its extra empty
            // frame keeps the typer's definitions out of the user environment.
            env.lookupVariable(KnownSymbols.LoadCompiled).apply(MigrationConstants.TyperTypeName.crossCons(env.lookupVariable(KnownSymbols.Typerenv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TyperEnvResult, ImportUtils.wrapSexp(new Environment((Environment)ImportUtils.unWrapAsObject(env.lookupVariable(KnownSymbols.Typerenv)))))).forceAllSolutions();
            // Loads the typer corrector into TyperEnvResult. That is a new Environment built over
            // Typerenv, so this must run after the typer load above, or the corrector would see an
            // environment without the typer's bindings.
            env.lookupVariable(KnownSymbols.LoadCompiled).apply(MigrationConstants.TyperCorrectorTypeName.crossCons(env.lookupVariable(KnownSymbols.TyperEnvResult).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // This uses setVariable, not defineVariable, so StatementsControl must already be
            // bound by one of the modules initialized above. It is reset to a fresh result of
            // SeqKeyword applied to an empty argument list.
            env.setVariable(KnownSymbols.StatementsControl, env.lookupVariable(KnownSymbols.SeqKeyword).apply(Compound.nil, null, globals)).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FlattenSubprojectAndActivexLibraries, new QueryClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FlattenSubprojectAndActivexLibraries, new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.BuildWholePaths, new MatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetModuleName, new MatchClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemoveFromImplementsTable, new MatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemovePreviousEntriesForSkeleton, new StreamClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadASkeleton, new StreamClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadASkeleton, new StreamClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadASkeleton, new RuleClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadSkeletons, new RuleClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadActivexSkeletons, new RuleClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadUserControlSkeleton, new SpecialFormClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadAllSkeletons, new SpecialFormClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ProcessPendingTypes, new SpecialFormClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ToStringMultiple, new PatternClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CambieMultiples, new PatternClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CambieMultiples, new PatternClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.HashtableObjToSegment, new PatternClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.MyLoadCompiledLoad, new FormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Stage1PreEnv, ImportUtils.wrapSexp(new Environment((Environment)ImportUtils.unWrapAsObject(env.lookupVariable(KnownSymbols.SystemEnvironment).apply(Compound.nil, null, globals)))))).forceAllSolutions();
            // Loads the preprocessor into Stage1PreEnv. That is a new Environment over whatever
            // SystemEnvironment returns, so the preprocessor's definitions stay separate from env
            // and from the typer environments built above.
            env.lookupVariable(KnownSymbols.LoadCompiled).apply(MigrationConstants.PreprocessTypeName.crossCons(env.lookupVariable(KnownSymbols.Stage1PreEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetCustomFileName, new FormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetFileNameKey, new FormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetDirectoryName, new FormClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetFileCompleteName, new ClosureProcedure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExecuteAdditionalPrettyPrinting, new ClosureProcedure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExecuteAdditionalPrettyPrinting, new ClosureProcedure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ApplyAdditionalFixesToTargetCode, new ClosureProcedure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FixCurrentFileName, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ResetTranslateFileVars, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TranslateFile, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.EvalResultInEnvPostTranslation, new SpecialFormClosure(7, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.EvalResultInTheEnvironment, new FormClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsCreateTargetModule, new FormClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsPrettyPrintFile, new FormClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsGetVb7FileName, new FormClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RsGetVb7FileTitle, new QueryClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetControlArrayFileTitle, new QueryClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GenerateMappingForImplementingMethod, new QueryClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GenerateMappingForImplementingMethod, new QueryClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.PerformPostPreProcessingChanges, new SpecialFormClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TranslateFiles, new SpecialFormClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddExtraTargetFiles, new SpecialFormClosure2(5, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.PrettyPrintSharedFilesBridge, new ProcedureClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetTargetModule, new ProcedureClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FormatToFile, new ProcedureClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CalculatePercentages, new ProcedureClosure(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.InitOptiHashTables, new RuleClosure2(0, env, globals))).forceAllSolutions();
            // RemoveLibraryDefinition is defined only when Asp, called with no arguments, yields a
            // head other than Globals.FALSE. The comparison is by reference, so only that exact
            // object counts as false.
            if (env.lookupVariable(KnownSymbols.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
            {
                // With Asp off, RemoveLibraryDefinition is never defined here, so later code that
                // looks it up has to allow for the missing binding in that case.
                var definition = env.defineVariable(KnownSymbols.RemoveLibraryDefinition, new RuleClosure2(1, env, globals));
                definition.forceAllSolutions();
            }
            else
                Globals.TRUE.forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemoveCharFromString, new RuleClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RemoveCharFromString, new TypeLibraryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ReinitEnvironment, new TypeLibraryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.UserLibrariesGlobal, env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new TypeLibraryClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new TypeLibraryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsFromUserLibraryPredicate, new PatternClosure2(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsLibraryPredicate, new QueryClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.IsLibraryPredicate, new QueryClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TypelibUtility, Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FixUpgradeSupportCsharp, new QueryClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FixUpgradeSupportCsharp, new QueryClosure3(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddUpgradeSupportElem, new RuleClosure3(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddUpgradeSupportElemClass, new RuleClosure3(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddUpgradeSupportElem, new RuleClosure3(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AddHelpSupport, new RuleClosure3(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.WriteExceptionsReport, new ConditionalClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.SetMigrationSettings, new ConditionalClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExecuteMigrationEvents, new ConditionalClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.FilepathTable, env.lookupVariable(KnownSymbols.MakehashEqual).apply(Compound.nil, null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ExtractSourceFiles, new ConditionalClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.EntryPoint, new ProgramClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.SaveExtraFile, new ProgramClosure(10, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.Vb6ToVb7, new MatcherClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadSkeleton, new MatcherClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetMethod, new MatcherClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.MakeVarDeclaration, new MatcherClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.DestroyTyper, new SolverClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CleanAndReinitTyper, new SolverClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.CleanPhase1, new SolverClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.LoadUserSkeleton, new SolverClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.TyperProcessFileGroup, new ControlClosureAtom(0, env, globals))).forceAllSolutions();
            // Registers a type constructor for ProcessingFileGroupArrow rather than a variable
            // binding. It comes right after TyperProcessFileGroup is defined.
            ObjectType.DefineTypeConstructor(KnownSymbols.ProcessingFileGroupArrow, env, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterNamespaceMappingInformation, new ControlClosureAtom(4, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterSharedNamespaceMappingInformation, new BindingClosureAtom(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.AdjustSharedFiles, new BindingClosureAtom(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterCustomerSpecificMappings, new BindingClosureAtom(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.ProcessResultApplySpecificRulesBeforePrinting, new BindingClosureAtom(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.RegisterLibraryTypeMemberCorrections, new DispatchClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.SetMigrationGlobalVars, new DispatchClosure(3, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GetUpgradeSolutionPath, new UpgradeSolutionClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KnownSymbols.GenerateOcxStates, new UpgradeSolutionClosure(1, env, globals))).forceAllSolutions();
            // The value returned to the caller is only the forced result of this last definition.
            // It does not report the outcome of any earlier step.
            return ((Sexp)env.defineVariable(KnownSymbols.ResetOcxStateGeneration, new UpgradeSolutionClosure(2, env, globals))).forceAllSolutions();
        }

        /// <summary>
        /// Returns env extended with one empty frame. adjoin's result is assigned only to the local
        /// parameter, so the caller's env is left unextended. Bindings made in the returned
        /// environment go into the new frame.
        /// </summary>
        public Flowable ExtendWithEmptyFrame(Environment env, Globals globals)
        {
            // A fresh empty frame, so the typer loaded into this environment starts with no
            // bindings of its own above env.
            env = env.adjoin(PairFrame.nil);
            return env;
        }

        /// <summary>
        /// Process entry point. It packs the arguments and runs mainmethod on a new instance. It
        /// always returns 0, whatever mainmethod produced.
        /// </summary>
        public static int Main(string[] args)
        {
            Compound argumentList = Compound.nil;
            // Each argument is prepended, which builds the list backwards. For example, args "a",
            // "b" give (b a), and the reverse below restores (a b). With no arguments the list
            // stays Compound.nil.
            for (int index = 0; index < args.Length; index++) argumentList = new Compound(new StringAtom(args[index]), argumentList);
            argumentList = argumentList.reverse();
            // The argument list goes in as the first part of a SegmentAtom, with Compound.nil as
            // the second. mainmethod binds that atom to CommandLineArguments.
            new mainclass().mainmethod(new SegmentAtom(argumentList, Compound.nil));
            return 0;
        }
    }
}
