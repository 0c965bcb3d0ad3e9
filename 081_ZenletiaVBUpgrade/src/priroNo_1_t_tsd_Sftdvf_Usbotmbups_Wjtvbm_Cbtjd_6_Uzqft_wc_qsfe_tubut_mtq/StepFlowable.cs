using System;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
	/// <summary>
	/// Apart from the environment passed to the base constructor, an instance carries only
	/// `closureid`. `getcopy` reuses that id with a new environment, so the same rewrite can be
	/// rebound without changing which branch of `apply` runs.
	/// </summary>
	[Serializable]
	public class StepFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		
		
		/// <summary>
		/// Succeeds only for exactly four arguments. The first is matched by `MatchSchArgs` with a
		/// `RaiseEventMatcher`. Label 12 passes the other three to `EvaluateExpressionList`, which
		/// takes the second as a `VbSymbols.AmpFunType` form and, through label 11, binds the third
		/// and fourth. Example: `(s (AmpFunType r f) o c)` binds the `RaiseEventMatcher` variables
		/// from `s`, `RetType=r`, `FunTypeArgs=f`, `OrigArgs=o` and `IsControlArrayCall=c`. An
		/// empty list gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from an empty frame, so the bindings that reach `RunDefinitionForm`
			// come only from this argument list and the captured `env`.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Two matcher objects are built, one for the `MatchSchArgs` step and one for the
			// `SchMatcherInternalFunction` applied to its results, both over the same `env`. The
			// resulting frames are then flatmapped, so every candidate frame for the first
			// argument continues with the remaining three through label 12.
			return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StepFlowable.RaiseEventMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(VbSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StepFlowable.RaiseEventMatcher(env), null), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through label 12 with `cframe` set to one frame from the first argument's match
		/// and `exp` set to the argument list without its first element. The head is matched as an
		/// `AmpFunType` form, and label 11 hands the tail to `BindConditionPair` for each resulting
		/// frame. An empty tail fails, so a one-element argument list never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.EvaluateFormOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last binding step for closure id 3. It requires exactly two remaining elements, binding
		/// `OrigArgs` to the first and `IsControlArrayCall` to the second. Any other count fails
		/// with the empty stream; for example, three trailing elements fail here. The returned
		/// Frame is itself the single successful result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (2 != exp.Length())
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.OrigArgs, exp.car));
			// After the length check passed, `exp.cdr` holds exactly one element, the one bound
			// next.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.IsControlArrayCall, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// `wfeFunctorCheckExpression` returns null when `exp` is not a `VbSymbols.AmpFunType`
		/// form. Otherwise the returned value is cast to `Compound`, and its `cdr`, the operands
		/// after the functor, goes to `BindBranchPair`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpFunType)) ? this.BindBranchPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The `AmpFunType` form must have exactly two operands. The first becomes `RetType` and
		/// the second `FunTypeArgs`. `FunTypeArgs` therefore holds one Sexp, which later steps
		/// handle as a segment through `SegmentRest`, `SegmentLength` and `SegmentFirst`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (2 != exp.Length())
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.RetType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.FunTypeArgs, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Builds the replacement for a statement matched by `RaiseEventMatcher`, and the statement
		/// order matters. `ArgVarName` is defined first, because both `BackAssigns` and the output
		/// read it. When `IsControlArrayCall` is anything but FALSE, `IncrementCounters` then drops
		/// the first element of `FunTypeArgs` and `OrigArgs`, and this must happen before
		/// `GenerateBackAssignEventargsStatements` reads them. The result is `Caret` applied to
		/// `(Sch, form)`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinitionForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `GetNewVarName` receives a one-element list holding `VbKeywordAtoms.ArgsKeyword`.
			// The `??` assignment builds that list once and caches it in
			// `VbKeywordAtoms.CompoundSlot05`, so later calls reuse the same `Compound`.
			// `forceAllSolutions` is called so the definition exists before the next statements
			// read `ArgVarName`.
			env.defineVariable(VbSymbols.ArgVarName, env.lookupVariable(VbSymbols.GetNewVarName).apply(VbKeywordAtoms.CompoundSlot05 ?? (VbKeywordAtoms.CompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.ArgsKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			(object.ReferenceEquals(env.lookupVariable(VbSymbols.IsControlArrayCall).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.IncrementCounters(env, globals)).forceAllSolutions();
			// The generator receives five values in this order: `VbKeywordAtoms.EmptyString` in
			// the first position (where `RunTransformForm` passes `EventName`), then the new
			// variable name, the event-args arguments, and the possibly trimmed `FunTypeArgs` and
			// `OrigArgs`.
			env.defineVariable(VbSymbols.BackAssigns, env.lookupVariable(VbSymbols.GenerateBackAssignEventargsStatements).apply(VbKeywordAtoms.EmptyString.crossCons(env.lookupVariable(VbSymbols.ArgVarName).crossCons(env.lookupVariable(VbSymbols.EventArgsArgs).crossCons(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(env.lookupVariable(VbSymbols.OrigArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
			// When `EmptySegment` on `BackAssigns` gives FALSE, there is at least one
			// back-assignment, and the form is a `ColonSeq` with three parts. The first is a
			// `ColonDef` of `ArgVarName`, typed `ColonConstructor(EventArgsType)` and valued
			// `ColonNew` of that type over `ColonParam(EventArgsArgs…)`. The second is
			// `ColonRaiseEvent(ColonId(Name), ColonParam(SelfParam, ColonId(ArgVarName)))`. The
			// third is the `BackAssigns` elements. With no back-assignments, the matched
			// `RaiseStatement` is returned unchanged.
			return env.lookupVariable(VbSymbols.Caret).apply(env.lookupVariable(VbSymbols.Sch).crossCons((object.ReferenceEquals(env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.BackAssigns).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(VbSymbols.ColonSeq).apply(env.lookupVariable(VbSymbols.ColonDef).apply(env.lookupVariable(VbSymbols.ArgVarName).crossCons(env.lookupVariable(VbSymbols.ColonConstructor).apply(env.lookupVariable(VbSymbols.EventArgsType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonNew).apply(env.lookupVariable(VbSymbols.ColonConstructor).apply(env.lookupVariable(VbSymbols.EventArgsType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonParam).apply(env.lookupVariable(VbSymbols.EventArgsArgs).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonRaiseEvent).apply(env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonParam).apply(env.lookupVariable(VbSymbols.SelfParam).crossCons(env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.ArgVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.BackAssigns).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(VbSymbols.RaiseStatement)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Replaces `FunTypeArgs` and `OrigArgs` each with `SegmentRest` of itself, so both lose
		/// their first element; for example `(x a b)` becomes `(a b)`. The first assignment is
		/// forced here. The second is returned and forced by the caller's `forceAllSolutions`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IncrementCounters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(VbSymbols.FunTypeArgs, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(VbSymbols.OrigArgs, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.OrigArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Matcher for closure id 2, with the same four-argument shape as `MatchArgumentList`. Here
		/// the first argument is matched with `EventCallMatcher`. Labels 9 and 8 lead through
		/// `EvaluateClauseList`, `EvaluateClauseOperand`, `BindLoopPair` and `BindSequencePair` to
		/// the same `RetType`, `FunTypeArgs`, `OrigArgs` and `IsControlArrayCall` bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The empty starting frame keeps the caller's bindings out of the match result.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// `EventCallMatcher` can return several frames for one statement, one per accepted
			// split of the called name, and the flatmaps carry each of them through the remaining
			// three arguments.
			return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StepFlowable.EventCallMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(VbSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StepFlowable.EventCallMatcher(env), null), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through label 9. It matches the second argument as an `AmpFunType` form, then
		/// continues through label 8 with the last two. An empty remainder fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.EvaluateClauseOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two elements, the third and fourth arguments, bound as `OrigArgs` and
		/// `IsControlArrayCall`. Any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequencePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (2 != exp.Length())
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.OrigArgs, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.IsControlArrayCall, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Same `AmpFunType` check as `EvaluateFormOperand`; the operands go to `BindLoopPair`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpFunType)) ? this.BindLoopPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds `RetType` and `FunTypeArgs` from exactly two operands of the `AmpFunType` form.
		/// Any other operand count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLoopPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (2 != exp.Length())
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.RetType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.FunTypeArgs, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Builds the replacement for a call matched by `EventCallMatcher`. After the shared
		/// `ArgVarName` and control-array steps, it derives `EventName` and `CtrlType` from the
		/// `MName` part of the called name. For a user-defined event it may replace `FunTypeArgs`.
		/// It then generates `BackAssigns` with `EventName` and assembles the output around
		/// `ColonCall` instead of `ColonRaiseEvent`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTransformForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same `ArgVarName` definition as in `RunDefinitionForm`, reusing the cached
			// `CompoundSlot05` list. The next statement trims `FunTypeArgs` and `OrigArgs` through
			// `IncrementPositionCounters` unless `IsControlArrayCall` is FALSE.
			env.defineVariable(VbSymbols.ArgVarName, env.lookupVariable(VbSymbols.GetNewVarName).apply(VbKeywordAtoms.CompoundSlot05 ?? (VbKeywordAtoms.CompoundSlot05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbKeywordAtoms.ArgsKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			(object.ReferenceEquals(env.lookupVariable(VbSymbols.IsControlArrayCall).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.IncrementPositionCounters(env, globals)).forceAllSolutions();
			// `EventName` is the `StringAppend` of three parts. The first is `GetCompleteNameSafe`
			// of the `GetTypeSymbol` result for `AmpId(StringName(MName))`; both lookups go
			// through `MUtils.the_sexecuting` with the `SymbolTableName` value. The second is
			// `VbKeywordAtoms.DotSymbol`, and the third is `StringName(EName)`. `MName` and
			// `EName` are the character segments on either side of the `UnderscoreChar` split made
			// by `EventCallMatcher`, spliced here with `crossAppend`.
			env.defineVariable(VbSymbols.EventName, env.lookupVariable(VbSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetCompleteNameSafe, env.lookupVariable(VbSymbols.SymbolTableName)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.AmpId).apply(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.MName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(VbKeywordAtoms.DotSymbol.crossCons(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.EName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// `CtrlType` repeats the inner `GetTypeSymbol` lookup of the line above and is kept
			// because the next statement needs it twice. That statement passes `CtrlType`,
			// `StringName(EName)` and `FunTypeArgs` to `IsAUserDefEvent`. Unless the answer is
			// FALSE, `FunTypeArgs` becomes `GetUdeventUsercontrolparams(CtrlType,
			// AmpId(StringName(MName)), StringName(EName))`, so the back-assignments then use
			// those parameters instead of the matched ones.
			env.defineVariable(VbSymbols.CtrlType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.AmpId).apply(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.MName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			(object.ReferenceEquals(env.lookupVariable(VbSymbols.IsAUserDefEvent).apply(env.lookupVariable(VbSymbols.CtrlType).crossCons(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.EName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(VbSymbols.FunTypeArgs, env.lookupVariable(VbSymbols.GetUdeventUsercontrolparams).apply(env.lookupVariable(VbSymbols.CtrlType).crossCons(env.lookupVariable(VbSymbols.AmpId).apply(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.MName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.EName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
			// Unlike `RunDefinitionForm`, the generator's first argument is `EventName` rather
			// than the empty string, and `FunTypeArgs` may be the value replaced just above.
			env.defineVariable(VbSymbols.BackAssigns, env.lookupVariable(VbSymbols.GenerateBackAssignEventargsStatements).apply(env.lookupVariable(VbSymbols.EventName).crossCons(env.lookupVariable(VbSymbols.ArgVarName).crossCons(env.lookupVariable(VbSymbols.EventArgsArgs).crossCons(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(env.lookupVariable(VbSymbols.OrigArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
			// With at least one back-assignment the form is a `ColonSeq` with three parts. The
			// first is `ColonDef(ArgVarName, TheCallType, ColonNew(TheCallType,
			// ColonParam(EventArgsArgs…)))`, using the matched constructor form as it is, where
			// `RunDefinitionForm` builds a `ColonConstructor`. The second is
			// `ColonCall(ColonId(Name), Sender, ColonId(ArgVarName))`, and the third is the
			// `BackAssigns` elements. Without back-assignments, the matched `CallStatement` is
			// returned unchanged.
			return env.lookupVariable(VbSymbols.Caret).apply(env.lookupVariable(VbSymbols.Sch).crossCons((object.ReferenceEquals(env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.BackAssigns).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(VbSymbols.ColonSeq).apply(env.lookupVariable(VbSymbols.ColonDef).apply(env.lookupVariable(VbSymbols.ArgVarName).crossCons(env.lookupVariable(VbSymbols.TheCallType).crossCons(env.lookupVariable(VbSymbols.ColonNew).apply(env.lookupVariable(VbSymbols.TheCallType).crossCons(env.lookupVariable(VbSymbols.ColonParam).apply(env.lookupVariable(VbSymbols.EventArgsArgs).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(VbSymbols.ColonCall).apply(env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.Sender).crossCons(env.lookupVariable(VbSymbols.ColonId).apply(env.lookupVariable(VbSymbols.ArgVarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(VbSymbols.BackAssigns).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(VbSymbols.CallStatement)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same body as `IncrementCounters`, used by `RunTransformForm`. `FunTypeArgs` and
		/// `OrigArgs` each lose their first element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IncrementPositionCounters(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(VbSymbols.FunTypeArgs, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(VbSymbols.OrigArgs, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.OrigArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Matcher for closure id 0. The first argument must match `CallMatcher`. The second must
		/// be an `AmpFunType` form, checked through `EvaluateConditionOperand` and `BindRangePair`.
		/// The last two are bound by `BindAssignmentPair`, reached through labels 6 and 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Frames from `CallMatcher` carry `CallStatement`, `TheCall`, `CallName` and
			// `CallParams`, which `InitializeLoopState` and the loop steps read after the
			// environment is extended.
			return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StepFlowable.CallMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(VbSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new StepFlowable.CallMatcher(env), null), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Reached through label 6. An empty remainder fails; otherwise the head is checked as an
		/// `AmpFunType` form and label 5 continues with the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.EvaluateConditionOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly the two last arguments, bound as `OrigArgs` and `IsControlArrayCall`;
		/// any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (2 != exp.Length())
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.OrigArgs, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.IsControlArrayCall, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Same `AmpFunType` check as the other two operand steps; the operands go to
		/// `BindRangePair`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpFunType)) ? this.BindRangePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds `RetType` and `FunTypeArgs` from exactly two operands. `FunTypeArgs` is the
		/// declaration list that `InitializeLoopState` measures and `AdvanceLoopState` consumes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRangePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (2 != exp.Length())
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.RetType, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.FunTypeArgs, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Rebuilds a matched call, possibly with a rewritten parameter list. It copies
		/// `CallParams` into `CallParamsWorkingCopy` for the loop to consume and starts
		/// `CallNewParams` as an empty segment. It then compares the declared argument count with
		/// the actual parameter count. Only when the two are equal does `ResetLoopFlag` run the
		/// per-argument loop; otherwise `CallNewParams` is set to `CallParams` unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeLoopState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The working copy lets `AdvanceLoopState` drop one element per step while
			// `CallParams` stays intact for the fallbacks here and in `ResetLoopFlag`.
			env.defineVariable(VbSymbols.CallParamsWorkingCopy, env.lookupVariable(VbSymbols.CallParams)).forceAllSolutions();
			// `Segment` applied to an empty list gives the empty starting value, which
			// `RunLoopBody` extends by one parameter per step.
			env.defineVariable(VbSymbols.CallNewParams, env.lookupVariable(VbSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(VbSymbols.DeclarationArgumentsLength, env.lookupVariable(VbSymbols.SegmentLength).apply(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// Example: three declared arguments and a call with two parameters give lengths 3 and
			// 2. `Equal` then returns FALSE, and the next statement sets `CallNewParams` to the
			// original `CallParams`, so the call is rebuilt with its parameters untouched.
			env.defineVariable(VbSymbols.ParametersLength, env.lookupVariable(VbSymbols.SegmentLength).apply(env.lookupVariable(VbSymbols.CallParamsWorkingCopy).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			(object.ReferenceEquals(env.lookupVariable(VbSymbols.Equal).apply(env.lookupVariable(VbSymbols.DeclarationArgumentsLength).crossCons(env.lookupVariable(VbSymbols.ParametersLength).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.setVariable(VbSymbols.CallNewParams, env.lookupVariable(VbSymbols.CallParams)) : this.ResetLoopFlag(env, globals)).forceAllSolutions();
			// The output is `Caret` applied to `(Sch, ColonCall(TheCall, CallNewParams…))`.
			// `TheCall` is the whole `ColonId` form matched first. `CallNewParams` is spliced with
			// `crossAppend`, so each parameter becomes its own operand after it.
			return env.lookupVariable(VbSymbols.Caret).apply(env.lookupVariable(VbSymbols.Sch).crossCons(env.lookupVariable(VbSymbols.ColonCall).apply(env.lookupVariable(VbSymbols.TheCall).crossCons(env.lookupVariable(VbSymbols.CallNewParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Runs the per-argument loop and keeps its result only if no step failed. `EverythingOk`
		/// starts as TRUE. `RunLoopBody` sets it to FALSE when a declared argument lacks the
		/// `AmpArg` shape, and `CheckLoopContinuation` then skips the remaining steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResetLoopFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(VbSymbols.EverythingOk, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			// `IterN` receives `DeclarationArgumentsLength` and a `StepFlowable` with closure id 1
			// built over this `env`. That closure sets and reads the `FunTypeArgs`,
			// `CallParamsWorkingCopy`, `CallNewParams` and `EverythingOk` values that this method
			// reads back on the next line.
			env.lookupVariable(VbSymbols.IterN).apply(env.lookupVariable(VbSymbols.DeclarationArgumentsLength).crossCons(new StepFlowable(1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// The doubled test reduces to a single choice. If `EverythingOk` is not FALSE, the
			// method returns TRUE and keeps the `CallNewParams` the loop built. If it is FALSE,
			// `CallNewParams` is replaced by `CallParams`, discarding the partly built list. The
			// inner conditional negates `EverythingOk`, and the outer one tests that negation
			// against FALSE.
			return object.ReferenceEquals((object.ReferenceEquals(env.lookupVariable(VbSymbols.EverythingOk).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(VbSymbols.CallNewParams, env.lookupVariable(VbSymbols.CallParams));
		}
		
		/// <summary>
		/// Argument matcher for closure id 1. It accepts only a one-element list and binds `I` to
		/// that element. An empty or longer list gives the empty stream, and `apply` then takes its
		/// fallback path.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return true != (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.I, exp.car)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Once a step has set `EverythingOk` to FALSE, later steps return TRUE without touching
		/// `FunTypeArgs`, `CallParamsWorkingCopy` or `CallNewParams`, so consumption stops at the
		/// first mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLoopContinuation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return true != object.ReferenceEquals(env.lookupVariable(VbSymbols.EverythingOk).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? this.AdvanceLoopState(env, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		
		/// <summary>
		/// Takes the next declared argument and the next actual parameter in step. `NewArgument`
		/// and `NewParam` receive the first elements, and then both lists lose them. Example:
		/// `FunTypeArgs (d1 d2)` and working copy `(p1 p2)` give `NewArgument d1` and `NewParam
		/// p1`, leaving `(d2)` and `(p2)` for the next step. The equal-length check in
		/// `InitializeLoopState` keeps the two lists the same size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdvanceLoopState(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// `SegmentFirst` reads the head before the `SegmentRest` assignments below remove it,
			// so these two definitions must stay ahead of them.
			env.defineVariable(VbSymbols.NewArgument, env.lookupVariable(VbSymbols.SegmentFirst).apply(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.defineVariable(VbSymbols.NewParam, env.lookupVariable(VbSymbols.SegmentFirst).apply(env.lookupVariable(VbSymbols.CallParamsWorkingCopy).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(VbSymbols.FunTypeArgs, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.FunTypeArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(VbSymbols.CallParamsWorkingCopy, env.lookupVariable(VbSymbols.SegmentRest).apply(env.lookupVariable(VbSymbols.CallParamsWorkingCopy).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return this.RunLoopBody(env, globals);
		}
		
		/// <summary>
		/// Handles one declared argument against its parameter. `NewArgument` must be an `AmpArg`
		/// form. If it matches, its parts (`Optional`, `Byval`, `TypeKeyword`, `ArgName`,
		/// `DefaultValue`) are added to the environment and one value is appended to
		/// `CallNewParams`. If not, `EverythingOk` becomes FALSE, which makes `ResetLoopFlag` fall
		/// back to the original parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunLoopBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first value of the `NewArgument` variable is matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp argument = env.lookupVariable(VbSymbols.NewArgument).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumerator = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame domain = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame, and only the first frame of a successful result
			// is adjoined below, so alternative matches of the same argument are not explored.
			if (true != object.ReferenceEquals(enumerator = this.MatchPairedArgument(argument, domain, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) enumerator.getHead());
				// The appended value comes from an OR chain run through labels 4, 3 and 2. The
				// chain is TRUE if the `Byval` segment is non-empty, else the answer of
				// `IsArgumentChangedToByval`, else the answer of `EvaluateIsRefParamSafe` for
				// `NewParam`. If the chain ends in FALSE, the parameter is wrapped as
				// `ArrowRes(MakeParamByref(AmpPretranslatedExp(NewParam, TypeKeyword),
				// TypeKeyword, FALSE, FALSE))`; otherwise `NewParam` is appended unchanged.
				// `Segment` rebuilds the list from the old `CallNewParams` elements plus this one.
				return env.setVariable(VbSymbols.CallNewParams, env.lookupVariable(VbSymbols.Segment).apply(env.lookupVariable(VbSymbols.CallNewParams).crossAppend((object.ReferenceEquals((object.ReferenceEquals(env.lookupVariable(VbSymbols.EmptySegment).apply(env.lookupVariable(VbSymbols.Byval).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, env, globals)).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.MakeParamByref).apply(env.lookupVariable(VbSymbols.AmpPretranslatedExp).apply(env.lookupVariable(VbSymbols.NewParam).crossCons(env.lookupVariable(VbSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(VbSymbols.NewParam)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			// The empty frame adds no bindings; `EverythingOk` is then set through the extended
			// environment.
			enumerator = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) enumerator.getHead());
			return env.setVariable(VbSymbols.EverythingOk, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
		}
		
		/// <summary>
		/// Label 4 step of the OR chain in `RunLoopBody`. A symbolic `arg`, one not reduced to a
		/// constant, raises `UnknownErrorException`. A non-FALSE `arg` ends the chain as its
		/// result. On FALSE, it calls `IsArgumentChangedToByval` through the symbol table with
		/// `GetCompleteNameSafe(AmpId(CallName))` and `ArgName`, and passes that answer to label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			return object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.IsArgumentChangedToByval, env.lookupVariable(VbSymbols.SymbolTableName)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbols.GetCompleteNameSafe, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.AmpId).apply(env.lookupVariable(VbSymbols.CallName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.ArgName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, env, globals)) : arg;
		}
		
		/// <summary>
		/// Label 3 step of the chain, with the same constant check. If `arg` is FALSE it asks
		/// `EvaluateIsRefParamSafe` about `NewParam` and hands the answer to label 2; otherwise it
		/// returns `arg` unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceTrueCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			return object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(VbSymbols.EvaluateIsRefParamSafe).apply(env.lookupVariable(VbSymbols.NewParam).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, env, globals)) : arg;
		}
		
		/// <summary>
		/// Last step of the chain: returns FALSE or the non-FALSE constant as it is. A symbolic
		/// value throws here too, so every value of the chain must reduce to a constant.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceBooleanConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			return object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : arg;
		}
		
		/// <summary>
		/// Matches a declared argument of the form `(AmpArg o… b… t n d…)`. The operands after the
		/// `AmpArg` functor go to `EvaluateGuardSequence`. That step collects a leading run of
		/// `AmpOptional` forms as `Optional`, then a run of `AmpByval` forms as `Byval`, then binds
		/// the next two items as `TypeKeyword` and `ArgName` and the rest as `DefaultValue`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpArg)) ? this.EvaluateGuardSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the operand list as both the start of the `Optional` segment and the current scan
		/// position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans greedily for the `Optional` run. `seg` starts as the empty range from `iseg` to
		/// `exp` and is bound into `cframe` before scanning. While the item at `exp` matches
		/// `EvaluateHeadOperand`, `exp` moves on and `seg.setEnd` extends the same `SegmentAtom`,
		/// so the binding already in `cframe` sees the longer range. Example: operands `(o1 o2 x
		/// y)`, where `o1` and `o2` are `AmpOptional` forms, give `Optional = (o1 o2)` and pass `(x
		/// y)` on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumerator = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame domain = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Optional, seg));
			while (true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The head is matched against `domain`, the frame without the `Optional` binding.
				// Because a match adds no bindings, `domain` stays equal to the incoming frame.
				if (true != object.ReferenceEquals(enumerator = this.MatchSegmentHead(exp.car, domain, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (true != enumerator.isSingletonStream())
					{
						// If the head match yields anything other than a single result, scanning
						// resumes for each result through label 1, with the advanced `exp`, the
						// original `iseg`, and that result as the frame; this call stops here.
						return enumerator.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, iseg, env, globals));
					}
					domain = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) enumerator.getHead();
				}
				else
				{
					// The first item that is not a bare `AmpOptional` form ends the run, and
					// everything from it on goes to the `Byval` scan with the `Optional` binding
					// in `cframe`.
					return this.FinishSegmentSequence(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			// Reached when every operand was an `AmpOptional` form. The `Byval` scan then gets an
			// empty list, and `BindEndPair` fails for lack of `TypeKeyword` and `ArgName`.
			return this.FinishSegmentSequence(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateHeadOperand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Starts the `Byval` scan at the current position, so `Byval` covers only items after the
		/// `Optional` run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateEndSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same greedy scan as `EvaluateSegmentSequence`, for a run of bare `AmpByval` forms bound
		/// as `Byval`; what follows goes to `BindEndPair`. With no such forms, `Byval` is an empty
		/// segment, and `RunLoopBody` checks for that with `EmptySegment`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEndSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumerator = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame domain = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Byval, seg));
			while (true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if (true != object.ReferenceEquals(enumerator = this.MatchEndHead(exp.car, domain, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (true != enumerator.isSingletonStream())
					{
						// Label 0 resumes this scan for each result when the head match is not a
						// single result, keeping `iseg` so `Byval` still starts where the run
						// began.
						return enumerator.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, iseg, env, globals));
					}
					domain = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) enumerator.getHead();
				}
				else
				{
					// The first item that is not a bare `AmpByval` form starts the type and name
					// part.
					return this.BindEndPair(exp, cframe, env, globals);
				}
				seg.setEnd(exp);
			}
			return this.BindEndPair(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.EvaluateRestOperand(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs at least two items after the `Optional` and `Byval` runs. The first becomes
		/// `TypeKeyword` and the second `ArgName`. Fewer items fail with the empty stream, which
		/// `RunLoopBody` treats as a mismatch. Everything after them, possibly nothing, is bound as
		/// `DefaultValue`.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEndPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.TypeKeyword, exp.car));
			exp = exp.cdr;
			if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.ArgName, exp.car));
			exp = exp.cdr;
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds `DefaultValue` to the segment from `exp` to the end of the list. When `exp` is
		/// empty, `DefaultValue` is an empty segment and the match still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.DefaultValue, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// An item counts toward the `Byval` run only if it is an `AmpByval` form with no operands;
		/// for example, `(AmpByval x)` fails `ValidateEmptyTail` and ends the run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpByval)) ? this.ValidateEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the frame unchanged, so a bare `AmpByval` form adds no binding; only the segment
		/// bound by `EvaluateEndSequence` records the run.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An item counts toward the `Optional` run only if it is an `AmpOptional` form with no
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.AmpOptional)) ? this.ValidateEmptyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Returns the frame unchanged on success, so the `Optional` segment alone records how many
		/// bare `AmpOptional` forms were seen.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? cframe : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes a suspended step. `GenericInternalFunction` objects created above carry a label
		/// and saved values, which arrive here as `state`, with the current result as `arg`. Labels
		/// 13, 10 and 7 finish closure ids 3, 2 and 0 when `exp` is `Callxoperator`. Labels 12, 11,
		/// 9, 8, 6 and 5 continue the four-argument matchers, 4, 3 and 2 are the OR chain in
		/// `RunLoopBody`, and 1 and 0 resume the `Optional` and `Byval` scans. Each `state` layout
		/// must match its constructor call.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
			case 13: 
				// `state[0]` holds only `globals` here, matching `GenericInternalFunction(this,
				// 13, globals)` in `apply`. The frame comes from the head of `arg` and is adjoined
				// to the closure's own `env`.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = this.RunDefinitionForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 12: 
				// `state` holds the argument list without its first element, plus `env` and
				// `globals` saved by `MatchArgumentList`; `arg` is one frame from matching the
				// first argument.
				result = this.EvaluateExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 11: 
				// `state[0]` is the list of the last two arguments saved by
				// `EvaluateExpressionList`.
				result = this.BindConditionPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 10: 
				// Same adjoin-then-rewrite step as label 13, for closure id 2.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = this.RunTransformForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 9: 
				result = this.EvaluateClauseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 8: 
				result = this.BindSequencePair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 7: 
				// Same adjoin-then-rewrite step, for closure id 0.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = this.InitializeLoopState(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			case 6: 
				result = this.EvaluateConditionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 5: 
				result = this.BindAssignmentPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			case 4: 
				// `state` holds `env` and `globals` saved in `RunLoopBody`; `arg` is the TRUE or
				// FALSE value from the `Byval` test.
				result = this.ReduceFalseCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 3: 
				result = this.ReduceTrueCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 2: 
				result = this.ReduceBooleanConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
			case 1: 
				// Continues `EvaluateSegmentSequence` at the advanced position with the saved
				// `iseg`, so the `Optional` segment still starts where the operands began; `arg`
				// is the frame for that branch.
				result = this.EvaluateSegmentSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			case 0: 
				result = this.EvaluateEndSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which branch of `apply` runs; the shown code creates ids 0 to 3, with 1 built in
		/// `ResetLoopFlag`.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// `env` goes to the `ClosureAtom` base and is read back as `this.env` in `apply` and in
		/// the adjoin steps of `call`.
		/// </summary>
		public StepFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// `args` is the argument list of the application, and `exp` is compared by reference with
		/// `VbSymbols.Callxoperator`. When `exp` is `Callxoperator`, every frame of the match is
		/// rewritten through `flatmap`. Otherwise only the first frame is adjoined and rewritten
		/// directly.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryresult = null;
			switch (this.closureid)
			{
			
			case 1: 
				// The loop-step closure needs a one-element argument list. `CheckLoopContinuation`
				// runs in `this.env` extended with the `I` binding, which is the environment
				// captured in `ResetLoopFlag`.
				tryresult = this.ExtractSingleBinding(args, this.env, globals);
				if (true != object.ReferenceEquals(tryresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					solution = this.CheckLoopContinuation(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryresult.getHead()), globals);
				}
				break;
			
			case 3: 
				// Closure id 3 rewrites a statement matched by `RaiseEventMatcher` through
				// `RunDefinitionForm`.
				tryresult = this.MatchArgumentList(args, this.env, globals);
				if (true != object.ReferenceEquals(tryresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Label 13 adjoins each frame to `this.env` before calling
					// `RunDefinitionForm`, so a statement with several matches gives several
					// rewrites.
					solution = (true != object.ReferenceEquals(exp, VbSymbols.Callxoperator) ? this.RunDefinitionForm(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryresult.getHead()), globals) : tryresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, globals))
					);
				}
				break;
			
			case 2: 
				// Closure id 2 rewrites a call matched by `EventCallMatcher` through
				// `RunTransformForm`. Several name splits can match, and the non-`Callxoperator`
				// path uses only the first.
				tryresult = this.MatchClauseArguments(args, this.env, globals);
				if (true != object.ReferenceEquals(tryresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					solution = (true != object.ReferenceEquals(exp, VbSymbols.Callxoperator) ? this.RunTransformForm(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryresult.getHead()), globals) : tryresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, globals))
					);
				}
				break;
			
			case 0: 
				// Closure id 0 rewrites a call matched by `CallMatcher` through
				// `InitializeLoopState`.
				tryresult = this.MatchConditionArguments(args, this.env, globals);
				if (true != object.ReferenceEquals(tryresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					solution = (true != object.ReferenceEquals(exp, VbSymbols.Callxoperator) ? this.InitializeLoopState(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tryresult.getHead()), globals) : tryresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals))
					);
				}
				break;
			}
			// The fallback depends on `tryresult`, not on `solution`. A match whose rewrite
			// produced an empty stream still returns that empty `solution`.
			if (true == object.ReferenceEquals(tryresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Without `Callxoperator`, an unmatched symbol is returned as it is, and any other
				// unmatched expression raises `OutOfTheLanguageException` with that expression.
				return object.ReferenceEquals(exp, VbSymbols.Callxoperator) ? Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream : (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ? exp : throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
			}
			
			return solution;
		}
		
		/// <summary>
		/// Builds an equivalent closure over another environment. Only `closureid` carries over,
		/// and `globals` is passed as null to the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StepFlowable(this.closureid, env, null);
		}
		/// <summary>
		/// Matches `(ColonRaiseEvent (ColonId Name) (ColonParam SelfParam (ColonNew
		/// (ColonConstructor EventArgsType) (ColonParam EventArgsArgs…))))`. It binds
		/// `RaiseStatement` to the whole statement and also binds the named parts. The match
		/// succeeds only if `IsEventValidForExtractByrefArgs` does not answer FALSE for `Name`.
		/// Each step returns the empty stream or a frame and continues through the labels decoded
		/// in `call`.
		/// </summary>
		[Serializable]
		public class RaiseEventMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public RaiseEventMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			/// <summary>
			/// Binds `RaiseStatement` to the whole input first, so `RunDefinitionForm` can return
			/// it unchanged when there are no back-assignments. Label 3 then checks the structure.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.RaiseStatement, exp));
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchPatternFunctor(exp, cframe, env, globals);
			}
			/// <summary>
			/// The statement must be a `ColonRaiseEvent` form; its operands go to
			/// `MatchPatternItems`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonRaiseEvent)) ? this.MatchPatternItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The first operand must be a `ColonId` form. For each frame it yields, label 2
			/// requires exactly one further operand. An operand list that is empty fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.MatchRestFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one element must remain, and it must be a `ColonParam` form; otherwise
				// the match fails.
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.MatchItemFunctor(exp.car, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonParam)) ? this.MatchPairItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The first `ColonParam` operand is bound as `SelfParam`. Exactly one more operand
			/// must follow, and it must be a `ColonNew` form; `(ColonParam s)` alone or with two
			/// more items fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.SelfParam, exp.car));
				exp = exp.cdr;
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.MatchTailFunctor(exp.car, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Checks for the `ColonNew` form that holds the constructor and its arguments.
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonNew)) ? this.MatchTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The first `ColonNew` operand must be a `ColonConstructor` form. Label 1 then
			/// requires exactly one more operand, a `ColonParam` form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.MatchHeadItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one operand must follow the constructor form.
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.MatchOptionalFunctor(exp.car, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonParam)) ? this.MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindSegmentItems(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// All operands of the inner `ColonParam`, possibly none, become the `EventArgsArgs`
			/// segment, which `RunDefinitionForm` splices back with `crossAppend`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.EventArgsArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonConstructor)) ? this.BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The `ColonConstructor` form must have exactly one operand, bound as `EventArgsType`;
			/// none or two fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.EventArgsType, exp.car));
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The raised event's name must sit in a `ColonId` form.
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonId)) ? this.MatchRestItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The `ColonId` form must have exactly one operand. It is bound as `Name` and then
				// checked by `ApplyRestMatch`.
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.ApplyRestMatch(this.BindMatchResult(exp.car, cframe, env, globals), env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Keeps the `Name` frame only where the validity check does not answer FALSE. An empty
			/// check result fails. A single result passes `matchresult` when it is not FALSE.
			/// Several results are tested one by one through label 0, which yields `matchresult`
			/// for each non-FALSE value. The check runs with `matchresult` adjoined to `env`, so it
			/// can read `Name`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (true == object.ReferenceEquals(matchresult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = this.LookupMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if (true == object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (true != result.isSingletonStream())
				{
					result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
				}
				else if (true != object.ReferenceEquals(result, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = matchresult;
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return result;
			}
			/// <summary>
			/// Calls the function bound to `IsEventValidForExtractByrefArgs` with the bound `Name`.
			/// `EventCallMatcher` calls the same variable with two strings instead.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(VbSymbols.IsEventValidForExtractByrefArgs).apply(env.lookupVariable(VbSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Name, exp));
				return cframe;
			}
			/// <summary>
			/// Labels 3, 2 and 1 continue the structural match with `arg` as the frame so far.
			/// Label 0 filters one answer of the validity check, keeping the saved frame only for a
			/// non-FALSE answer.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label)
				{
				case 3: 
					result = this.MatchPatternSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 2: 
					result = this.MatchSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1: 
					result = this.MatchOptionalItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0: 
					// `state[0]` is the `Name` frame saved by `ApplyRestMatch`.
					if (true != object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				return result;
			}
			/// <summary>
			/// Matching entry used through `SchMatcherFuncList` by `MatchArgumentList`; it starts
			/// with the `RaiseStatement` binding.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchListPattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches `(ColonCall (ColonId Name) Sender (ColonNew T (ColonParam EventArgsArgs…)))`,
		/// where `Name` is a string atom and `T` is a `ColonConstructorDot` or `ColonConstructor`
		/// form. It binds `CallStatement`, `Name`, `Sender`, `TheCallType` (all of `T`),
		/// `ConsParts` (the operands of `T`) and `EventArgsArgs`. `Name` is also split at an
		/// `UnderscoreChar` into `MName` and `EName`, and only splits that
		/// `IsEventValidForExtractByrefArgs` does not reject survive, so one statement can give
		/// several frames.
		/// </summary>
		[Serializable]
		public class EventCallMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public EventCallMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequencePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// `CallStatement` keeps the whole call so `RunTransformForm` can return it
				// unchanged when there are no back-assignments.
				result = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.CallStatement, exp));
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchSequenceFunctor(exp, cframe, env, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The statement must be a `ColonCall` form.
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonCall)) ? this.MatchSequenceItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The first `ColonCall` operand must be a `ColonId` form with a splittable name.
				// Label 7 continues with the remaining operands for each accepted split.
				return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.MatchDelimitedFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The operand after the name is bound as `Sender`. Exactly one more operand, a
			/// `ColonNew` form, must follow; a call with fewer or more operands fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequencePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Sender, exp.car));
				exp = exp.cdr;
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.MatchSequenceTailFunctor(exp.car, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonNew)) ? this.MatchSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The first `ColonNew` operand is bound whole as `TheCallType` and must be a
			/// constructor form (label 5). Label 6 then requires exactly one further operand, a
			/// `ColonParam` form.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.BindSequenceElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one operand must follow the constructor form.
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.MatchNestedFunctor(exp.car, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonParam)) ? this.MatchNestedTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindNestedSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// All operands of the inner `ColonParam`, possibly none, become `EventArgsArgs`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.EventArgsArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// `TheCallType` is bound before its shape is checked, so `RunTransformForm` can reuse
			/// the constructor form exactly as written.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.TheCallType, exp));
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.InterleaveNestedMatch(exp, cframe, env, globals);
			}
			/// <summary>
			/// Tries the `ColonConstructorDot` shape at once and the `ColonConstructor` shape
			/// lazily through a `GenericPromise` (label 4). Both start from the same saved frame,
			/// and `interleave` merges their result streams.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNestedMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedomain = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumerator = null;
				enumerator = this.MatchInterleavedHead(exp, cframe, env, globals);
				return enumerator.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, savedomain, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchInterleavedFunctor(exp, cframe, env, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonConstructor)) ? this.MatchInterleavedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindInterleavedSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// The operands of a `ColonConstructor` form become the `ConsParts` segment.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterleavedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.ConsParts, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Checks for the `ColonConstructorDot` shape of the constructor form.
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonConstructorDot)) ? this.MatchInterleavedHeadItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedHeadItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindInterleavedHeadSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// The operands of a `ColonConstructorDot` form become `ConsParts`, the same variable
			/// as the other shape.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInterleavedHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.ConsParts, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonId)) ? this.MatchDelimitedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The `ColonId` form must have exactly one operand. Each frame from splitting it
				// is filtered through label 3 with `BuildDelimiterPattern`.
				return !(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) ? this.MatchDelimitedHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// Calls `IsEventValidForExtractByrefArgs` with `StringName` of `MName` and of `EName`,
			/// the two parts of one split. It runs in an environment extended with that split's
			/// frame (see label 3 in `call`).
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDelimiterPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(VbSymbols.IsEventValidForExtractByrefArgs).apply(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.MName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbols.StringName).apply(env.lookupVariable(VbSymbols.EName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimitedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindElementSegment(exp, cframe, env, globals);
			}
			/// <summary>
			/// `Name` is bound to the whole operand before splitting, so `RunTransformForm` can
			/// rebuild `ColonId(Name)` from it; label 1 then splits it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Name, exp));
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchStringAtom(exp, cframe, env, globals);
			}
			/// <summary>
			/// Only a `StringAtom` name can be split. Any other operand fails here, so a `ColonId`
			/// holding a symbol fails the whole `EventCallMatcher` match.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ? this.MatchCharItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchCharSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Enumerates every split of the character list at an `UnderscoreChar`. `seg`, bound as
			/// `MName`, runs from `iseg` to the current position. The loop moves `exp` forward one
			/// character at a time until `MatchCharHead` succeeds, and that split is interleaved
			/// with a promise (label 0) that restarts the scan after this character. Example, with
			/// `u` standing for `UnderscoreChar`: `a u b u c` yields `MName a, EName b u c`, then
			/// `MName a u b, EName c`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame savedomain = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumerator = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.MName, seg));
				while (true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if (true != object.ReferenceEquals(enumerator = this.MatchCharHead(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The promise saves the frame from before the `MName` binding, so the
						// restarted scan binds a fresh `MName` segment over the same start `iseg`.
						return enumerator.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, iseg, savedomain, env, globals));
					}
					exp = exp.cdr;
					// Extending `seg` here moves the end of the `MName` already bound in `cframe`,
					// since the binding holds this same `SegmentAtom`.
					seg.setEnd(exp);
				}
				// `exp` is empty here, so this call returns the empty stream; a name without an
				// `UnderscoreChar` gives no split.
				return this.MatchCharHead(exp, cframe, env, globals);
			}
			/// <summary>
			/// Succeeds only when `exp` starts with a character `equalp` to
			/// `VbKeywordAtoms.UnderscoreChar`; the characters after it become `EName`. A leading
			/// `UnderscoreChar` gives an empty `MName`, and a trailing one gives an empty `EName`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != exp.car.equalp(VbKeywordAtoms.UnderscoreChar))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return this.BindCharTail(exp, exp, cframe, env, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// `EName` runs from the character after the `UnderscoreChar` to the end of the
				// name.
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.EName, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// Labels 8, 7, 6, 5 and 1 continue the structural match with `arg` as the frame. Label
			/// 4 is the lazy `ColonConstructor` branch, which reads its frame from `state`. Labels
			/// 3 and 2 filter name splits, and label 0 resumes the character scan.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable enumerator;
				switch (label)
				{
				case 8: 
					result = this.MatchSequenceSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 7: 
					result = this.MatchSequencePair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 6: 
					result = this.MatchNestedItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 5: 
					result = this.MatchNestedSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 4: 
					// The promise saved the frame, so here `state[1]`, not `arg`, supplies it.
					result = this.MatchInterleavedSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 3: 
					// `arg` is the frame of one split, and the check runs in `state[0]` adjoined
					// with it. A single non-FALSE answer keeps `arg`, and a single FALSE answer
					// drops it. Several answers are each tested through label 2.
					if (true != object.ReferenceEquals(enumerator = this.BuildDelimiterPattern(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = enumerator.isSingletonStream() ? (true != object.ReferenceEquals(enumerator, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? arg : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream
						) : enumerator.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, arg));
					}
					else
					{
						
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2: 
					// `state[0]` is the split frame saved by label 3, kept once for each non-FALSE
					// answer.
					result = true != object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0] : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1: 
					result = this.MatchStringSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0: 
					// `state[0]` is the position of the `UnderscoreChar` just matched, so scanning
					// resumes after it with the saved `iseg` and the frame from before `MName` was
					// bound.
					result = this.MatchCharSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				}
				return result;
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchSequencePattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches `(ColonCall (ColonId CallName) CallParams…)` with any number of parameters.
		/// `CallStatement` is the whole statement, `TheCall` the `ColonId` form and `CallName` its
		/// single operand. `CallParams` is a segment of the remaining operands, which
		/// `InitializeLoopState` compares with `FunTypeArgs` and rebuilds.
		/// </summary>
		[Serializable]
		public class CallMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public CallMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// `CallStatement` is bound before the structure is checked, matching the other two
				// matchers.
				result = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.CallStatement, exp));
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchSymbolFunctor(exp, cframe, env, globals);
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The statement must be a `ColonCall` form.
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonCall)) ? this.MatchSymbolItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// An empty `ColonCall` fails. Otherwise the first operand must be a `ColonId`
				// form, and label 1 binds the rest as `CallParams`.
				return true != object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? this.MatchSymbolHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals)) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindSymbolSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// An empty parameter list gives an empty `CallParams` segment, whose length of 0
			/// `InitializeLoopState` compares with the declared count.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.CallParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			}
			/// <summary>
			/// `TheCall` is bound through label 0 only after the `ColonId` form has matched, and it
			/// holds the whole first operand rather than `CallName`.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				result = this.MatchSymbolTail(exp, cframe, env, globals);
				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp, env, globals));
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.TheCall, exp));
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, VbSymbols.ColonId)) ? this.MatchSymbolTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals) : Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			/// <summary>
			/// The `ColonId` form must have exactly one operand, bound as `CallName`, which
			/// `ReduceFalseCondition` later passes to the symbol table.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || true != object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.CallName, exp.car));
				return cframe;
			}
			/// <summary>
			/// Label 2 starts the structural match after the `CallStatement` binding, label 1 binds
			/// the parameters, and label 0 binds `TheCall`. `arg` is the frame so far in each case.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch (label)
				{
				case 2: 
					result = this.MatchSymbolSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1: 
					result = this.BindSymbolPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0: 
					result = this.BindSymbolBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
				return result;
			}
			/// <summary>
			/// Matching entry used through `SchMatcherFuncList` by `MatchConditionArguments`.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchSymbolPattern(exp, cframe, env, globals);
			}
		}
	}
}
