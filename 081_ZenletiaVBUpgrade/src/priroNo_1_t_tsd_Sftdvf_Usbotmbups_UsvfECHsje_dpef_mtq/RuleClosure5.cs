/*
 * Implements four rewrite rules, selected by the closure id, that match an argument list into a
 * binding frame and, on a match, evaluate a body in the closure's environment extended by that
 * frame. Ids 0 and 3 bind one expression and pass it, along with a freshly built cell-event-args
 * object, to ChangeCallEventParams. Id 2 matches a seven-part VbSubDeclKeyword form and rewrites
 * it into a sequence holding a new declaration whose name has ExName appended. Id 1 matches a
 * segment of exactly four VbArgKeyword entries and produces a segment of four definitions.
 * Multi-step matching runs through flatmap continuations that re-enter call with a label selecting
 * the next matcher, and when no rule matches, apply returns the empty stream, the input symbol, or
 * throws, depending on its exp argument.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Each instance carries a closureid fixed at construction; getcopy keeps that id, so a copy
	/// runs the same rule under a new environment.
	/// </summary>
	[Serializable]
	public class RuleClosure5:ClosureAtom
	{
		/// <summary>
		/// Matches an argument list of exactly one element and binds it to Exp. A nil or longer
		/// list yields the empty stream, which apply treats as no match. Example: (x) binds Exp to
		/// x; (x y) fails.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule id 3. Defines ColArgs as NewKeyword applied to a constructor call on
		/// CellEventArgsTypeName and a ParamKeyword call with no arguments, then applies
		/// ChangeCallEventParams to Exp and ColArgs.
		/// </summary>
		public Flowable ProcessDefinition(Environment env, Globals globals)
		{
			// newenv is the same object as env, so the definition made through it is visible to
			// the lookups on the following lines.
			Environment newenv = env;
			SymbolAtom sym = SymbolTable2.ColArgs;
			Flowable f = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable f2 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			// forceAllSolutions makes the definition take effect at once, which the return
			// statement relies on when it reads ColArgs back. The constructor argument is created
			// on first use and kept in CachedCompounds.EventCompoundSlot38; later calls, including
			// those from DefineSymbolRule, reuse that object.
			newenv.defineVariable(sym, f.apply(f2.apply(CachedCompounds.EventCompoundSlot38 ?? (CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule id 2: the argument list must hold exactly one expression, which
		/// is then checked as a VbSubDeclKeyword call starting from an empty frame.
		/// </summary>
		public Flowable MatchFirstExpression(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctorCall(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a call of the given functor;
		/// otherwise its result is cast to Compound, whose cdr is the argument list.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return BindSevenArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the seven declaration parts in order: Modifiers, Type, MethodName, Args, Imps,
		/// Body, HandlesName. Any other length gives the empty stream, so a six- or eight-part
		/// declaration is not rewritten by this rule.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 7)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Body, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, exp.car));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule id 2, run directly from apply or once per frame from call label 3.
		/// </summary>
		public Flowable ExecuteRuleBody(Environment env, Globals globals)
		{
			// Replaces Body with a Seq whose items are the list returned by
			// RubyEventCellValueNeededExParameterCorrection for EventArgsName and Args, followed
			// by the old Body. This statement must come first, because the declaration built on
			// the next line reads Body again and so receives the wrapped version.
			env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventCellValueNeededExParameterCorrection).apply(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(Compound.nil)), null, globals).crossAppend(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Returns a one-item Seq of ChangeRubyEventParamsToWfcEvents applied to two arguments.
			// The first is a segment of two VbArgKeyword parameters, each built from FALSE, a
			// constructor of NewEventSenderArg or NewEventArgs, and the name EventSenderName or
			// EventArgsName. The second is a VbSubDeclKeyword form that keeps the other six parts
			// but names the method with StringAppend of MethodName and ExName.
			return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply((Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.EventSenderName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply((Globals.FALSE).crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.EventArgsName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.MethodName).crossCons(CachedCompounds.ExName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Entry matcher for rule id 1: requires exactly two arguments, bound to EventParamName and
		/// Args; any other count fails with the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.EventParamName, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Args, exp.car));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule id 1; delegates straight to SolveHeadAndRun.
		/// </summary>
		public Flowable RunRule(Environment env, Globals globals)
		{
			return SolveHeadAndRun(env, globals);
		}
		/// <summary>
		/// Reads the head of Args and tries to match it as a segment of four VbArgKeyword entries.
		/// On success, the first resulting frame extends the environment and SolveRuleBody builds
		/// the replacement. Otherwise an empty frame is adjoined, and the result of applying
		/// Segment to an empty argument list is returned.
		/// </summary>
		public Flowable SolveHeadAndRun(Environment env, Globals globals)
		{
			Sexp f = env.lookupVariable(SymbolTable2.Args).getHead();
			Flowable f2 = null;
			Frame cframe = PairFrame.nil;
			// MatchSegmentAtom returns the empty stream both for a head that is not a segment and
			// for a segment that fails any element check, so both cases take the else branch.
			if ((f2 = MatchSegmentAtom(f, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the frame stream, its first solution, is used.
				env = env.adjoin((Frame)f2.getHead());
				return SolveRuleBody(env, globals);
			}
			else
			{
				f2 = PairFrame.nil;
				env = env.adjoin((Frame)f2.getHead());
				return env.lookupVariable(SymbolTable2.Segment).apply(Compound.nil, null, globals);
			}
		}
		/// <summary>
		/// Logs UnboundReadDataExName through LogDifferentBehaviorEwi, then builds a segment of
		/// four definitions. The names defined are the values matched as the third argument of each
		/// VbArgKeyword entry, held in RowBuffer, StartLocation, Offset and ApproximatePosition.
		/// </summary>
		public Flowable SolveRuleBody(Environment env, Globals globals)
		{
			Flowable q = env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi);
			// Forced immediately so the log call runs before the segment is built; its result is
			// not kept.
			q.apply(CachedCompounds.EventCompoundSlot07 ?? (CachedCompounds.EventCompoundSlot07 = new Compound(CachedCompounds.UnboundReadDataExName, Compound.nil)), null, globals).forceAllSolutions();
			Flowable f = env.lookupVariable(SymbolTable2.Segment);
			Flowable f2 = env.lookupVariable(SymbolTable2.DefKeyword);
			Flowable f3 = env.lookupVariable(SymbolTable2.RowBuffer);
			Flowable f4 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			// f5 is the constructor call for DataGridViewRowTypeName. Its compound is cached in
			// EventCompoundSlot14 and reused for the second definition below.
			Flowable f5 = f4.apply(CachedCompounds.EventCompoundSlot14 ?? (CachedCompounds.EventCompoundSlot14 = new Compound(CachedCompounds.DataGridViewRowTypeName, Compound.nil)), null, globals);
			Flowable f6 = env.lookupVariable(SymbolTable2.ValInArrayKeyword);
			Flowable f7 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable f8 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewEventObjectName).crossCons(Compound.nil), null, globals);
			Flowable f9 = env.lookupVariable(SymbolTable2.IdKeyword);
			// f10 is DotKeyword over Id(NewEventObjectName) and Id(RowsName).
			Flowable f10 = f7.apply(f8.crossCons(f9.apply(CachedCompounds.EventCompoundSlot33 ?? (CachedCompounds.EventCompoundSlot33 = new Compound(CachedCompounds.RowsName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable f11 = env.lookupVariable(SymbolTable2.DotKeyword);
			Flowable f12 = env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Compound.nil), null, globals);
			Flowable f13 = env.lookupVariable(SymbolTable2.IdKeyword);
			// f14 is the first definition: DefKeyword over the RowBuffer value, the row
			// constructor, and ValInArrayKeyword indexing f10 by a Dot of EventParamName and
			// RowIndexName. Example: with EventParamName bound to e, the index is Dot(Id(e),
			// Id(RowIndexName)).
			Flowable f14 = f2.apply(f3.crossCons(f5.crossCons(f6.apply(f10.crossCons(f11.apply(f12.crossCons(f13.apply(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			Flowable f15 = env.lookupVariable(SymbolTable2.DefKeyword);
			Flowable f16 = env.lookupVariable(SymbolTable2.StartLocation);
			Flowable f17 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			// Builds a Segment of f14 and three more DefKeyword forms, in this order.
			// StartLocation gets the row type and is initialised from Id(RowBuffer). Offset gets
			// IntegerKeyword with ZeroValue, and ApproximatePosition gets IntegerKeyword with
			// MinusOneValue.
			return f.apply(f14.crossCons(f15.apply(f16.crossCons(f17.apply(CachedCompounds.EventCompoundSlot14 ?? (CachedCompounds.EventCompoundSlot14 = new Compound(CachedCompounds.DataGridViewRowTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.RowBuffer).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.Offset).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(CachedCompounds.ZeroValue.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ApproximatePosition).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Compound.nil, null, globals).crossCons(CachedCompounds.MinusOneValue.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Succeeds only for a SegmentAtom, whose segmentValue list is handed to the element chain
		/// together with the current frame.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentElements((((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the first segment element to bind F1, Type1 and RowBuffer, then continues with
		/// the rest of the list through call label 2 for each resulting frame. Example: four
		/// three-argument VbArgKeyword calls pass labels 2, 1 and 0 in turn and yield one frame
		/// with twelve bindings; a three- or five-element segment fails at the last step.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchClauseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second link of the chain: the second element must be a three-argument VbArgKeyword call
		/// binding F2, Type2 and StartLocation; the remaining elements continue through label 1.
		/// </summary>
		public Flowable MatchSecondElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Third link: binds F3, Type3 and Offset from the third element, then continues with label
		/// 0.
		/// </summary>
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchThreeArgFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last link: exactly one element must remain, which makes the whole segment exactly four
		/// elements long.
		/// </summary>
		public Flowable MatchSingleFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFunctorHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the fourth element, whose arguments go to F4, Type4 and ApproximatePosition.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// cframe arrives holding the bindings from the three earlier elements and gains three
		/// more.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F4, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type4, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.ApproximatePosition, exp.car));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Functor check for the third segment element.
		/// </summary>
		public Flowable MatchThreeArgFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindThreeVariables(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThreeVariables(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F3, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type3, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Offset, exp.car));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Functor check for the second segment element.
		/// </summary>
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindThreeClauses(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindThreeClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F2, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type2, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.StartLocation, exp.car));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Functor check for the first segment element.
		/// </summary>
		public Flowable MatchClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The third argument bound here, RowBuffer, is later used by SolveRuleBody as the name in
		/// the first definition.
		/// </summary>
		public Flowable BindClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.F1, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.Type1, exp.car));
				exp = (Compound)(exp.cdr);
				cframe = cframe.addBinding(new Binding(SymbolTable2.RowBuffer, exp.car));
				exp = (Compound)(exp.cdr);
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matcher for rule id 0, with the same shape as BindSingleArgument.
		/// </summary>
		public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule id 0; performs the same definition and ChangeCallEventParams call as
		/// ProcessDefinition and shares the compound cached in EventCompoundSlot38.
		/// </summary>
		public Flowable DefineSymbolRule(Environment env, Globals globals)
		{
			Environment newenv = env;
			SymbolAtom sym = SymbolTable2.ColArgs;
			Flowable f = env.lookupVariable(SymbolTable2.NewKeyword);
			Flowable f2 = env.lookupVariable(SymbolTable2.ConstructorKeyword);
			newenv.defineVariable(sym, f.apply(f2.apply(CachedCompounds.EventCompoundSlot38 ?? (CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation entry used by flatmap. label selects the step, and state carries the values
		/// captured when the GenericInternalFunction was created. Labels 0 to 2 take arg as the
		/// next frame, while label 3 reads its frame as the head of arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					// Extends the closure's own env field, not an environment from state, and
					// stores the result in the static InternalFunction.addjoinresult before
					// passing it on.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteRuleBody(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					// state holds the remaining segment elements, the environment and globals, in
					// that order, as packed by the caller.
					result = MatchSecondElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = MatchFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = MatchSingleFunctor((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which of the four rules apply runs; set from the constructor argument.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public RuleClosure5(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Dispatches on closureid, attempts the rule's match, and runs its body on the first
		/// frame. For rule 2, an exp equal to CallXOperator makes the body run per frame through
		/// call label 3 instead of directly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			// An id outside 0 to 3 leaves both bindings and result null, so null is returned.
			switch (closureid)
			{
				case 3:
					bindings = BindSingleArgument(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = ProcessDefinition(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = MatchFirstExpression(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						if (exp != SymbolTable2.CallXOperator)
						{
							result = ExecuteRuleBody(env.adjoin((Frame)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
						}
					}
					break;
				case 1:
					bindings = BindTwoArguments(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = RunRule(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = BindSingleSymbol(args, env, globals);
					if (bindings != KStream.theEmptyStream)
					{
						result = DefineSymbolRule(env.adjoin((Frame)bindings.getHead()), globals);
					}
					break;
			}
			// No match: for CallXOperator the caller gets the empty stream, a symbol exp is
			// returned unchanged, and anything else raises OutOfTheLanguageException carrying exp.
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.CallXOperator)
				{
					result = KStream.theEmptyStream;			
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a closure with the same rule id bound to another environment; passing null for
		/// globals has no effect, since the constructor does not keep that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure5(closureid, env, null);
		}
	}
}
