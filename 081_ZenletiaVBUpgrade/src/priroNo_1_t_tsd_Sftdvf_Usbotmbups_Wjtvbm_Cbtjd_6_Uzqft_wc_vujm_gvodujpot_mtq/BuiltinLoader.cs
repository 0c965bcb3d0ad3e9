/*
 * Fills an evaluator Environment with the named bindings the upgrade rules use, and reports
 * success by returning 1. initialize first runs BuildRootFlow and forces its flow. It then makes a
 * long, fixed sequence of bindings to closure objects, to constants from UpgradeSymbols, or to
 * flows built by applying the Segment and Epair functions already in env, and forces each result
 * before the next line runs. Several symbols are passed to defineVariable more than once in a row,
 * so the line order is what the environment receives. The framework-version table is built from
 * tag/code pairs memoized by CachedPair in static UpgradeSymbols slots, so later calls reuse those
 * pairs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using AliasClosure = Zenletia.VBUpgrade.Closures18.AliasClosure;

/// <summary>
/// Marked Serializable for .NET serialization. The class declares no fields of its own, so all of
/// its effect is on the Environment passed to its public methods and on the static UpgradeSymbols
/// slots that CachedPair fills. Symbols supplies the names being bound, while UpgradeSymbols
/// supplies constant values, tags and the cache slots. Both are shared with the rest of the program
/// rather than owned here.
/// </summary>
[System.Serializable()]
public class BuiltinLoader : Zenletia.Kablok.Runtime.utils.FileBase {
  
  /// <summary>
  /// Binds the whole builtin set into env in a single pass. BuildRootFlow runs first and its
  /// returned flow is forced. After that, each line calls defineVariable, or setVariable for two
  /// entries, and forces the returned value before the next line starts. Symbols such as Clone,
  /// RenameIfNecessary, GetDefaultPropsToScalar2 and RelocateArgs are defined several times in a
  /// row with different closures, so reordering or dropping a line can change what is finally
  /// bound. Six lines construct ClauseMatcher, FilterProperty, ConditionForm, TypeCheckProperty,
  /// ExistsProperty and InterleaveForm with env and globals and force them without binding any
  /// symbol. Segment and Epair are looked up but never defined here, so env must already hold them.
  /// </summary>
  public int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {BuildRootFlow( env, globals ).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clone,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clone,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure8(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clone,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure8(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clone,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure8(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clone,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure8(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clone,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ControlFlowClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Rename,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ControlFlowClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ValidateRenamedId,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ControlFlowClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RenameIfNecessary,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ControlFlowClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RenameIfNecessary,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure7(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RenameIfNecessary,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure7(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RescueTypeToExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure7(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RescueTypeToExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure7(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RescueTypeToExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RescueTypeToExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CompleteNameToExp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CompleteNameToExp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetEventInterfaceType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IdToType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure2(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IdToType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure2(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IdToType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAPropWithLet,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code0)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAPropWithoutLet,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code1)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code2)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAConstant,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code3)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAPropWithSet,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code4)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAPropWithGet,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code5)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAPropValueByRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code6)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAPropDefault,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code7)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsAFieldWithAsNew,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code8)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsARealProperty,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureFunction(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsARealVariable,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureFunction(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ClauseMatcher(env,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CheckWillVariableReferenceBecomeProperty,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureFunction(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.WillVariableReferenceBecomeProperty,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ClosureFunction(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new FilterProperty(env,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ConditionForm(env,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new TypeCheckProperty(env,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ExistsProperty(env,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsRefToAClass,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormAtom(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SolveAliases,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormAtom(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SolveAliases,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormAtom(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SolveAliases,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormAtom(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SolveAliases,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AliasClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ReduceTypeDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AliasClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ReduceTypeDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AliasClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ReduceTypeDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new AliasClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CloneRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new BinaryRuleClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CloneRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new BinaryRuleClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CloneRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new BinaryRuleClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ReplaceRecCloneRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new BinaryRuleClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.FixOptionalDefaultValues,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComposeDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ComposeDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsIdInDot,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicalFormClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsIdInDot,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicalFormClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsThereConflictDefinition,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicalFormClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsThereConflictDefinition,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicalFormClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddModuleQualificationIfNeeded,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddModuleQualificationIfNeeded,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddModuleQualificationIfNeeded,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDataenvQualification,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure3(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsRefToAFunction,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure8(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsRefToAFunction,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure8(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResRefAsType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure8(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResRefAsType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure8(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResWithoutMappingDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResWithoutMappingDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResWithoutMappingDots,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToCodeImprovements,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure2(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResult,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResNoSecondaryEffects,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResAssignment,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToResAssignment,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ToSkeletonEval,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TransType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropForCall,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EvaluationClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropForCall,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EvaluationClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropForCall,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EvaluationClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropForDot,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new EvaluationClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.HasNotOptionalArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.HasNotOptionalArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure4(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropsToScalar,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropOfType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultPropOfType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new JoinClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ExpandTypeDefaultProps,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure4(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TranslateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure4(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TranslateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure4(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TranslateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure4(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TranslateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TranslateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.FixForVariantPtrAndInParam,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new StreamClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetDefaultFromArg,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure5(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LazyClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LazyClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LazyClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArgs,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LazyClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.LookMapAtOtherLevels,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIfNativeFunctionHasMap,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIfHasMap,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIfHasMap,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIfHasMap,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventIsFromUser,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventIsFromUser,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventIsFromUser,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure3(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventIsFromUser,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure6(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.HasOptParams,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure6(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.HasOptParams,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure6(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetModifiedParameters,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure6(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetModifiedParameters,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsDataEnvironmentElement,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsDataEnvironmentElement,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsDataEnvironmentElement,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure4(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RelocateArguments,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LambdaClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SplitGenerations,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LambdaClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SplitGenerations,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LambdaClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SplitGenerations,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LambdaClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SplitFlatGenerations,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpansionClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SplitFlatGenerations,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpansionClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SplitFlatGenerations,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpansionClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Clean,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ExpansionClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Temp,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
// PixelsPerInchHorizontal goes through setVariable rather than the defineVariable call used by
// nearly every other line in this method. Its result is forced directly, without the Sexp cast
// that the define lines apply. Neither PixelsPerInch symbol is passed to defineVariable anywhere
// in this file. The value comes from the UpgradeSymbols.Code96 field and is used as it stands.
// Both assignments come after Temp is bound to Compound.nil and before the MapTwips, MapScale and
// MapItemdataAndList closures are created.
env.setVariable(Symbols.PixelsPerInchHorizontal,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code96).forceAllSolutions();
// The vertical symbol gets the same UpgradeSymbols.Code96 field as the horizontal one on the line
// above, so both axes are set from one source. Editing only one of these two lines makes the two
// settings differ. As with the horizontal entry, this is an assignment through setVariable, and
// its result is forced right away before the MapTwips closures that follow are constructed.
env.setVariable(Symbols.PixelsPerInchVertical,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.Code96).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapTwips,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapTwips,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapScale,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapItemdataAndList,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapShortcut,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapShortcut,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapShortcut,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapDataSource2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PatternRuleClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapDataSource2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure7(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapDataSource2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure7(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapDataSource2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure7(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MapDataSource,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure7(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PanelsToLabel,env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EliminateDotWiths,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SchemeMatchClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EliminateDotWiths,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SchemeMatchClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EliminateDotWiths,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SchemeMatchClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ChangeEnumerator,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SchemeMatchClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsNewEnumForCollections,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsNewEnumForCollections,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsNewEnumForCollections,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ChangeNewEnumToGetEnumerator,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsConstExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure5(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsConstExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure5(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsConstExpression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure5(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.VerifyCurrentEnumOrStructIsPublic,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure5(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.VerifyCurrentConstantIsPrivate,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure6(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PpinfoConstantsTableValueExist,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure6(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.PpinfoConstantsTableGetModifier,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure6(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsConst,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure6(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetLiteralValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetLiteralValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetLiteralValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetLiteralValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIntLiteralValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetIntLiteralValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetConstValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetConstValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsEnumShortName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure9(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RemoveSubstr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure9(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new InterleaveForm(env,globals)).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetNumFromStr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure9(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetNumFromStr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure9(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsDefaultInstanceReference,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure2(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsDefaultInstanceReference,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure2(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsDefaultInstanceReference,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure2(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsCurrentProjectModule,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new LogicClosure2(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.VbTypeToDbType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.LogWasNotUpgradedType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.StandardNoMap,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SpecialFormClosure6(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentBindingClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentBindingClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentBindingClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentBindingClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRefKind,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRefKind,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetRefKind,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ConvertStringToLong,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MatchClosure3(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNewNetPlatform,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalReducerClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNetFramework48,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalReducerClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNetCore,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalReducerClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNet5,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new ConditionalReducerClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNet6,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SymbolDispatchClosure(0,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNet7,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SymbolDispatchClosure(1,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.MigrationToNet8,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SymbolDispatchClosure(2,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.FrameworkVersions,env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot07,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework47Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code400),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons( env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot06,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework472Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code500),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons( env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot05,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.NetFramework48Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code600),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons( env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot04,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net5Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code800),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons( env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot03,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net6Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code900),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons( env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot02,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net7Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code1000),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons( env.lookupVariable(Symbols.Epair).apply(CachedPair(ref UpgradeSymbols.CompoundSlot01,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Net8Tag,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.Code1100),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ) ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetFrameworkVersionIndex,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SymbolDispatchClosure(3,env,globals))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TargetFrameworkAtLeast,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new PairProductClosure(0,env,globals))).forceAllSolutions();
    // The method has a single path, and reaching this line means every binding above was made and
    // forced without an exception propagating. The value is therefore always 1 and carries no more
    // information than that. GetFrameworkVersionIndex and TargetFrameworkAtLeast are the last two
    // definitions. They come after FrameworkVersions, so the version table is already bound in env
    // when their closures are built.
    return 1;
  }
  
  /// <summary>
  /// Memoizes a two-element list in a static slot that the caller passes by ref. initialize calls
  /// it seven times while building FrameworkVersions. For example, CompoundSlot07 gets
  /// (NetFramework47Tag Code400) and CompoundSlot01 gets (Net8Tag Code1100). Each pair goes to the
  /// Epair function, and the results are chained with crossCons in the nesting order
  /// NetFramework47Tag, NetFramework472Tag, NetFramework48Tag, Net5Tag, Net6Tag, Net7Tag, Net8Tag,
  /// ending in Compound.nil. Segment is then applied to that chain. The slots live in
  /// UpgradeSymbols, so the lists persist across initialize calls and loader instances.
  /// </summary>
  private static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPair( ref Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound slot, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tag, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp code ) {
    // The (object) cast makes this a reference comparison with null, so any == operator defined on
    // Compound plays no part. Only an empty slot is filled. The first call stores Compound(tag,
    // Compound(code, nil)), which is the list (tag code). On any later call with the same slot,
    // the tag and code arguments are ignored. For instance, passing Net7Tag with CompoundSlot01
    // once that slot is filled still returns (Net8Tag Code1100).
    if ((object)slot == null) slot = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(tag,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(code,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
    // After the check above, the slot holds a value here, so the caller always receives the stored
    // pair. Because initialize gives each of the seven framework entries its own slot, the entries
    // never overwrite one another. Reusing one slot for two different tags would make the second
    // entry silently repeat the first.
    return slot;
  }
  
  /// <summary>
  /// Makes the three root bindings. DeffIdentation is bound to UpgradeSymbols.BlankText, and
  /// EvalDepthFirst is passed to defineVariable twice, with QueryClosure indices 0 and 1, each
  /// definition forced at once. The flow it returns is not forced inside this method. initialize
  /// forces it as its first step, so a caller that uses this method alone takes on that step
  /// itself. It reads Symbols.Segment from env without defining it, so Segment must be bound before
  /// this runs.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRootFlow( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.DeffIdentation,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeSymbols.BlankText)).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EvalDepthFirst,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(0,env,globals))).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EvalDepthFirst,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure(1,env,globals))).forceAllSolutions();
    // Applies the function bound to Segment with an empty argument list (Compound.nil), a null
    // Flowable and the shared globals. The PanelsToLabel definition in initialize uses this same
    // expression. The FrameworkVersions definition uses the same call shape, with the seven-pair
    // crossCons chain in place of nil.
    return env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
  }
  
}

}
