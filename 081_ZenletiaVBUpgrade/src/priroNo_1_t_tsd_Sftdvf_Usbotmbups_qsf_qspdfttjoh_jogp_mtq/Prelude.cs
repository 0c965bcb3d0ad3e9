/*
 * Fills a Kablok runtime environment with the bindings for preprocessing information: phase
 * constants, flags, empty hash tables, segments, dependency graphs and many closure objects bound
 * to save, load, lookup and update symbols. Prelude.initialize drives all of it. It first runs
 * CreateBaseFlowable, which binds an indentation constant and the depth-first evaluator symbol,
 * then defines the remaining symbols one after another in env. Every closure is built with the
 * same env and globals, and the table values come from applying constructor procedures already
 * bound in env, so those constructors must exist before initialize is called.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Constants = Zenletia.VBUpgrade.PreprocessingInfo.Constants;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq{
/// <summary>
/// Marked serializable for .NET runtime serialization. The class declares no fields of its own and
/// keeps no state between calls, so every effect of its methods lands in the env passed to them.
/// </summary>
[System.Serializable()]
public class Prelude : FileBase {
/// <summary>
/// Most table-valued symbols are built by applying a procedure looked up in env to the empty list
/// Compound.nil, so MakehashEqual, Segment, DependencyGraph, HashTableEqual and ListStar must
/// already be bound there. ConstantsGraph and ByrefGraph instead get a one-element argument list
/// holding the graph name; that list is stored in Constants on first use and reused on later calls.
/// PpinfoMappings applies HashTableEqual to nineteen entries, each a ListStar of a key variable and
/// a closure. The keys are read back from env, so their definitions must come before it, as they do
/// here.
/// </summary>
public int initialize(Environment env , Globals globals ) {
(this.CreateBaseFlowable(env, globals)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PreProcessingPhase, (Flowable)Constants.PreProcessingPhaseValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.MigrationPhase, (Flowable)Constants.MigrationPhaseValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.CurrentPhase, (Flowable)Constants.CurrentPhaseValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.MultiProjectsActivated, (Flowable)Globals.FALSE)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoSave, (Flowable)(new QueryClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveUserDefinedEvents, (Flowable)(new ExpressionClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveProjectBinary, (Flowable)(new ExpressionClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveInterfacesInfo, (Flowable)(new ExpressionClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SavePublicClasses, (Flowable)(new SolveClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveConstantsInfo, (Flowable)(new SolveClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveArgumentsInfo, (Flowable)(new SolveClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveMappingsInfo, (Flowable)(new SolveClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveTypingInfo, (Flowable)(new RuleChoiceAtom(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveArrayDimensionInfo, (Flowable)(new RuleChoiceAtom(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveSharedFilesBridgeData, (Flowable)(new RuleChoiceAtom(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveSharedFilesInfo, (Flowable)(new RuleChoiceAtom(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveEnumsQualificationInfo, (Flowable)(new RuleSequenceAtom(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveComponentServerInfo, (Flowable)(new RuleSequenceAtom(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveDuplicatedTypesInfo, (Flowable)(new RuleSequenceAtom(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveNativeVarRenamings, (Flowable)(new RuleSequenceAtom(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoApply, (Flowable)(new SpecialFormClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoApplyBeforePreProcessing, (Flowable)(new SpecialFormClosure(4,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoApplyAllProjects, (Flowable)(new KernelClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadInterfacesInfo, (Flowable)(new KernelClosure(4,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadPublicClasses, (Flowable)(new ChoiceClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadProjectBinaryName, (Flowable)(new ChoiceClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadConstantsInfo, (Flowable)(new ChoiceClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadArgumentsInfo, (Flowable)(new ChoiceClosure(4,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadRenamingsInfo, (Flowable)(new ControlProcedure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadMappingsInfo, (Flowable)(new ControlProcedure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadTypingInfo, (Flowable)(new ControlProcedure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadSharedFilesInfo, (Flowable)(new ControlProcedure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadEnumsQualificationInfo, (Flowable)(new SpecialFormClosure4(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadComponentServerInfo, (Flowable)(new SpecialFormClosure4(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadDuplicatedTypesInfo, (Flowable)(new SpecialFormClosure4(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadUserDefinedEvents, (Flowable)(new SpecialFormClosure4(5,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadNativeVarRenamings, (Flowable)(new LogicClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadSharedFilesBridgeData, (Flowable)(new LogicClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadArrayDimensionUsage, (Flowable)(new LogicClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadUserHints, (Flowable)(new LogicClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.IsMultiProjectsActivated, (Flowable)(new SpecialFormClosure2(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.NewFileInfoName, (Flowable)(new SpecialFormClosure2(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveSegmentWithProjectName, (Flowable)(new SpecialFormClosure2(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveSegmentWithProjectName, (Flowable)(new SpecialFormClosure2(4,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveDuplicatedTypesWithProjectName, (Flowable)(new SpecialFormClosure5(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.RetrieveAllProjectPpinfoPath, (Flowable)(new SpecialFormClosure5(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.RetrieveNextProjectPpinfoPath, (Flowable)(new SpecialFormClosure3(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddSharedFileNamespace, (Flowable)(new SpecialFormClosure3(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoMapsTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoTypeMapsTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoPutTypeMap, (Flowable)(new SpecialFormClosure3(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoPutMap, (Flowable)(new SpecialFormClosure3(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.ProcessMaps, (Flowable)(new JoinClosureAtom(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstructor, (Flowable)Constants.PreProcessingPhaseValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardSubOptions, (Flowable)Constants.MigrationPhaseValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFunOptions, (Flowable)Constants.StandardFunOptionsValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFieldOptions, (Flowable)Constants.StandardFieldOptionsValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardSubArgsForcedOptionsDynamicName, (Flowable)Constants.StandardSubArgsForcedOptionsDynamicNameValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFunArgsForcedOptionsDynamicName, (Flowable)Constants.StandardFunArgsForcedOptionsDynamicNameValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardSubArgsForcedOptions, (Flowable)Constants.StandardSubArgsForcedOptionsValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFunArgsForcedOptions, (Flowable)Constants.StandardFunArgsForcedOptionsValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFieldOptionsDynamicName, (Flowable)Constants.StandardFieldOptionsDynamicNameValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFieldOptionsForEnum, (Flowable)Constants.StandardFieldOptionsForEnumValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardSubOptionsDynamicName, (Flowable)Constants.StandardSubOptionsDynamicNameValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFunOptionsDynamicName, (Flowable)Constants.StandardFunOptionsDynamicNameValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoFieldOptionsForActivexModules, (Flowable)Constants.FieldOptionsForActivexModulesValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoMappingOleColor, (Flowable)Constants.MappingOleColorValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoMappingOleColor1, (Flowable)Constants.MappingOleColor1Value)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoMappingOleColor2, (Flowable)Constants.MappingOleColor2Value)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoSpecialSharedFileMapping, (Flowable)Constants.SpecialSharedFileMappingValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardSubOptionsForInterface, (Flowable)Constants.StandardSubOptionsForInterfaceValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoStandardFunOptionsForInterface, (Flowable)Constants.StandardFunOptionsForInterfaceValue)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoMappings, (Flowable)((env.lookupVariable((SymbolAtom)Symbols.HashTableEqual)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoConstructor)).crossCons((Flowable)(((Sexp)(new JoinClosureAtom(2,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardSubOptions)).crossCons((Flowable)(((Sexp)(new JoinClosureAtom(3,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFunOptions)).crossCons((Flowable)(((Sexp)(new SegmentFormClosure(0,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFieldOptions)).crossCons((Flowable)(((Sexp)(new SegmentFormClosure(1,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardSubArgsForcedOptionsDynamicName)).crossCons((Flowable)(((Sexp)(new SegmentFormClosure(2,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFunArgsForcedOptionsDynamicName)).crossCons((Flowable)(((Sexp)(new SegmentFormClosure(3,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardSubArgsForcedOptions)).crossCons((Flowable)(((Sexp)(new LetFormClosure2(0,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFunArgsForcedOptions)).crossCons((Flowable)(((Sexp)(new LetFormClosure2(1,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFieldOptionsDynamicName)).crossCons((Flowable)(((Sexp)(new LetFormClosure2(2,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFieldOptionsForEnum)).crossCons((Flowable)(((Sexp)(new LetFormClosure2(3,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardSubOptionsDynamicName)).crossCons((Flowable)(((Sexp)(new HashProcedure(0,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFunOptionsDynamicName)).crossCons((Flowable)(((Sexp)(new HashProcedure(1,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoFieldOptionsForActivexModules)).crossCons((Flowable)(((Sexp)(new HashProcedure(2,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoMappingOleColor)).crossCons((Flowable)(((Sexp)(new HashProcedure(3,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoMappingOleColor1)).crossCons((Flowable)(((Sexp)(new TimeProcedure(0,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoMappingOleColor2)).crossCons((Flowable)(((Sexp)(new TimeProcedure(1,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoSpecialSharedFileMapping)).crossCons((Flowable)(((Sexp)(new TimeProcedure(2,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardSubOptionsForInterface)).crossCons((Flowable)(((Sexp)(new TimeProcedure(3,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)((env.lookupVariable((SymbolAtom)Symbols.ListStar)).apply((Compound)((env.lookupVariable((SymbolAtom)Symbols.PpinfoStandardFunOptionsForInterface)).crossCons((Flowable)(((Sexp)(new LogicRuleClosure(0,env,globals))).crossCons((Flowable)(Compound.nil))))),null,globals).crossCons((Flowable)(Compound.nil))))))))))))))))))))))))))))))))))))))),null,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoTypesTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.ClearPpinfoTypesTables, (Flowable)(new LogicRuleClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoPutType, (Flowable)(new LogicRuleClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoPutType, (Flowable)(new LogicRuleClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoPutType, (Flowable)(new LetFormClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoMergeType, (Flowable)(new LetFormClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetType, (Flowable)(new LetFormClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.EvalTypeInEnvironment, (Flowable)(new LetFormClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.EvalTypeInEnvironment, (Flowable)(new MatchClosure2(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.EvalTypeInEnvironment, (Flowable)(new MatchClosure2(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.EvalTypeInEnvironment, (Flowable)(new MatchClosure2(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetPropertyType, (Flowable)(new QueryClosure3(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoExistsType, (Flowable)(new QueryClosure3(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddDimensionsForArray, (Flowable)(new QueryClosure3(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddDimensionsForArray, (Flowable)(new QueryClosure3(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoEnumsQualificationTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetTargetEnumClassName, (Flowable)(new ProcessProcedure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetEnumClassName, (Flowable)(new ProcessProcedure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetEnumAccessModifier, (Flowable)(new ProcessProcedure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoExistsEnumName, (Flowable)(new ProcessProcedure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstantsToReadonly, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstantsTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.Segment)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.ConstantsGraph, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.DependencyGraph)).apply((((Constants.ConstantsGraphArgs!=null)?(Compound)(Constants.ConstantsGraphArgs):(Compound)(Constants.ConstantsGraphArgs= new Compound(((Sexp)(Constants.ConstantsGraphName)),(Compound)(Compound.nil))))),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstansAddInfo, (Flowable)(new DebugProcedure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstansAddInfo, (Flowable)(new DebugProcedure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstansAddInfo, (Flowable)(new DebugProcedure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoConstantsProcessInfoAndGetResults, (Flowable)(new DebugProcedure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefArgumentsTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.Segment)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.ByrefGraph, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.DependencyGraph)).apply((((Constants.ByrefGraphArgs!=null)?(Compound)(Constants.ByrefGraphArgs):(Compound)(Constants.ByrefGraphArgs= new Compound(((Sexp)(Constants.ByrefGraphName)),(Compound)(Compound.nil))))),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefAddInfo, (Flowable)(new RuleClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefAddInfo, (Flowable)(new RuleClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefAddInfo, (Flowable)(new RuleClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefAddInfo, (Flowable)(new RuleClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefConvertParamToByval2, (Flowable)(new RuleClosure2(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefConvertParamToByval, (Flowable)(new RuleClosure2(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefConvertParamToByval, (Flowable)(new RuleClosure2(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoByrefProcessInfoAndGetResults, (Flowable)(new RuleClosure2(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoIndexersTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddIndexerName, (Flowable)(new NegationClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoExistsIndexerName, (Flowable)(new NegationClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveIndexersInfo, (Flowable)(new NegationClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadIndexersInfo, (Flowable)(new NegationClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoControlArrays, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.Segment)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddControlArray, (Flowable)(new AssignmentFormClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveControlArrayInfo, (Flowable)(new AssignmentFormClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadControlArrayInfo, (Flowable)(new AssignmentFormClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoTypeCorrectorTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveTypeCorrectorInfo, (Flowable)(new AssignmentFormClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadTypeCorrectorInfo, (Flowable)(new ControlFormClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetTypeCorrectorType, (Flowable)(new ControlFormClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddTypeCorrectorType, (Flowable)(new ControlFormClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddChangedTypeInTypeCorrectorInfo, (Flowable)(new ControlFormClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddChangedTypeInTypeCorrectorInfo, (Flowable)(new MatchClosure3(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddChangedArgsInTypeCorrectorInfo, (Flowable)(new MatchClosure3(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddChangedArgsInTypeCorrectorInfo, (Flowable)(new MatchClosure3(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddChangedArgsInTypeCorrectorInfo, (Flowable)(new MatchClosure3(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoUcPropertiesMapsTable, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoUcPropertiesMappedVars, (Flowable)(env.lookupVariable((SymbolAtom)Symbols.MakehashEqual)).apply((Compound)(Compound.nil),null,globals))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoUcMakeMappedVarsPublic, (Flowable)Globals.FALSE)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.SaveUcPropertiesMapsInfo, (Flowable)(new LoggingProcedure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.LoadUcPropertiesMapsInfo, (Flowable)(new LoggingProcedure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoGetUcPropertiesMap, (Flowable)(new LoggingProcedure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoAddUcPropertiesMap, (Flowable)(new LoggingProcedure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new MatchClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new MatchClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new MatchClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new MatchClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMapsElseifs, (Flowable)(new QueryClosure2(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMapsElseifs, (Flowable)(new QueryClosure2(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMapsElseifs, (Flowable)(new QueryClosure2(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new QueryClosure2(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new SegmentMatchClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new SegmentMatchClosure(1,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new SegmentMatchClosure(2,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new SegmentMatchClosure(3,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new ClosureMatcher(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.PpinfoCheckUcPropertiesMaps, (Flowable)(new ClosureMatcher(2,env,globals)))).forceAllSolutions();
// Returns a fixed 1, since no path above returns any other value, so the result does not report
// which bindings were made. Each defineVariable result is forced before the next line runs, so the
// definitions happen in the written order. Some symbols, such as SaveSegmentWithProjectName,
// PpinfoPutType, EvalTypeInEnvironment, PpinfoAddDimensionsForArray and
// PpinfoCheckUcPropertiesMaps, are defined again on later lines with different closures. When
// editing, keep those lines in their relative order.
return 1;
}
/// <summary>
/// Runs a series of forceAllSolutions calls on Compound.nil and binds DeffIdentation to its
/// constant. It also binds EvalDepthFirst twice, first to QueryClosure 0 and then to QueryClosure
/// 1, both built with the env and globals passed in. The nil-forcing lines do not touch env.
/// initialize calls this method before any of its own definitions, so these two symbols are set
/// first.
/// </summary>
public Flowable CreateBaseFlowable(Environment env , Globals globals ) {
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.DeffIdentation, (Flowable)Constants.DeffIdentationValue)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.EvalDepthFirst, (Flowable)(new QueryClosure(0,env,globals)))).forceAllSolutions();
((Sexp)env.defineVariable((SymbolAtom)Symbols.EvalDepthFirst, (Flowable)(new QueryClosure(1,env,globals)))).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
((Sexp)(Compound.nil)).forceAllSolutions();
// Returns the result of applying the Segment procedure bound in env to the empty argument list,
// the same call initialize uses for PpinfoConstantsTable, PpinfoByrefArgumentsTable and
// PpinfoControlArrays. initialize only forces this result and keeps no reference to it.
return (env.lookupVariable((SymbolAtom)Symbols.Segment)).apply((Compound)(Compound.nil),null,globals);
}
}
}
