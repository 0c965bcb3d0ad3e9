/*
 * Implements four rewriting rules for an s-expression runtime, with closureid choosing which one
 * runs. Each rule matches the argument list against a fixed pattern and binds the pattern
 * variables in a frame. It then adjoins that frame to the closure's environment and builds a
 * replacement expression from operators looked up by symbol. Ids 3 and 0 take a seven-part
 * VbSubDecl form, rewrite its Body and prepend sender and event-args VbArg parameters. Id 2
 * expands a three-VbArg segment into row definitions, and id 1 forwards one expression with a
 * newly constructed argument object. Multi-step matches continue through flatmap and
 * GenericInternalFunction, which call back into call with a label and a state array.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Serializable closure whose rule is fixed at construction by closureid; the environment it
	/// matches against and evaluates in is the one handed to the base ClosureAtom constructor.
	/// </summary>
	[Serializable]
	public class RuleClosure2 : ClosureAtom
	{
		/// <summary>
		/// Entry match for id 3. It accepts only a list of exactly one element: (form) passes,
		/// while () and (a b) give the empty stream. Matching starts from the empty PairFrame, so
		/// no earlier bindings are carried in.
		/// </summary>
		public Flowable ProveGoalList(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			if (!( exp == Compound.nil || exp.cdr != Compound.nil ))
			{
				return ProveGoal((Sexp)exp.car, pframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Succeeds only when the expression is a form headed by VbSubDeclKeyword; the operands are
		/// the cdr of that form.
		/// </summary>
		public Flowable ProveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper's result replaces exp and is null on a mismatch, so the cast to Compound
			// below runs only on a matched form.
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return BindRuleHeadFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the seven operands in order to Modifiers, Type, MethodName, Args, Imps, Body and
		/// HandlesName. Any other count fails with the empty stream, so no partial frame escapes.
		/// On success the frame itself is returned as the result, and callers read it back with
		/// getHead.
		/// </summary>
		public Flowable BindRuleHeadFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Runs after a successful id 3 match, with env holding the seven head bindings. It first
		/// replaces Body, then rebuilds the whole declaration from the bindings.
		/// </summary>
		public Flowable RunAssertion(Environment env, Globals globals)
		{
			// Body becomes a Seq of the RubyEventCellValueNeededParameterCorrection result for
			// (EventArgsName Args), followed by the old Body via crossAppend. forceAllSolutions
			// makes the assignment happen now, which matters because the return expression below
			// looks Body up again.
			env.setVariable(
			SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventCellValueNeededParameterCorrection).apply(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(Compound.nil)), (Flowable) null, globals).crossAppend(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// Returns a one-element Seq of ChangeRubyEventParamsToWfcEvents applied to two things:
			// a Segment of two VbArg forms, (FALSE (constructor NewEventSenderArg)
			// EventSenderName) and (FALSE (constructor NewEventArgs) EventArgsName), and a
			// VbSubDecl rebuilt from the seven bound values using the updated Body.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Compound.nil), (Flowable) null, globals).crossCons(CachedCompounds.EventSenderName.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Compound.nil), (Flowable) null, globals).crossCons(CachedCompounds.EventArgsName.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Compound.nil))))))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
		}
		/// <summary>
		/// Entry match for id 2: exactly two arguments, bound to EventParamName and Args, such as
		/// (e seg). Any other length fails with the empty stream.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				pframe = pframe.addBinding(new Binding(SymbolTable2.EventParamName, exp.car));
				exp = exp.cdr;
				pframe = pframe.addBinding(new Binding(SymbolTable2.Args, exp.car));
				exp = exp.cdr;
				return pframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Only forwards to SolveWithEnvironment; env already holds the id 2 bindings.
		/// </summary>
		public Flowable SolveQuery(Environment env, Globals globals)
		{
			return SolveWithEnvironment(env, globals);
		}
		/// <summary>
		/// Matches the first element of the Args value against a segment of exactly three VbArg
		/// forms. On success, the first solution frame (F1 to F3, Type1 to Type3, RowBuffer,
		/// StartLocation, ReadPriorRows) is adjoined and ExpandRuleSet builds the replacement. Only
		/// that first solution is used.
		/// </summary>
		public Flowable SolveWithEnvironment(Environment env, Globals globals)
		{
			Sexp argsHead = env.lookupVariable(SymbolTable2.Args).getHead();
			Flowable match = null;
			Frame afrm = PairFrame.nil;
			// The comparison is by reference against the shared empty stream, which every failing
			// matcher in this class returns.
			if (( match = ProveSegment(argsHead, afrm, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return ExpandRuleSet(env, globals);
			}
			// On failure an empty frame is adjoined and the result is an empty Segment. So once
			// the two-argument pattern has matched, id 2 never reaches apply's failure handling.
			match = PairFrame.nil;
			env = env.adjoin((Frame)match.getHead());
			return env.lookupVariable(SymbolTable2.Segment).apply(Compound.nil, (Flowable) null, globals);
		}
		/// <summary>
		/// First applies LogDifferentBehaviorEwi to (UnboundReadDataName) and forces it, so that
		/// call takes effect even though its result is dropped. It then builds three definitions
		/// whose names come from the matched segment variables RowBuffer, StartLocation and
		/// ReadPriorRows.
		/// </summary>
		public Flowable ExpandRuleSet(Environment env, Globals globals)
		{
			Flowable logEwi = env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi);
			Compound readDataArgs;
			// Static lazy cache: the one-element argument list is built on first use and then
			// reused by every later call, across all closures of this class.
			if (CachedCompounds.EventCompoundSlot08 != null)
				readDataArgs = CachedCompounds.EventCompoundSlot08;
			else
				CachedCompounds.EventCompoundSlot08 = readDataArgs = new Compound(CachedCompounds.UnboundReadDataName, Compound.nil);
			logEwi.apply(readDataArgs, (Flowable) null, globals).forceAllSolutions();
			Flowable segment = env.lookupVariable(SymbolTable2.Segment),
				def = env.lookupVariable(SymbolTable2.DefKeyword),
				rowBuffer = env.lookupVariable(SymbolTable2.RowBuffer),
				constructor = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound rowTypeArgs;
			// Slot 14 is also read at the second row-type lookup below, so both sites pass the
			// same compound.
			if (CachedCompounds.EventCompoundSlot14 != null)
				rowTypeArgs = CachedCompounds.EventCompoundSlot14;
			else
				CachedCompounds.EventCompoundSlot14 = rowTypeArgs = new Compound(CachedCompounds.DataGridViewRowTypeName, Compound.nil);
			Flowable rowType = constructor.apply(rowTypeArgs, (Flowable) null, globals),
				valInArray = env.lookupVariable(SymbolTable2.ValInArrayKeyword),
				dot = env.lookupVariable(SymbolTable2.DotKeyword),
				eventObjectId = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewEventObjectName).crossCons(Compound.nil), (Flowable) null, globals),
				idKeyword = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound rowsArgs;
			if (CachedCompounds.EventCompoundSlot33 != null)
				rowsArgs = CachedCompounds.EventCompoundSlot33;
			else
				CachedCompounds.EventCompoundSlot33 = rowsArgs = new Compound(CachedCompounds.RowsName, Compound.nil);
			// Builds Dot(Id NewEventObjectName, Id Rows), the collection that ValInArray indexes
			// below.
			Flowable rowsAccess = dot.apply(eventObjectId.crossCons(idKeyword.apply(rowsArgs, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals),
				dot2 = env.lookupVariable(SymbolTable2.DotKeyword),
				eventParamId = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Compound.nil), (Flowable) null, globals),
				idKeyword2 = env.lookupVariable(SymbolTable2.IdKeyword);
			Compound rowIndexArgs;
			if (CachedCompounds.EventCompoundSlot31 != null)
				rowIndexArgs = CachedCompounds.EventCompoundSlot31;
			else
				CachedCompounds.EventCompoundSlot31 = rowIndexArgs = new Compound(CachedCompounds.RowIndexName, Compound.nil);
			// ValInArray receives the rows access and Dot(Id EventParamName, Id RowIndex) as its
			// operands. The Def gets, in order, the RowBuffer name, the row type and that indexed
			// value.
			Flowable rowBufferDef = def.apply(rowBuffer.crossCons(rowType.crossCons(valInArray.apply(rowsAccess.crossCons(dot2.apply(eventParamId.crossCons(idKeyword2.apply(rowIndexArgs, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals),
				def2 = env.lookupVariable(SymbolTable2.DefKeyword),
				startLocation = env.lookupVariable(SymbolTable2.StartLocation),
				constructor2 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound rowTypeArgs2;
			// Rechecks slot 14, which the block above has already filled, so the same compound is
			// reused here.
			if (CachedCompounds.EventCompoundSlot14 != null)
				rowTypeArgs2 = CachedCompounds.EventCompoundSlot14;
			else
				CachedCompounds.EventCompoundSlot14 = rowTypeArgs2 = new Compound(CachedCompounds.DataGridViewRowTypeName, Compound.nil);
			// The outer Segment lists three Defs in order. The first is rowBufferDef. The second
			// is StartLocation, typed by the row type and set to Id of RowBuffer. The third is
			// ReadPriorRows, typed by BooleanKeyword applied to no arguments and set to FALSE.
			return segment.apply(rowBufferDef.crossCons(def2.apply(startLocation.crossCons(constructor2.apply(rowTypeArgs2, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.RowBuffer).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ReadPriorRows).crossCons(env.lookupVariable(SymbolTable2.BooleanKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(Globals.FALSE.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals);
		}
		/// <summary>
		/// Succeeds only when the Args head is a SegmentAtom; its contents go to the three-step
		/// chain below.
		/// </summary>
		public Flowable ProveSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ProveSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// First step of the segment match: element one must be a three-part VbArg bound to F1,
		/// Type1 and RowBuffer. Each resulting frame is continued by call label 2, with the
		/// remaining elements, env and globals packed into the state array in that order.
		/// </summary>
		public Flowable ProveSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable frames = ProveSubgoal(exp.car, cframe, env, globals);
				RuleClosure2 pthis = this;
				int cid = 2;
				object[] _s_ = new object[3]
				{	exp.cdr, env, globals};
				return frames.flatmap(new GenericInternalFunction(pthis, cid, _s_));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Second step, reached through call label 2 with the frame from step one. Element two must
		/// be a VbArg bound to F2, Type2 and StartLocation; label 1 then continues with the rest.
		/// </summary>
		public Flowable ProveConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable frames = ProveCallBody(exp.car, cframe, env, globals);
				RuleClosure2 pthis = this;
				int cid = 1;
				object[] _s_ = new object[3]
				{	exp.cdr, env, globals};
				return frames.flatmap(new GenericInternalFunction(pthis, cid, _s_));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Final step: exactly one element may remain, so the whole segment must hold three VbArg
		/// forms. A four-element segment, for example, fails here with the empty stream.
		/// </summary>
		public Flowable ProveTermList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!( exp == Compound.nil || exp.cdr != Compound.nil ))
			{
				return ProveCallForm(exp.car, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Applies the same VbArgKeyword check as the earlier steps. The incoming cframe already
		/// carries the earlier bindings, which addBinding extends.
		/// </summary>
		public Flowable ProveCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindThreeArgFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the third form's operands to F3, Type3 and ReadPriorRows; a count other than three
		/// fails.
		/// </summary>
		public Flowable BindThreeArgFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F3, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type3, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.ReadPriorRows, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Step-two check: the element must be headed by VbArgKeyword before its operands are
		/// bound.
		/// </summary>
		public Flowable ProveCallBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindThreeArgFrameAlt(((Compound) exp).cdr, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the second form's operands to F2, Type2 and StartLocation; a count other than
		/// three fails.
		/// </summary>
		public Flowable BindThreeArgFrameAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type2, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.StartLocation, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Step-one check: the first segment element must be headed by VbArgKeyword.
		/// </summary>
		public Flowable ProveSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindTripleFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Binds the first form's operands to F1, Type1 and RowBuffer; a count other than three
		/// fails.
		/// </summary>
		public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type1, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.RowBuffer, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Entry match for id 1: exactly one argument, bound to Exp. Both () and lists of two or
		/// more fail.
		/// </summary>
		public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			if (!( exp == Compound.nil || exp.cdr != Compound.nil ))
			{
				pframe = pframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				return pframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Defines ColArgs in the adjoined environment as New applied to (constructor
		/// RowEventArgsTypeName) and (Param). The definition is forced before the return expression
		/// looks ColArgs up. It then passes Exp and ColArgs to ChangeCallEventParams.
		/// </summary>
		public Flowable DefineRelation(Environment env, Globals globals)
		{
			Environment target = env;
			SymbolAtom name = SymbolTable2.ColArgs;
			Flowable newCall = env.lookupVariable(SymbolTable2.NewKeyword),
				constructor = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			Compound rowEventArgsType;
			if (CachedCompounds.EventCompoundSlot28 != null)
				rowEventArgsType = CachedCompounds.EventCompoundSlot28;
			else
				CachedCompounds.EventCompoundSlot28 = rowEventArgsType = new Compound(CachedCompounds.RowEventArgsTypeName, Compound.nil);
			target.defineVariable(name, newCall.apply(constructor.apply(rowEventArgsType, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Entry match for id 0, with the same single-element shape as ProveGoalList.
		/// </summary>
		public Flowable ProveAlternatives(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			if (!( exp == Compound.nil || exp.cdr != Compound.nil ))
			{
				return ProveFormVariant((Sexp)exp.car, pframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same VbSubDeclKeyword check as ProveGoal, used on the id 0 path.
		/// </summary>
		public Flowable ProveFormVariant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (( exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return BindRuleHeadFrameAlt(((Compound) exp).cdr, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same seven-operand binding as BindRuleHeadFrame, used on the id 0 path.
		/// </summary>
		public Flowable BindRuleHeadFrameAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Id 0 counterpart of RunAssertion. Body becomes a Seq of RubyEventRowParameterCorrection
		/// applied to (EventArgsName Args Body), so the old Body is passed into the correction
		/// instead of being appended after it. The returned form is built exactly as in
		/// RunAssertion.
		/// </summary>
		public Flowable ProveUsingQuery(Environment env, Globals globals)
		{
			env.setVariable(
			SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventRowParameterCorrection).apply(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil))), (Flowable) null, globals).crossAppend(Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Compound.nil), (Flowable) null, globals).crossCons(CachedCompounds.EventSenderName.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Compound.nil), (Flowable) null, globals).crossCons(CachedCompounds.EventArgsName.crossCons(Compound.nil))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Compound.nil))))))), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction, where the label picks the step. Labels 2
		/// and 1 expect state (rest, env, globals) and a Frame as arg. Labels 3 and 0 expect only
		/// globals in state and adjoin the solution's head frame to this closure's own env.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _r_ = null;
			switch (label)
			{
				case 3:
					// The adjoined environment is kept in the static
					// InternalFunction.addjoinresult before being passed on.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					_r_ = RunAssertion(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
				case 2:
					_r_ = ProveConjunction((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					_r_ = ProveTermList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					_r_ = ProveUsingQuery(InternalFunction.addjoinresult, ((Globals)state[0]));
					break;
			}
			return _r_;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; it is set once from the constructor
		/// argument.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args for the rule chosen by closureid and, on success, runs its body in env
		/// extended with the match frame. exp acts as a mode flag: when it equals CallXOperator,
		/// ids 3 and 0 defer their body through flatmap with labels 3 and 0 instead of running it
		/// on the head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _r_ = null, frame = null;
			switch (closureid)
			{
				case 3:
					frame = ProveGoalList(args, env, globals);
					if (!( frame == KStream.theEmptyStream ))
					{
						if (!( exp == SymbolTable2.CallXOperator ))
						{
							_r_ = RunAssertion(env.adjoin((Frame)frame.getHead()), globals);
						}
						else
						{
							object[] _s_ = new object[1]
				{	globals};
							Flowable frames = frame;
							RuleClosure2 pthis = this;
							int cid = 3;
							_r_ = frames.flatmap(new GenericInternalFunction(pthis, cid, _s_));
						}
					}
					break;
				case 2:
					frame = BindPairFrame(args, env, globals);
					if (!( frame == KStream.theEmptyStream ))
					{
						_r_ = SolveQuery(env.adjoin((Frame)frame.getHead()), globals);
					}
					break;
				case 1:
					frame = BindSingleFrame(args, env, globals);
					if (!( frame == KStream.theEmptyStream ))
					{
						_r_ = DefineRelation(env.adjoin((Frame)frame.getHead()), globals);
					}
					break;
				case 0:
					frame = ProveAlternatives(args, env, globals);
					if (!( frame == KStream.theEmptyStream ))
					{
						if (!( exp == SymbolTable2.CallXOperator ))
						{
							_r_ = ProveUsingQuery(env.adjoin((Frame)frame.getHead()), globals);
						}
						else
						{
							object[] _s_ = new object[1]
				{	globals};
							Flowable frames = frame;
							RuleClosure2 pthis = this;
							int cid = 0;
							_r_ = frames.flatmap(new GenericInternalFunction(pthis, cid, _s_));
						}
					}
					break;
			}
			// Failure handling shared by all ids. With CallXOperator the result is the empty
			// stream. With any other SymbolAtom, that symbol is returned unchanged. Anything else
			// raises OutOfTheLanguageException.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.CallXOperator)
				{
					_r_ = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					_r_ = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return _r_;
		}
		
		/// <summary>
		/// The copy keeps the rule id and binds it to the given environment; passing null globals
		/// has no effect, since the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure2(closureid, env, null);
		}
	}
}
