/*
 * Runs one of four rewrite rules on a single argument, with closureid choosing which rule apply
 * runs. Each rule binds the argument to Expression and tests it against an ordered list of
 * patterns. A pattern is a WfeHelper.wfeFunctorCheckExpression check plus an operand-count check.
 * The first pattern that yields a frame (X, Y, Z, Value or Other) has that frame adjoined to the
 * environment, and a replacement is built by looking up functions there and applying them. A
 * pattern step returns a Frame on success or KStream.theEmptyStream on failure; multi-operand
 * patterns are chained through flatmap with GenericInternalFunction, which calls back into call
 * with a numeric label and saved state. Some argument lists are built once and cached in static
 * fields of VbRuntimeNames, so all instances share them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
	/// <summary>
	/// Each instance is fixed to one rule by closureid; getcopy keeps that id and changes only the
	/// environment.
	/// </summary>
	[Serializable()]
	public class PatternMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Entry binding for closureid 3. An argument list of exactly one element is needed: (e)
		/// binds Expression to e, while () or (e f) give the empty stream, so apply falls back on
		/// its exp parameter.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame result = PairFrame.nil;
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				result = result.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Expects env to already hold Expression, as adjoined by apply.
		/// </summary>
		public Flowable RunMatchFirst(Environment env, Globals globals)
		{
return MatchSequenceFirst(env, globals);
		}

		/// <summary>
		/// Patterns are tried in order and the first frame wins. When neither matches, Compound.nil
		/// is returned, which apply passes on as the result rather than treating it as a failed
		/// match.
		/// </summary>
		public Flowable MatchSequenceFirst(Environment env, Globals globals)
		{
Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			// First pattern is a DotType form with exactly two operands, binding X and Y.
			if ((((matchResult = MatchPairFunctor(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				// Builds the list (RemoveItem r), where r is the DotType function applied to (X
				// Y), and passes it to the function bound to PowerpacksNoMapIntegerProperty.
				// crossCons onto Compound.nil closes each list.
				return env.lookupVariable(SymbolCatalog.PowerpacksNoMapIntegerProperty).apply(VbRuntimeNames.RemoveItem.crossCons(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((((matchResult = MatchFirstFunctor(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				// Second pattern is an AmpersandEqualsMarker form holding a DotType pair and one
				// more operand Z; it is tried only after the plain pair fails.
				env = env.adjoin(((Frame) matchResult.getHead()));
				// Same shape as the first branch, except that the DotType result and Z are first
				// passed together to the AmpersandEqualsMarker function.
				return env.lookupVariable(SymbolCatalog.PowerpacksNoMapIntegerProperty).apply(VbRuntimeNames.RemoveItem.crossCons(env.lookupVariable(SymbolCatalog.AmpersandEqualsMarker).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				matchResult = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// On success, the checked form is cast to Compound and its cdr, the operand list, goes to
		/// MatchFirstTail.
		/// </summary>
		public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker))) != null))
			{
				return MatchFirstTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first operand as a DotType pair, then continues through flatmap with label
		/// 3. Its saved state (rest, env, globals) lets call run BindFirstOperand on the remaining
		/// operands with the pair's frame. For example, operands ((DotType a b) c) give X=a and
		/// Y=b, then Z=c; an empty operand list fails at once.
		/// </summary>
		public Flowable MatchFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one operand must remain: (c) adds Z=c to the incoming frame, while () or (c d)
		/// give the empty stream and so reject the whole AmpersandEqualsMarker pattern.
		/// </summary>
		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Operand check for the AmpersandEqualsMarker pattern; it passes the pair's operands to
		/// BindFirstPair.
		/// </summary>
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindFirstPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs exactly two operands. For (a b), X=a and then Y=b are added to cframe; (a) or (a b
		/// c) give the empty stream.
		/// </summary>
		public Flowable BindFirstPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Top-level DotType check for closureid 3, tried before the AmpersandEqualsMarker form.
		/// </summary>
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindPairOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same two-operand rule as BindFirstPair: X is the first operand and Y the second.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry binding for closureid 2, with the same exactly-one-argument rule as
		/// BindSingleArgument.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable RunMatchSecond(Environment env, Globals globals)
		{
			return MatchSequenceSecond(env, globals);
		}

		/// <summary>
		/// This rule has a single pattern, a DotType pair; any other argument gives Compound.nil.
		/// </summary>
		public Flowable MatchSequenceSecond(Environment env, Globals globals)
		{
Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			if ((((matchResult = MatchSecondFunctor2(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				// LogWasNotUpgradedFunc is applied in two stages: first to the list (Index), then
				// the function that returns is applied to the list holding the DotType result.
				Flowable fctrl = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
				Compound args_4;
				// The (Index) list is built once and kept in the static
				// VbRuntimeNames.PendingCompound21, so later calls from any instance reuse the
				// same Compound.
				if ((VbRuntimeNames.PendingCompound21 != null))
				{
					args_4 = VbRuntimeNames.PendingCompound21;
				}
				else
				{
					args_4 = new Compound(VbRuntimeNames.Index, Compound.nil);
					VbRuntimeNames.PendingCompound21 = args_4;
				}
				
				return fctrl.apply(args_4, null, globals).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			}
			else
			{
				matchResult = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// DotType check for closureid 2; the operands go to BindSecondPair.
		/// </summary>
		public Flowable MatchSecondFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindSecondPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Two operands exactly: X is the first and Y the second; any other count fails.
		/// </summary>
		public Flowable BindSecondPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry binding for closureid 1, with the same exactly-one-argument rule.
		/// </summary>
		public Flowable BindSingleOperandAlt(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable RunMatchThird(Environment env, Globals globals)
		{
			return MatchSequenceThird(env, globals);
		}

		/// <summary>
		/// Two ordered patterns: a plain DotType pair, then an AmpersandEqualsMarker form whose
		/// last operand Z is rewritten again by MatchDeepPattern.
		/// </summary>
		public Flowable MatchSequenceThird(Environment env, Globals globals)
		{
Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			// Plain DotType pair: the result is DotMarker applied to (ArrowRes(X)
			// IdMarker((Height))).
			if ((((matchResult = MatchFinalFunctor(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				Flowable fctrl = env.lookupVariable(SymbolCatalog.DotMarker);
				// The conditional expression builds (Height) once and caches it in
				// VbRuntimeNames.PendingCompound23; the second branch shares the cached list.
				Flowable fctrl_5 = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply((VbRuntimeNames.PendingCompound23 != null ? VbRuntimeNames.PendingCompound23 : VbRuntimeNames.PendingCompound23 = new Compound(VbRuntimeNames.Height, Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil));
				return fctrl.apply(fctrl_5, (Flowable) null, globals);
			}
			else if ((((matchResult = MatchTailFunctor(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				// AmpersandEqualsMarker form: the DotMarker expression becomes the first argument
				// to AssignOperator, and Z as rewritten by MatchDeepPattern becomes the second.
				env = env.adjoin(((Frame) matchResult.getHead()));
				Flowable fctrl = env.lookupVariable(SymbolCatalog.AssignOperator);
				Flowable fctrl_8 = env.lookupVariable(SymbolCatalog.DotMarker);
				Flowable fctrl_9 = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
				Flowable fctrl_10 = env.lookupVariable(SymbolCatalog.IdMarker);
				Flowable fctrl_11 = fctrl_10.apply((VbRuntimeNames.PendingCompound23 != null ? VbRuntimeNames.PendingCompound23 : VbRuntimeNames.PendingCompound23 = new Compound(VbRuntimeNames.Height, Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil);
				// MatchDeepPattern reads Z from env, so it must run after the adjoin above.
				Flowable fctrl_12 = fctrl_8.apply(fctrl_9.crossCons(fctrl_11), (Flowable) null, globals).crossCons(MatchDeepPattern(env, globals).crossCons((Flowable) Compound.nil));
				Flowable fctrl_13 = fctrl.apply(fctrl_12, (Flowable) null, globals);
				return fctrl_13;
			}
			else
			{
				matchResult = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Sorts Z's value into three ordered cases. If it is equalp to TextClipboardFormatId, the
		/// result is ArrowRes(Z). If it passes the NumberPredicate guard, the result is
		/// MapVerticalTwips(Value). Otherwise it is bound to Other, and the result is FuncallMarker
		/// applied to (IdMarker((TwipsToPixelsY)) ArrowRes(Other)).
		/// </summary>
		public Flowable MatchDeepPattern(Environment env, Globals globals)
		{
Sexp args = env.lookupVariable(SymbolCatalog.SymbolZ).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			if ((((matchResult = CheckLiteralEquality(args, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				return env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((((matchResult = ResolveMatchResult(BindHeadPattern(args, cframe, env, globals), env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				// Reached when ResolveMatchResult's guard accepts the frame that binds Value to
				// Z's value.
				env = env.adjoin(((Frame) matchResult.getHead()));
				return env.lookupVariable(SymbolCatalog.MapVerticalTwips).apply(env.lookupVariable(SymbolCatalog.Value).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			}
			else if ((((matchResult = BindTailPattern(args, PairFrame.nil, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				// BindTailPattern binds without any test, so this case takes whatever the first
				// two reject.
				env = env.adjoin(((Frame) matchResult.getHead()));
				Flowable fctrl = env.lookupVariable(SymbolCatalog.FuncallMarker);
				Flowable fctrl_2 = env.lookupVariable(SymbolCatalog.IdMarker);
				// (TwipsToPixelsY) is built on first use and cached in
				// VbRuntimeNames.PendingCompound22.
				Flowable fctrl_3 = fctrl_2.apply((VbRuntimeNames.PendingCompound22 != null ? VbRuntimeNames.PendingCompound22 : VbRuntimeNames.PendingCompound22 = new Compound(VbRuntimeNames.TwipsToPixelsY, Compound.nil)), (Flowable) null, globals);
				Flowable fctrl_4 = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Other).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil);
				Flowable fctrl_5 = fctrl_3.crossCons(fctrl_4);
				Flowable fctrl_1 = fctrl.apply(fctrl_5, (Flowable) null, globals);
				return fctrl_1;
			}
			else
			{
				// Raised with VbRuntimeNames.MatchCaseFlag when none of the three cases yields a
				// frame.
				throw new OutOfTheLanguageException(VbRuntimeNames.MatchCaseFlag);
			}
		}

		/// <summary>
		/// Catch-all binding: adds Other=expr with no check and returns the frame.
		/// </summary>
		public Flowable BindTailPattern(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Other, (Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Guard step: evaluates ExpandMatchResult in env extended with the candidate frame. An
		/// empty result rejects the frame, and a singleton keeps it unless the value is
		/// Globals.FALSE. A longer stream is flatmapped through call label 2, which keeps the frame
		/// for each element that is not FALSE and drops the rest.
		/// </summary>
		public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult == (Flowable) KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				// The frame is adjoined here only to run the guard; MatchDeepPattern adjoins it
				// again once the guard passes.
				result = ExpandMatchResult(env.adjoin(((Frame) matchresult)), globals);
				if ((result == (Flowable) KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if ((result != (Flowable) Globals.FALSE))
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else
				{
					result = result.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
				}
				
				return result;
			}
		}

		/// <summary>
		/// Applies the NumberPredicate function to (Value), so Value must already be bound in env.
		/// </summary>
		public Flowable ExpandMatchResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NumberPredicate).apply(env.lookupVariable(SymbolCatalog.Value).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}

		/// <summary>
		/// Binds Value to exp with no check; ResolveMatchResult then decides whether the frame
		/// stands.
		/// </summary>
		public Flowable BindHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Succeeds only when expr is equalp to VbRuntimeNames.TextClipboardFormatId, and then
		/// returns cframe unchanged with no new binding.
		/// </summary>
		public Flowable CheckLiteralEquality(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if ((!expr.equalp(VbRuntimeNames.TextClipboardFormatId)))
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}

		/// <summary>
		/// Second-pattern check for closureid 1; the operand list goes to MatchTailSequence.
		/// </summary>
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker))) != null))
			{
				return MatchTailSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same chaining as MatchFirstTail, but with continuation label 1, which makes call run
		/// BindTailOperand to bind Z from the single remaining operand.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchOperandFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One operand must remain: (c) adds Z=c, while () or (c d) fail.
		/// </summary>
		public Flowable BindTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotType check on the first operand of the AmpersandEqualsMarker form.
		/// </summary>
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindOperandPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two operands, bound in order to X and Y.
		/// </summary>
		public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First pattern of closureid 1, checked before MatchTailFunctor.
		/// </summary>
		public Flowable MatchFinalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindFinalPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two operands: X is the first and Y the second.
		/// </summary>
		public Flowable BindFinalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry binding for closureid 0, with the same exactly-one-argument rule.
		/// </summary>
		public Flowable BindPatternList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable RunPatternList(Environment env, Globals globals)
		{
			return MatchPatternList(env, globals);
		}

		/// <summary>
		/// Same two patterns and output shapes as MatchSequenceFirst, except that
		/// VbRuntimeNames.Clear takes the place of RemoveItem at the head of the list passed to
		/// PowerpacksNoMapIntegerProperty.
		/// </summary>
		public Flowable MatchPatternList(Environment env, Globals globals)
		{
Sexp args = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			if ((((matchResult = MatchListTailFunctor(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				return env.lookupVariable(SymbolCatalog.PowerpacksNoMapIntegerProperty).apply(VbRuntimeNames.Clear.crossCons(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else if ((((matchResult = MatchListFunctor(args, cframe, env, globals)) != (Flowable) KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame) matchResult.getHead()));
				return env.lookupVariable(SymbolCatalog.PowerpacksNoMapIntegerProperty).apply(VbRuntimeNames.Clear.crossCons(env.lookupVariable(SymbolCatalog.AmpersandEqualsMarker).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			else
			{
				matchResult = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// AmpersandEqualsMarker check for closureid 0, tried after the plain DotType pair fails.
		/// </summary>
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker))) != null))
			{
				return MatchListTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the leading DotType pair, then continues through flatmap with label 0 so that
		/// BindListHead binds Z from what is left.
		/// </summary>
		public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchListHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One operand must remain and becomes Z; an empty or longer rest fails.
		/// </summary>
		public Flowable BindListHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp != Compound.nil) && ((exp.cdr == Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// DotType check on the first operand inside the AmpersandEqualsMarker form.
		/// </summary>
		public Flowable MatchListHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindListPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two operands, bound in order to X and Y.
		/// </summary>
		public Flowable BindListPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First pattern of closureid 0: a plain DotType pair.
		/// </summary>
		public Flowable MatchListTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType))) != null))
			{
				return BindListRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Two operands exactly: X is the first and Y the second.
		/// </summary>
		public Flowable BindListRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Set by the constructor, it selects the rule that apply runs (3, 2, 1 or 0). It is a
		/// separate numbering from the labels that call receives.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// env goes to the base class, and apply later reads it back as the inherited env.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for GenericInternalFunction: the label picks the step, and state
		/// holds the values saved when the chain was built. Labels 3, 1 and 0 bind the last operand
		/// Z onto the frame arg for closureids 3, 1 and 0. Label 2 is the per-element filter of
		/// ResolveMatchResult, and an unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					result = BindFirstOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					// state[0] is the candidate frame; it survives only for a guard value that is
					// not Globals.FALSE.
					if ((arg != Globals.FALSE))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					result = BindTailOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					result = BindListHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			
			return result;
		}
		/// <summary>
		/// exp is consulted only when the argument list does not have exactly one element.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchResult = null;
			
			switch (closureid)
			{
				// Each case binds Expression to the sole argument, then runs that closure's
				// pattern sequence in env extended with the frame.
				case 3:
					matchResult = BindSingleArgument(args, env, globals);
					if ((matchResult != (Flowable) KStream.theEmptyStream))
					{
						result = RunMatchFirst(env.adjoin(((Frame) matchResult.getHead())), globals);
					}
					break;
				case 2:
					matchResult = BindSingleOperand(args, env, globals);
					if ((matchResult != (Flowable) KStream.theEmptyStream))
					{
						result = RunMatchSecond(env.adjoin(((Frame) matchResult.getHead())), globals);
					}
					break;
				case 1:
					matchResult = BindSingleOperandAlt(args, env, globals);
					if ((matchResult != (Flowable) KStream.theEmptyStream))
					{
						result = RunMatchThird(env.adjoin(((Frame) matchResult.getHead())), globals);
					}
					break;
				case 0:
					matchResult = BindPatternList(args, env, globals);
					if ((matchResult != (Flowable) KStream.theEmptyStream))
					{
						result = RunPatternList(env.adjoin(((Frame) matchResult.getHead())), globals);
					}
					break;
			}
			// Only the arity check counts as failure here, since a sequence that matches no
			// pattern returns Compound.nil and skips this fallback. An id outside 0 to 3 leaves
			// matchResult null, so null is returned.
			if ((matchResult == (Flowable) KStream.theEmptyStream))
			{
				// Fallback: CallXOperator yields the empty stream, any other SymbolAtom is
				// returned as is, and anything else raises OutOfTheLanguageException carrying exp.
				if ((exp == SymbolCatalog.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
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
		/// The copy has the same closureid, bound to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatchClosure(closureid, env, null);
		}
	}
}
