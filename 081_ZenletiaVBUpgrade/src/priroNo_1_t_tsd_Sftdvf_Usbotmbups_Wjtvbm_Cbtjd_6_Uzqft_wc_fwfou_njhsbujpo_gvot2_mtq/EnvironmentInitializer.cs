/*
 * Fills a Kablok runtime environment with named closure objects and two assigned values, then
 * reports completion by returning 1. initialize first runs BuildPrelude and forces the Flowable it
 * returns, and only then makes its own definitions. It then defines each remaining symbol in a
 * fixed written order, casting every defineVariable result to Sexp and forcing it before the next
 * call. Each closure is built from an integer plus the same env and globals it is being registered
 * into. Two values come from applying the Segment binding, which the class looks up but never
 * defines, so env must already hold it when either method runs.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq { 
/// <summary>
/// Serializable and derived from FileBase. It declares no fields, so all state it reads or changes
/// lives in the Environment and Globals passed to each method.
/// </summary>
[System.Serializable]
public class EnvironmentInitializer: Zenletia.Kablok.Runtime.utils.FileBase
{
	/// <summary>
	/// Registers every definition in env and then returns 1. Order matters in two ways. First, a
	/// symbol defined more than once gets its definitions in the order written:
	/// MapMouseButtonConstant2 is defined four times and AndScrollChange ten times. Second, each
	/// result is forced before the next line runs, so no definition is still pending when a later
	/// one is made. Several closure classes appear with different integers, and the integers are
	/// not always contiguous: RuleClosure4 uses 0, 1 and 3, and RuleClosure2 uses 0 and 11.
	/// </summary>
	public int initialize(Environment env, Globals globals)
	{
		// The prelude runs first and its Flowable is forced here. That way DeffIdentation and both
		// EvalDepthFirst definitions exist in env before any closure below is constructed. The
		// prelude uses RuleClosure3 with indices 0 and 1, and this method adds index 3 on the next
		// line. Forcing this result also runs the Segment application that BuildPrelude returns,
		// before any other definition in this method.
		BuildPrelude(env, globals).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.IsDefinedInMappingEvents, new RuleClosure3(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.ReassignEventFieldInFinally, new MatchClosureAtom(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.ReassignEventFieldInFinally, new MatchClosureAtom(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant2, new MatchClosureAtom(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant2, new MatchClosureAtom(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant2, new ListMapClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant2, new ListMapClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant, new ListMapClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant, new ListMapClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MapMouseButtonConstant, new MatchClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventMouseUpDownMoveCorrection, new MatchClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.ProcessKeyCodeForRubyCallEventKeyUpDownCorrection, new MatchClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.ProcessShiftForRubyCallEventKeyUpDownCorrection, new MatchClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventKeyUpDownCorrection, new PatternClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventKeyPressCorrection, new PatternClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventPaintCorrection, new PatternClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventInitColumnPropsCorrection, new PatternClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventItemCheckCorrection, new QuadFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventParamDiffMsgCorrection, new QuadFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventParamValidateEventCorrection, new QuadFlow(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventParamCancelEventCorrection, new QuadFlow(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventsMonthSelChangeCorrection, new RuleClosure4(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventToWfc, new RuleClosure4(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventFspreadLeaveRowCellCorrection, new RuleClosure4(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventFspreadButtonClickedCorrection, new RuleClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventFspreadClickCorrection, new RuleClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.CallArgsCorrection, new RuleClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.CallArgsCorrection, new RuleClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventChangeEventArgsCorrection, new RelationClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventDefaultCorrection, new RelationClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventNoArgsCorrection, new RelationClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.DefaultRubyCallEventFunMapGrammar, new ChainFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.DefaultRubyCallEventFunMapGrammar, new ChainFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.DefaultRubyCallEventFun, new ChainFlow(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventFormActivateCorrection, new ChainFlow(5, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallMsFlexScrollCorrection, new SolverClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventScrollEventMigration, new SolverClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventChangeEventMigration, new SolverClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.DefaultActiveXCallEventMigration, new SolverClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventValidateCorrection, new StackFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventValidateActionSaveCorrection, new StackFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventMigrationListViewItemCheck, new StackFlow(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.MigrateRubyValidateEvent, new StackFlow(3, env, globals))).forceAllSolutions();
		// This line uses setVariable instead of defineVariable. The value assigned to
		// RubyEventScrollChangeFlags comes from looking up Segment and applying it to Compound.nil
		// with a null second argument, which is the same call BuildPrelude returns. The
		// setVariable result is forced directly, without the Sexp cast used on the definitions. It
		// sits after the StackFlow definitions and before the AndScrollChange group, so the value
		// is in place before those ten definitions are made.
		env.setVariable(Symbols.RubyEventScrollChangeFlags, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new QueueFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new QueueFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new QueueFlow(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new QueueFlow(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new CursorFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new CursorFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new CursorFlow(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new CursorFlow(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new SpecialFormClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.AndScrollChange, new SpecialFormClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.CheckScrollAndChangeEvents, new SpecialFormClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.SetScrollChangeEventFlags, new SpecialFormClosure(4, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventScrollEventMigration, new MatchFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventClickToSelectedIndexChangedMigration, new MatchFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventComboBoxClickCorrection, new MatchFlow(6, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventSplitEventMigration, new RuleClosure5(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventMenuItemClickCorrection, new RuleClosure5(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventMouseUpDownMoveParameterCorrection, new RuleClosure2(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RetrieveNewHandlesElements, new RuleClosure2(11, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyHandlersCorrectionToIncludeContainedObjects, new ClosureEvaluator(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventMouseUpDownMoveCorrection, new ClosureEvaluator(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventKeyUpDownParameterCorrection, new ClosureEvaluator(3, env, globals))).forceAllSolutions();
		env.setVariable(Symbols.KeyAsciiParameterName, CachedConstants.EmptyText).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventKeyPressParameterCorrection, new SpecialFormClosure2(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.GetCompNameFromEventHandler, new SpecialFormClosure2(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.GetCompNameFromEventHandler, new SpecialFormClosure2(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.ReplaceComponentNamePlaceholder, new SpecialFormClosure2(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.ReplaceComponentNamePlaceholder, new LabelFlow(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCorrectionAddStatements, new LabelFlow(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCorrectionAddStatements, new LabelFlow(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventAssignParamsAsProperties, new DispatchClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventKeyPressAssign, new DispatchClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.EventKeyPressCompleteExitSubCorrection, new SchemeMatchClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.EventKeyPressCompleteExitSubCorrection, new SchemeMatchClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.EventKeyPressCompleteExitSubCorrection, new SchemeMatchClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.EventKeyPressCompleteExitSubCorrection, new SchemeMatchClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventKeyPressCorrection, new QueryClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubySsdbDropdownCorrection, new QueryClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCwNumEditValueChangedParameterCorrection, new QueryClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCwNumEditValueChangedCorrection, new QueryClosure(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCwGraphAnnotationChangeParameterCorrection, new QueryClosure2(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCwGraphAnnotationChangeCorrection, new QueryClosure2(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallCwGraphAnnotationChangeCorrection, new QueryClosure2(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCwGraphCursorChangedParameterCorrection, new QueryClosure2(3, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventCwGraphCursorChangedCorrection, new ClauseClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallCwGraphCursorChangeCorrection, new ClauseClosure(1, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyCallEventDragEventCorrection, new ClauseClosure(2, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.RubyEventDragEventHandlerParameterCorrection, new ClauseClosure(3, env, globals))).forceAllSolutions();
		// The result is the constant 1 on every path that reaches this line. Any exception thrown
		// while forcing a definition above propagates out of initialize instead, so no other
		// return value is possible.
		return 1;
	}
	/// <summary>
	/// Makes the prelude definitions and returns the Flowable from applying Segment to
	/// Compound.nil, without forcing it; initialize forces it. The body forces Compound.nil many
	/// times around two kinds of definition. DeffIdentation is bound to CachedConstants.EmptyText.
	/// EvalDepthFirst is defined twice, first with RuleClosure3 index 0 and then with index 1. Each
	/// statement is forced before the next, so the two EvalDepthFirst definitions reach env in that
	/// order.
	/// </summary>
	public Flowable BuildPrelude(Environment env, Globals globals)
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
		((Sexp)env.defineVariable(Symbols.DeffIdentation, CachedConstants.EmptyText)).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.EvalDepthFirst, new RuleClosure3(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(Symbols.EvalDepthFirst, new RuleClosure3(1, env, globals))).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		// Segment is looked up here and never defined in this class, so env must already bind it
		// when BuildPrelude runs. The resulting Flowable is returned without calling
		// forceAllSolutions. Its only caller shown, initialize, forces it at once, so any work the
		// application does happens there.
		return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
	}
}
}
