/*
 * Defines one closure type that holds several matching rules and builds nested output expressions
 * from the entries of DataBindingsInfo by applying operators looked up in the environment. apply
 * chooses a rule by closureid, matches the arguments into a binding frame, and evaluates that
 * rule's body in the closure environment extended by the frame. If nothing matches, the caller's
 * expression is returned or rejected. Matching produces streams of frames joined with flatmap and
 * interleave, and each deferred step comes back through call with a numeric label and a captured
 * state array. Rule 3 drives the run: it generates code for each BindingInfo entry with rule 4,
 * collects distinct data control names along the way, then maps rule 5 over those names.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {

	#pragma warning disable
	// A single closure class stands for six rules, told apart by closureid. Stream continuations
	// re-enter the same instance through call. Both need the environment the base class stores
	// from the constructor.
	[System.Serializable()]
	#pragma warning restore
	public class WfeRuleClosure:ClosureAtom {
		
		/// <summary>
		/// Runs the whole pass and needs an environment that already defines DataBindingsInfo. Each
		/// defineVariable result is forced right away, so later lookups see the value. DataControls
		/// starts as an empty segment and has to exist before BindingCode is computed, because
		/// DefineLocalBindings, reached through rule 4, updates it with setVariable for each new
		/// data control name.
		/// </summary>
		public Flowable RunProgram(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.BindingInfo, env.lookupVariable(Symbols.HashtableToSegment).apply(env.lookupVariable(Symbols.DataBindingsInfo).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.DataControls, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.BindingCode, env.lookupVariable(Symbols.MapSegment).apply((new WfeRuleClosure(4, env, globals)).crossCons(env.lookupVariable(Symbols.BindingInfo).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// The map over DataControls is built after BindingCode has been forced, so it sees
			// every name collected while the binding code was generated. The per-control results
			// come first, followed by the flattened binding code, and Seq combines them.
			return env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.MapSegment).apply((new WfeRuleClosure(5, env, globals)).crossCons(env.lookupVariable(Symbols.DataControls).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(Symbols.SegmentFlatten).apply(env.lookupVariable(Symbols.BindingCode).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 5's argument matcher succeeds only for a list of exactly one item and binds
		/// DataControlName to it. It returns a single frame on success and the empty stream
		/// otherwise.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame __Generated__Returned__Value__;
			__Generated__Returned__Value__ = PairFrame.nil;
			// The test reads as "non-empty and the cdr is nil". For (a), a is bound. For () or (a
			// b), the empty stream is returned and apply falls back.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				__Generated__Returned__Value__ = __Generated__Returned__Value__.addBinding(new Binding(Symbols.DataControlName, exp.car));
				return __Generated__Returned__Value__;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 5. When DataControlName equals EmptyName, it gives an empty Segment.
		/// Otherwise it builds ResArrow(ResArrowReverse(AmpCall(AmpDot(AmpId(name),
		/// AmpId(DataControlMethod)), ParamList()))) for that name.
		/// </summary>
		public Flowable EvaluateGuardedBody(Environment env, Globals globals)
		{
			Flowable __Generated__Returned__Value__5;
			if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.DataControlName).crossCons(CompoundCache.EmptyName.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) __Generated__Returned__Value__5 = env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals); else {
				Flowable __Generated__From__Expression__2 = env.lookupVariable(Symbols.ResArrow);
				Flowable __Generated__From__Expression__3 = env.lookupVariable(Symbols.ResArrowReverse);
				Flowable __Generated__From__Expression__4 = env.lookupVariable(Symbols.AmpCall);
				Flowable __Generated__From__Expression__5 = env.lookupVariable(Symbols.AmpDot);
				Flowable __Generated__From__Expression__6 = env.lookupVariable(Symbols.AmpId).apply(env.lookupVariable(Symbols.DataControlName).crossCons(Compound.nil), null, globals);
				Flowable __Generated__From__Expression__7 = env.lookupVariable(Symbols.AmpId);
				Compound __Generated__Used__Expression__1;
				// Builds the one-element argument list around DataControlMethod on first use and
				// stores it in CompoundCache, so later calls reuse the same Compound instead of
				// allocating one.
				if (CompoundCache.DataControlMethodArgs != null) __Generated__Used__Expression__1 = CompoundCache.DataControlMethodArgs; else {
					__Generated__Used__Expression__1 = new Compound(CompoundCache.DataControlMethod, Compound.nil);
					CompoundCache.DataControlMethodArgs = __Generated__Used__Expression__1;
				}
				// Evaluation goes from the inside out. AmpId of the name and AmpId of the method
				// are combined by AmpDot, then called through AmpCall with an empty ParamList, and
				// the result is wrapped by ResArrowReverse and then ResArrow.
				__Generated__Returned__Value__5 = __Generated__From__Expression__2.apply(__Generated__From__Expression__3.apply(__Generated__From__Expression__4.apply(__Generated__From__Expression__5.apply(__Generated__From__Expression__6.crossCons(__Generated__From__Expression__7.apply(__Generated__Used__Expression__1, null, globals).crossCons(Compound.nil)), null, globals).crossCons((env.lookupVariable(Symbols.ParamList).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
			}
			return __Generated__Returned__Value__5;
		}
		
		/// <summary>
		/// Rule 4's argument matcher accepts exactly one argument and binds it to TheList. Any
		/// other arity gives the empty stream.
		/// </summary>
		public Flowable MatchSingleTarget(Compound exp, Environment env, Globals globals)
		{
			Frame __Generated__Returned__Value__4;
			__Generated__Returned__Value__4 = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				__Generated__Returned__Value__4 = __Generated__Returned__Value__4.addBinding(new Binding(Symbols.TheList, exp.car));
				return __Generated__Returned__Value__4;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 4's body, which hands off directly to the structural match on TheList.
		/// </summary>
		public Flowable EvaluateRest(Environment env, Globals globals)
		{
			return EvaluateFormOrFallback(env, globals);
		}
		
		/// <summary>
		/// Tries to read TheList as a list form. If that succeeds, code is generated for it. If
		/// not, the value is bound to Anything and an empty Segment is returned, so that entry adds
		/// no code.
		/// </summary>
		public Flowable EvaluateFormOrFallback(Environment env, Globals globals)
		{
			Environment __Generated__Used__Expression__9;
			Sexp listExpr;
			Flowable head;
			Frame cframe;
			listExpr = env.lookupVariable(Symbols.TheList).getHead();
			head = null;
			cframe = PairFrame.nil;
			// Only the first frame of the match stream is used, through getHead. Any further
			// solutions are ignored.
			if ((head = ExpandListForm(listExpr, cframe, env, globals)) != KStream.theEmptyStream) {
				__Generated__Used__Expression__9 = env.adjoin((Frame)head.getHead());
				return DefineLocalBindings(__Generated__Used__Expression__9, globals);
			} else {
				// BindExpression accepts any value, so this branch catches every TheList that is
				// not in the expected list shape.
				if ((head = BindExpression(listExpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
					__Generated__Used__Expression__9 = env.adjoin((Frame)head.getHead());
					return __Generated__Used__Expression__9.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
				} else {
					throw (new OutOfTheLanguageException(CompoundCache.UnexpectedListForm));
				}
			}
		}
		
		/// <summary>
		/// Pattern that matches anything: it adds an Anything binding to the incoming frame and
		/// returns the frame as the single solution.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Anything, expr));
			return cframe;
		}
		
		/// <summary>
		/// Generates the code for one matched binding entry. It expects ControlName, PropertyName,
		/// ControlType, ControlTypeCompleteName, PropName, DataControlName and DataFieldName to be
		/// bound in env. It also records the data control name in DataControls, defines several
		/// helper variables, and returns a Seq of the generated expressions.
		/// </summary>
		public Flowable DefineLocalBindings(Environment env, Globals globals)
		{
			Flowable isNewDataControl;
			// A name already present in DataControls is not added again. Two entries with the same
			// data control therefore leave it listed once, and rule 5 later runs once per distinct
			// name.
			if (env.lookupVariable(Symbols.SegmentIncludesQuery).apply(env.lookupVariable(Symbols.DataControlName).crossCons(env.lookupVariable(Symbols.DataControls).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
				isNewDataControl = Globals.FALSE;
			} else isNewDataControl = Globals.TRUE;
			((isNewDataControl.getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(Symbols.DataControls, env.lookupVariable(Symbols.ConsSegment).apply(env.lookupVariable(Symbols.DataControlName).crossCons(env.lookupVariable(Symbols.DataControls).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.EmptyDataControlQuery, env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.DataControlName).crossCons(CompoundCache.EmptyName.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ResControl, env.lookupVariable(Symbols.ResArrowReverse).apply(env.lookupVariable(Symbols.AmpId).apply(env.lookupVariable(Symbols.ControlName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ResDataControl, (env.lookupVariable(Symbols.EmptyDataControlQuery).getHead() == Globals.FALSE) ? env.lookupVariable(Symbols.ResArrowReverse).apply(env.lookupVariable(Symbols.AmpId).apply(env.lookupVariable(Symbols.DataControlName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals) : env.lookupVariable(Symbols.Nothing).apply(Compound.nil, null, globals))).forceAllSolutions();
			// ControlBindingComboCollection is given a segment of two assignments only when the
			// control type is one of the accepted complete names. In every other case it is just
			// Globals.TRUE.
			Environment comboEnv = env;
			SymbolAtom comboVar = Symbols.ControlBindingComboCollection;
			Flowable comboValue;
			// IsWellFormed returns TRUE or FALSE as a single value, so getHead is enough to read
			// it.
			if (IsWellFormed(env, globals).getHead() != Globals.FALSE) {
				Flowable segment = env.lookupVariable(Symbols.Segment);
				Flowable sourceArrow = env.lookupVariable(Symbols.ResArrow);
				Flowable sourceAssign = env.lookupVariable(Symbols.ColonEquals);
				Flowable sourceDot = env.lookupVariable(Symbols.DotOp);
				Flowable sourceControl = env.lookupVariable(Symbols.ResControl);
				Flowable sourceId = env.lookupVariable(Symbols.ColonId);
				Compound sourceArgs;
				if (CompoundCache.SourceMemberArgs != null) sourceArgs = CompoundCache.SourceMemberArgs; else {
					sourceArgs = new Compound(CompoundCache.SourceMember, Compound.nil);
					CompoundCache.SourceMemberArgs = sourceArgs;
				}
				// Builds the first assignment: ResArrow(ColonEquals(DotOp(ResControl,
				// ColonId(SourceMember)), ResDataControl)). When the data control name is empty,
				// ResDataControl comes from Nothing instead of a reference.
				Flowable sourceCode = sourceArrow.apply(sourceAssign.apply(sourceDot.apply(sourceControl.crossCons(sourceId.apply(sourceArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ResDataControl).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
				Flowable fieldArrow = env.lookupVariable(Symbols.ResArrow);
				Flowable fieldAssign = env.lookupVariable(Symbols.ColonEquals);
				Flowable fieldDot = env.lookupVariable(Symbols.DotOp);
				Flowable fieldControl = env.lookupVariable(Symbols.ResControl);
				Flowable fieldId = env.lookupVariable(Symbols.ColonId);
				Compound fieldArgs;
				if (CompoundCache.FieldMemberArgs != null) fieldArgs = CompoundCache.FieldMemberArgs; else {
					fieldArgs = new Compound(CompoundCache.FieldMember, Compound.nil);
					CompoundCache.FieldMemberArgs = fieldArgs;
				}
				// The second assignment assigns DataFieldName to the FieldMember member of
				// ResControl. The two assignments are wrapped together in one Segment.
				comboValue = segment.apply(sourceCode.crossCons(fieldArrow.apply(fieldAssign.apply(fieldDot.apply(fieldControl.crossCons(fieldId.apply(fieldArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.DataFieldName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			} else comboValue = Globals.TRUE;
			((Sexp)comboEnv.defineVariable(comboVar, comboValue)).forceAllSolutions();
			Flowable __Generated__Returned__Value__7;
			// With an empty data control name, only the combo collection goes to Seq, and the
			// bindings call below is skipped.
			if (env.lookupVariable(Symbols.EmptyDataControlQuery).getHead() != Globals.FALSE) __Generated__Returned__Value__7 = env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.ControlBindingComboCollection).crossAppend(Compound.nil), null, globals); else {
				Flowable seq = env.lookupVariable(Symbols.Seq);
				Flowable combo = env.lookupVariable(Symbols.ControlBindingComboCollection);
				Flowable bindArrow = env.lookupVariable(Symbols.ResArrow);
				Flowable colonCall = env.lookupVariable(Symbols.ColonCall);
				Flowable outerDot = env.lookupVariable(Symbols.DotOp);
				Flowable innerDot = env.lookupVariable(Symbols.DotOp);
				Flowable bindControl = env.lookupVariable(Symbols.ResControl);
				Flowable bindingsId = env.lookupVariable(Symbols.ColonId);
				Compound bindingsArgs;
				if (CompoundCache.BindingsMemberArgs != null) bindingsArgs = CompoundCache.BindingsMemberArgs; else {
					bindingsArgs = new Compound(CompoundCache.BindingsMember, Compound.nil);
					CompoundCache.BindingsMemberArgs = bindingsArgs;
				}
				Flowable bindingsAccess = innerDot.apply(bindControl.crossCons(bindingsId.apply(bindingsArgs, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable methodId = env.lookupVariable(Symbols.ColonId);
				Compound methodArgs;
				if (CompoundCache.BindingsMethodArgs != null) methodArgs = CompoundCache.BindingsMethodArgs; else {
					methodArgs = new Compound(CompoundCache.BindingsMethod, Compound.nil);
					CompoundCache.BindingsMethodArgs = methodArgs;
				}
				Flowable methodAccess = outerDot.apply(bindingsAccess.crossCons(methodId.apply(methodArgs, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable propName = env.lookupVariable(Symbols.PropName);
				Flowable dataControl = env.lookupVariable(Symbols.ResDataControl);
				Flowable dataField = env.lookupVariable(Symbols.DataFieldName);
				// The literal FALSE is passed as the fourth call argument, between DataFieldName
				// and the BindingOption identifier.
				BooleanAtom falseArgument = Globals.FALSE;
				Flowable optionId = env.lookupVariable(Symbols.ColonId);
				Compound optionArgs;
				if (CompoundCache.BindingOptionArgs != null) optionArgs = CompoundCache.BindingOptionArgs; else {
					optionArgs = new Compound(CompoundCache.BindingOption, Compound.nil);
					CompoundCache.BindingOptionArgs = optionArgs;
				}
				// The call built here applies DotOp(DotOp(ResControl, Bindings member), Bindings
				// method) to PropName, ResDataControl, DataFieldName, FALSE and
				// ColonId(BindingOption), and is wrapped in ResArrow. It is sequenced after the
				// combo collection.
				__Generated__Returned__Value__7 = seq.apply(combo.crossAppend(bindArrow.apply(colonCall.apply(methodAccess.crossCons(propName.crossCons(dataControl.crossCons(dataField.crossCons(((Sexp)falseArgument).crossCons(optionId.apply(optionArgs, null, globals).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			return __Generated__Returned__Value__7;
		}
		
		/// <summary>
		/// Checks whether ControlTypeCompleteName equals KeywordSecond or KeywordFirst. Any
		/// resulting frame counts as TRUE, and no frame gives FALSE.
		/// </summary>
		public Flowable IsWellFormed(Environment env, Globals globals)
		{
			Sexp typeExpr;
			Flowable head;
			Frame cframe;
			typeExpr = env.lookupVariable(Symbols.ControlTypeCompleteName).getHead();
			head = null;
			cframe = PairFrame.nil;
			if ((head = ExpandAlternatives(typeExpr, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
			} else {
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Tries KeywordSecond at once and defers the KeywordFirst test in a promise (label 13).
		/// Interleave merges the two result streams, so a match from either test makes the stream
		/// non-empty.
		/// </summary>
		public Flowable ExpandAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame snap = cframe;
			Flowable head = null;
			head = MatchTrailingKeyword(exp, cframe, env, globals);
			Flowable head__1__254 = head;
			{
				// The state array order (exp, snap, env, globals) must match the casts in call,
				// case 13. snap keeps the frame as it was before the first test.
				Forzable __Generated__SecondClosureArg__264 = (Forzable)new GenericPromise(this, 13, new object[] {exp, snap, env, globals});
				Flowable __Generated__Returned__Value__3 = head__1__254.interleave(__Generated__SecondClosureArg__264);
				return __Generated__Returned__Value__3;
			}
		}
		
		/// <summary>
		/// Matches only when exp equals KeywordFirst by equalp and then passes the frame through
		/// unchanged. It binds nothing.
		/// </summary>
		public Flowable MatchLeadingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordFirst)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// Same as MatchLeadingKeyword, but tests against KeywordSecond.
		/// </summary>
		public Flowable MatchTrailingKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordSecond)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// Accepts only a ListAtom. Its expanded content is matched item by item. Any other
		/// expression gives no solutions.
		/// </summary>
		public Flowable ExpandListForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom) {
				return ExpandListItems(((ListAtom)exp).getExpandedListContent(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty list fails. Otherwise the first item must be an EPair form, and for each frame
		/// it yields, the remaining items are matched through call label 12.
		/// </summary>
		public Flowable ExpandListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable __Generated__TopFlowable__7;
				Flowable head__8__;
				__Generated__TopFlowable__7 = ExpandFunctorForm(exp.car, cframe, env, globals);
				head__8__ = __Generated__TopFlowable__7;
				{
					// The continuation captures the rest of the list, env and globals. The frame
					// produced by ExpandFunctorForm arrives later as the call argument.
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__237 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals});
					return head__8__.flatmap(__Generated__SecondClosureArg__237);
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The remaining list items must not be empty. withEndingAtomToKons turns them into one
		/// expression, which is then matched as a Bag form.
		/// </summary>
		public Flowable ExpandWithEnding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				return ExpandDispatch(exp.withEndingAtomToKons(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ExpandDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandAfterWfeCheck(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp has the functor Bag. On success, the
		/// functor's arguments (the cdr) are matched.
		/// </summary>
		public Flowable ExpandAfterWfeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Bag)) != null) {
				return ExpandRemainingItems(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first Bag argument is bound as ControlType and expanded further. The remaining
		/// arguments go to BindTwoItems through label 11. For example, Bag(T, d, f) yields
		/// ControlType=T, DataControlName=d and DataFieldName=f.
		/// </summary>
		public Flowable ExpandRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable __Generated__TopFlowable__14;
				Flowable head__15__;
				__Generated__TopFlowable__14 = ExpandHead(exp.car, cframe, env, globals);
				head__15__ = __Generated__TopFlowable__14;
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__223 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals});
					return head__15__.flatmap(__Generated__SecondClosureArg__223);
				}
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two items: binds DataControlName to the first and DataFieldName to the
		/// second. Any other length, such as three items, gives the empty stream.
		/// </summary>
		public Flowable BindTwoItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.DataControlName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.DataFieldName, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds ControlType in a new frame and then resolves its complete name and data-binding
		/// property through label 10. The original exp is carried in the state array.
		/// </summary>
		public Flowable ExpandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame head__17__ = null;
			cframe = cframe.addBinding(new Binding(Symbols.ControlType, exp));
			head__17__ = cframe;
			Flowable __Generated__TopFlowable__18;
			Flowable head__19__;
			__Generated__TopFlowable__18 = head__17__;
			head__19__ = __Generated__TopFlowable__18;
			{
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__216 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp, env, globals});
				return head__19__.flatmap(__Generated__SecondClosureArg__216);
			}
		}
		
		/// <summary>
		/// Looks up the data-binding property for the resolved type, then filters each frame with
		/// IsNotExpanded through label 8.
		/// </summary>
		public Flowable ExpandBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __Generated__TopFlowable__20;
			Flowable head__21__;
			__Generated__TopFlowable__20 = ExpandFrame(exp, cframe, env, globals);
			head__21__ = __Generated__TopFlowable__20;
			{
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__215 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {env, globals});
				return head__21__.flatmap(__Generated__SecondClosureArg__215);
			}
		}
		
		/// <summary>
		/// Ignores exp and resolves the complete name of the ControlType bound in cframe.
		/// </summary>
		public Flowable ExpandSelf(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandExecuting(cframe, env, globals);
		}
		
		/// <summary>
		/// Returns FALSE when PropName is null and TRUE otherwise. The label 8 filter then drops
		/// frames whose type has no data-binding property.
		/// </summary>
		public Flowable IsNotExpanded(Environment env, Globals globals)
		{
			if (env.lookupVariable(Symbols.NullQuery).apply(env.lookupVariable(Symbols.PropName).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				Flowable __Generated__Returned__Value__25 = Globals.FALSE;
				return __Generated__Returned__Value__25;
			} else return Globals.TRUE;
		}
		
		public Flowable ExpandFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandWithFrame(cframe, env, globals);
		}
		
		/// <summary>
		/// Calls GetDataBindingPropertyFromTypeCompleteName in the environment extended by cframe.
		/// Each value it yields is bound as PropName in a copy of cframe through label 6.
		/// </summary>
		public Flowable ExpandWithFrame(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			Flowable __Generated__TopFlowable__26;
			Flowable head__27__;
			__Generated__TopFlowable__26 = env.lookupVariable(Symbols.GetDataBindingPropertyFromTypeCompleteName).apply(env.lookupVariable(Symbols.ControlTypeCompleteName).crossCons(Compound.nil), null, globals);
			head__27__ = __Generated__TopFlowable__26;
			{
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__214 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {cframe, env, globals});
				return head__27__.flatmap(__Generated__SecondClosureArg__214);
			}
		}
		
		/// <summary>
		/// Adds the PropName binding. This is the last step of the label 6 continuation, and the
		/// resulting frame is the one solution.
		/// </summary>
		public Flowable BindFormA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.PropName, exp));
			return cframe;
		}
		
		/// <summary>
		/// the_sexecuting runs GetCompleteName against the SymbolTable variable on the bound
		/// ControlType. Each name returned becomes ControlTypeCompleteName through label 5.
		/// </summary>
		public Flowable ExpandExecuting(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe);
			Flowable __Generated__TopFlowable__28;
			Flowable head__29__;
			__Generated__TopFlowable__28 = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.ControlType).crossCons(Compound.nil), null, globals);
			head__29__ = __Generated__TopFlowable__28;
			{
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__215 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {cframe, env, globals});
				return head__29__.flatmap(__Generated__SecondClosureArg__215);
			}
		}
		
		/// <summary>
		/// Adds the ControlTypeCompleteName binding to the captured frame. It is reached only
		/// through call label 5.
		/// </summary>
		public Flowable BindFormHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ControlTypeCompleteName, exp));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for an expression with the functor EPair. Its argument list is then
		/// matched by BindPairForm.
		/// </summary>
		public Flowable ExpandFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair)) != null) {
				return BindPairForm(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two EPair arguments, which are bound to ControlName and PropertyName in
		/// that order. Any other count gives the empty stream.
		/// </summary>
		public Flowable BindPairForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(Symbols.ControlName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.PropertyName, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 2's matcher needs exactly one argument, which must equal one of five keywords. It
		/// starts from an empty frame.
		/// </summary>
		public Flowable ExpandSingleForm(Compound exp, Environment env, Globals globals)
		{
			Frame __Generated__Returned__Value__32;
			__Generated__Returned__Value__32 = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				return ExpandFormTail(exp.car, __Generated__Returned__Value__32, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tests KeywordFifth at once and defers the rest through labels 3, 2, 1 and 0, which test
		/// Fourth, Third, Second and First in turn. Each level interleaves its match with the next
		/// deferred test.
		/// </summary>
		public Flowable ExpandFormTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame snap_1 = cframe;
			Flowable head_2 = null;
			head_2 = MatchKeywordFifth(exp, cframe, env, globals);
			Flowable head__1__255 = head_2;
			{
				Forzable __Generated__SecondClosureArg__218 = (Forzable)new GenericPromise(this, 3, new object[] {exp, snap_1, env, globals});
				Flowable __Generated__Returned__Value__6 = head__1__255.interleave(__Generated__SecondClosureArg__218);
				return __Generated__Returned__Value__6;
			}
		}
		
		/// <summary>
		/// The five keyword matchers differ only in the CompoundCache keyword they compare against
		/// with equalp. Each returns the incoming frame unchanged or the empty stream.
		/// </summary>
		public Flowable MatchKeywordFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordFirst)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchKeywordSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordSecond)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchKeywordThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordThird)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchKeywordFourth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordFourth)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		public Flowable MatchKeywordFifth(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.KeywordFifth)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		
		/// <summary>
		/// Rule 2 returns the cached value EmptyResultValueA. The environment is accepted but not
		/// read.
		/// </summary>
		public Flowable EmptyResultA(Environment env, Globals globals)
		{
			return CompoundCache.EmptyResultValueA;
		}
		
		/// <summary>
		/// Rule 1's matcher needs a single argument equal to NoArgumentsMarker. An empty argument
		/// list, extra arguments or another value give the empty stream.
		/// </summary>
		public Flowable MatchNoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame __Generated__Returned__Value__33;
			__Generated__Returned__Value__33 = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(CompoundCache.NoArgumentsMarker)))) {
				return __Generated__Returned__Value__33;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 1 returns the cached value EmptyResultValueB whatever is in the environment.
		/// </summary>
		public Flowable EmptyResultB(Environment env, Globals globals)
		{
			return CompoundCache.EmptyResultValueB;
		}
		
		/// <summary>
		/// Rule 0's matcher works like MatchNoArguments but compares against NoArgumentsMarkerAlt.
		/// </summary>
		public Flowable MatchNoArgumentsAlt(Compound exp, Environment env, Globals globals)
		{
			Frame __Generated__Returned__Value__34;
			__Generated__Returned__Value__34 = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(CompoundCache.NoArgumentsMarkerAlt)))) {
				return __Generated__Returned__Value__34;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 0 returns the cached value EmptyResultValueC.
		/// </summary>
		public Flowable EmptyResultC(Environment env, Globals globals)
		{
			return CompoundCache.EmptyResultValueC;
		}
		
		/// <summary>
		/// Re-entry point for deferred work. Flatmap continuations receive the current frame as
		/// arg. Promises (labels 0–3 and 13) ignore arg and read exp, frame, env and globals from
		/// the state array. The casts in each case must match the array built where that label is
		/// created.
		/// </summary>
		public override Flowable call(int /* label */ ___label__, object[] /* state */ ___state__, Sexp /* arg */ arg_227) {
			Flowable result_227 = null;
			switch (___label__) {
			case 13:
				result_227 = MatchLeadingKeyword((Sexp)___state__[0], (Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]);
				break;
			case 12:
				result_227 = ExpandWithEnding((Compound)___state__[0], (Frame)(Frame)arg_227, (Environment)___state__[1], (Globals)___state__[2]);
				break;
			case 11:
				result_227 = BindTwoItems((Compound)___state__[0], (Frame)(Frame)arg_227, (Environment)___state__[1], (Globals)___state__[2]);
				break;
			case 10:
				// After ExpandSelf resolves the complete name, each resulting frame goes on to
				// ExpandBody through label 9. That continuation captures this closure's own env
				// field rather than the state entry.
				Flowable closureResult_10 = ExpandSelf((Sexp)___state__[0], (Frame)(Frame)arg_227, (Environment)___state__[1], (Globals)___state__[2]);
				{
					global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__221 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {(Sexp)___state__[0], env, (Globals)___state__[2]});
					result_227 = closureResult_10.flatmap(__Generated__SecondClosureArg__221);
				}
				break;
			case 9:
				result_227 = ExpandBody((Sexp)___state__[0], (Frame)(Frame)arg_227, (Environment)___state__[1], (Globals)___state__[2]);
				break;
			case 8:
				// For a single-value result, the frame passes through only if the value is not
				// FALSE. So a frame survives when IsNotExpanded found a non-null PropName.
				Flowable head_11 = null;
				head_11 = IsNotExpanded(((Environment)___state__[0]).adjoin((Frame)(Frame)arg_227), (Globals)___state__[1]);
				if (head_11 == KStream.theEmptyStream) {
					result_227 = KStream.theEmptyStream;
				} else if (head_11.isSingletonStream()) {
					if (head_11 != Globals.FALSE) {
						return arg_227;
					}
					result_227 = KStream.theEmptyStream;
				} else {
					Flowable closureResult_11 = result_227;
					{
						global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__219 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {head_11});
						return closureResult_11.flatmap(__Generated__SecondClosureArg__219);
					}
				}
				break;
			// Label 7 yields the captured stream when the incoming value is not FALSE and the
			// empty stream otherwise.
			case 7:
				if (arg_227 != Globals.FALSE) {
					result_227 = (Flowable)___state__[0];
				} else {
					return KStream.theEmptyStream;
				}
				break;
			case 6:
				result_227 = BindFormA((Sexp)(Sexp)arg_227, (Frame)___state__[0], (Environment)___state__[1], (Globals)___state__[2]);
				break;
			case 5:
				result_227 = BindFormHead((Sexp)(Sexp)arg_227, (Frame)___state__[0], (Environment)___state__[1], (Globals)___state__[2]);
				break;
			case 4:
				// Assigns the adjoined environment to the static InternalFunction.addjoinresult
				// before use, which overwrites whatever was there on every call. It then evaluates
				// EmptyResultA in that environment.
				InternalFunction.addjoinresult = env.adjoin((Frame)(Frame)arg_227.getHead());
				result_227 = EmptyResultA(InternalFunction.addjoinresult, (Globals)___state__[0]);
				break;
			case 3:
				// Labels 3, 2 and 1 each test one keyword and interleave it with a promise for the
				// next-lower label. Label 0 ends the chain with KeywordFirst.
				Flowable closureResult_22 = MatchKeywordFourth((Sexp)___state__[0], (Frame)(Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]);
				{
					Forzable __Generated__SecondClosureArg__225 = (Forzable)new GenericPromise(this, 2, new object[] {(Sexp)___state__[0], (Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]});
					result_227 = closureResult_22.interleave(__Generated__SecondClosureArg__225);
				}
				break;
			case 2:
				Flowable closureResult_23 = MatchKeywordThird((Sexp)___state__[0], (Frame)(Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]);
				{
					Forzable __Generated__SecondClosureArg__226 = (Forzable)new GenericPromise(this, 1, new object[] {(Sexp)___state__[0], (Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]});
					result_227 = closureResult_23.interleave(__Generated__SecondClosureArg__226);
				}
				break;
			case 1:
				Flowable closureResult_24 = MatchKeywordSecond((Sexp)___state__[0], (Frame)(Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]);
				{
					Forzable __Generated__SecondClosureArg__227 = (Forzable)new GenericPromise(this, 0, new object[] {(Sexp)___state__[0], (Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]});
					result_227 = closureResult_24.interleave(__Generated__SecondClosureArg__227);
				}
				break;
			case 0:
				result_227 = MatchKeywordFirst((Sexp)___state__[0], (Frame)___state__[1], (Environment)___state__[2], (Globals)___state__[3]);
				break;
			}
			return result_227;
		}

        /// <summary>
        /// Selects which rule apply runs. It is set once by the constructor and copied by getcopy.
        /// </summary>
        public int closureid = 0;

		/// <summary>
		/// Only the environment is kept, through the base class. The globals argument is not
		/// stored.
		/// </summary>
		public WfeRuleClosure(int cid,Environment env,Globals globals):base(env) {
			this.closureid = cid;
		}

        /// <summary>
        /// Matches args for the selected rule and, on success, evaluates the body in env extended
        /// by the first frame. exp is the caller's expression and is used only when matching fails,
        /// or to detect a CallXOperator call in rule 2.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable expresult = null;
			Flowable head = null;

			switch (closureid)
			{
				case 5:
					head = MatchSingleArgument(args, env, globals);
					if (head != KStream.theEmptyStream) {
						expresult = EvaluateGuardedBody(env.adjoin((Frame)head.getHead()), globals);
					}
				break;
				case 4:
					head = MatchSingleTarget(args, env, globals);
					if (head != KStream.theEmptyStream) {
						expresult = EvaluateRest(env.adjoin((Frame)head.getHead()), globals);
					}
				break;
				case 3:
					// Rule 3 runs only with no arguments. An empty frame is adjoined so that
					// RunProgram's definitions go into a fresh scope instead of the closure
					// environment.
					if (args == Compound.nil) {
						head = PairFrame.nil;
						expresult = RunProgram(env.adjoin((Frame)head.getHead()), globals);
					} else {
						head = KStream.theEmptyStream;
					}
				break;
				case 2:
					head = ExpandSingleForm(args,env,globals);
					if (head != KStream.theEmptyStream) {
						// For a plain call, rule 2 yields one value. Under CallXOperator, label 4
						// maps every matching frame to the result, producing a stream with one
						// value per keyword match.
						if (exp != Symbols.CallXOperator) {
							expresult = EmptyResultA(env.adjoin((Frame)head.getHead()),globals); 
						} else {
							Flowable __Generated__TopFlowable__11;
							Flowable head__12__ = null;
							__Generated__TopFlowable__11 = head;
							head__12__ = __Generated__TopFlowable__11;
							{
								global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction __Generated__SecondClosureArg__14 = (global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {globals});
								expresult = head__12__.flatmap(__Generated__SecondClosureArg__14);
							}
						}
					}
				break;
				case 1:
					head = MatchNoArguments(args,env,globals);
					if (head != KStream.theEmptyStream) {
						expresult = EmptyResultB(env.adjoin((Frame)head.getHead()),globals);
					}
				break;
				case 0:
					head = MatchNoArgumentsAlt(args,env,globals);
					if (head != KStream.theEmptyStream) {
						expresult = EmptyResultC(env.adjoin((Frame)head.getHead()),globals);
					}
				break;
			}
			// When matching fails: a CallXOperator call gets no solutions, a symbol expression is
			// returned as is, and anything else raises OutOfTheLanguageException. An id outside
			// 0–5 leaves head null, so this block is skipped and null is returned.
			if (head == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperator) {
					expresult = KStream.theEmptyStream;
				} else if (exp is SymbolAtom == true) {
					expresult = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return expresult;
		}

		/// <summary>
		/// Rebinds the same rule to another environment. Passing null for globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env) {
			return new WfeRuleClosure(closureid, env, null);
		}
	}
}
