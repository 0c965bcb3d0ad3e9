/*
 * Matches and rewrites VbSubDecl terms with one closure class, and closureid picks the rule. Id 0
 * takes five values and returns an id 1 closure over them. Id 1 renames a sub whose name string
 * splits at an underscore into component and event parts. Id 2 rebuilds a sub with a fixed
 * two-parameter list and optional guard code. Each match step returns either a Frame of Bindings
 * or KStream.theEmptyStream for no match, and steps with several solutions resume through the
 * numbered labels in call. The rewrite methods read the matched bindings back with lookupVariable
 * and assemble the output by applying constructors looked up in the same environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	 /// <summary>
	 /// Marked serializable so a closure, with its closureid and environment fields, can be
	 /// serialized.
	 /// </summary>
	 [Serializable]
	public class ErrorStream : ClosureAtom
	{
		/// <summary>
		/// Entry match for closure id 2. It accepts exactly one argument; zero, two or more give
		/// the empty stream. It starts from an empty frame so every binding comes from this match.
		/// </summary>
		public Flowable EvaluateFirstForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateThenContinue(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the VbSubDecl shape into frames, then label 9 adds Exp, bound to the whole
		/// unmatched expression, to each frame that flatmap passes through.
		/// </summary>
		public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable streamT3 = null;
			streamT3 = CheckFunctorAndBind(exp, cframe, env, globals);
			Flowable streamT2 = streamT3;
			return streamT2.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Label 9 continuation. The extended frame is returned directly as the single-solution
		/// result.
		/// </summary>
		public Flowable BindValueToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Exp, exp));
			return cframe;
		}
		public Flowable CheckFunctorAndBind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields the expression when its functor is VbSubDecl and
			// null otherwise; on a match, only the operands after the functor (cdr) are matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
			{
				return BindSixOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first six operands in order to Modifiers, Type, EventName, Args, Imps and
		/// Code, and returns the empty stream as soon as the list runs out. Any operands beyond six
		/// become Rest, so a six-operand form gives an empty Rest and a seven-operand form gives a
		/// Rest holding the seventh.
		/// </summary>
		public Flowable BindSixOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.EventName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Code, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the whole remaining list in a SegmentAtom that ends at nil, so Rest can later be
		/// spliced with crossAppend.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Builds the id 2 output from the bindings adjoined to env: a Seq of an optional private
		/// Boolean field declaration followed by a new VbSubDecl. The new sub keeps Modifiers,
		/// Type, EventName, Imps and Rest, replaces the matched parameter list with two fixed
		/// parameters, and can prefix Code with a guard. Both optional parts appear only when
		/// IsMigratingUserControl or IsMigratingAForm is not FALSE.
		/// </summary>
		public Flowable ExpandLoopIteration(Environment env, Globals globals)
		{
			Flowable tapp0U = env.lookupVariable(Symbols.Seq);
			Flowable tapp1U = env.lookupVariable(Symbols.IsMigratingUserControl);
			// Labels 6 and 5 compute IsMigratingUserControl OR IsMigratingAForm: if the first is
			// FALSE the second decides, otherwise the first value is kept. Only the head of the
			// resulting stream is compared.
			bool curCond = tapp1U.flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals})).getHead() == Globals.FALSE;
			Flowable tapp2U;
			if (curCond)
			{
				tapp2U = env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
			}
			else
			{
				// Guard-flag field declaration: a DefList holding a Segment of the private
				// modifier and a Def of GuardFlagName typed Boolean. Wrapping it in Segment lets
				// the last line splice it in ahead of the sub.
				Flowable tapp0XsT0 = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.PrivateModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
				Flowable tapp1XsT1 = env.lookupVariable(Symbols.Def).apply(Literals.GuardFlagName.crossCons(env.lookupVariable(Symbols.Boolean).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable tapp2XsT2 = env.lookupVariable(Symbols.DefList).apply(tapp0XsT0.crossCons(tapp1XsT1.crossCons(Compound.nil)), null, globals);
				tapp2U = env.lookupVariable(Symbols.Segment).apply(tapp2XsT2.crossCons(Compound.nil), null, globals);
			}
			Flowable tapp3U = env.lookupVariable(Symbols.VbSubDecl);
			Flowable tapp4U = env.lookupVariable(Symbols.Modifiers);
			Flowable tapp5U = env.lookupVariable(Symbols.Type);
			Flowable tapp6U = env.lookupVariable(Symbols.EventName);
			Flowable tapp7U = env.lookupVariable(Symbols.Segment);
			Flowable tapp8U = env.lookupVariable(Symbols.VbArg);
			Flowable tapp9U = env.lookupVariable(Symbols.Constructor);
			// The one-element type-name list is built once and cached in the shared Literals
			// field; later calls reuse the same Compound.
			if (Literals.SenderTypeNameList == null)
			{
				Literals.SenderTypeNameList = new Compound(Literals.SenderTypeName, Compound.nil);
			}
			// First new parameter is VbArg(FALSE, Constructor(SenderTypeName), SenderParamName).
			// The second is built the same way from the event-args type and name, and the two are
			// gathered by Segment below.
			Flowable tapp10U = tapp8U.apply(Globals.FALSE.crossCons(tapp9U.apply(Literals.SenderTypeNameList, null, globals).crossCons(Literals.SenderParamName.crossCons(Compound.nil))), null, globals);
			Flowable tapp11U = env.lookupVariable(Symbols.VbArg);
			Flowable tapp12U = env.lookupVariable(Symbols.Constructor);
			if (Literals.EventArgsTypeNameList == null)
			{
				Literals.EventArgsTypeNameList = new Compound(Literals.EventArgsTypeName, Compound.nil);
			}
			Flowable tapp13U = tapp11U.apply(Globals.FALSE.crossCons(tapp12U.apply(Literals.EventArgsTypeNameList, null, globals).crossCons(Literals.EventArgsParamName.crossCons(Compound.nil))), null, globals);
			Flowable tapp14U = tapp7U.apply(tapp10U.crossCons(tapp13U.crossCons(Compound.nil)), null, globals);
			Flowable tapp15U = env.lookupVariable(Symbols.Imps);
			Flowable tapp16U = env.lookupVariable(Symbols.Seq);
			Flowable tapp17U = env.lookupVariable(Symbols.IsMigratingUserControl);
			// Same OR as above, evaluated again through labels 8 and 7 and tested for non-FALSE.
			// When it holds, the guard If(Id(GuardFlagId), Seq(ExitSub())) is placed before the
			// code.
			curCond = tapp17U.flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals})).getHead() != Globals.FALSE;
			Flowable tapp18U;
			if (curCond)
			{
				if (Literals.GuardFlagIdList == null)
				{
					Literals.GuardFlagIdList = new Compound(Literals.GuardFlagId, Compound.nil);
				}
				Flowable tapp0XsT3 = env.lookupVariable(Symbols.Id).apply(Literals.GuardFlagIdList, null, globals);
				Flowable tapp1XsT4 = env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.ExitSub).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
				Flowable tapp2XsT5 = env.lookupVariable(Symbols.If).apply(tapp0XsT3.crossCons(tapp1XsT4.crossCons(Compound.nil)), null, globals);
				tapp18U = env.lookupVariable(Symbols.Segment).apply(tapp2XsT5.crossCons(Compound.nil), null, globals);
			}
			else
			{
				tapp18U = env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
			}
			// crossAppend splices the guard segment before Code, so the new body is Seq(Code) or
			// Seq(guard, Code).
			Flowable tapp19U = tapp16U.apply(tapp18U.crossAppend(env.lookupVariable(Symbols.Code).crossCons(Compound.nil)), null, globals);
			// Rest is spliced after the body, so any extra operands of the matched form stay in
			// trailing position.
			Flowable tapp20U = tapp19U.crossCons(env.lookupVariable(Symbols.Rest).crossAppend(Compound.nil));
			// Operand order of the new VbSubDecl follows the order BindSixOperands read:
			// Modifiers, Type, EventName, parameters, Imps, body, then Rest.
			Flowable tapp21U = tapp3U.apply(tapp4U.crossCons(tapp5U.crossCons(tapp6U.crossCons(tapp14U.crossCons(tapp15U.crossCons(tapp20U))))), null, globals);
			// Result is Seq(subdecl) when both flags are FALSE and Seq(fieldDecl, subdecl)
			// otherwise, because tapp2U is a segment that may be empty.
			return tapp0U.apply(tapp2U.crossAppend(tapp21U.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Label 8 handles one value of IsMigratingUserControl. A symbolic value cannot be decided
		/// and throws. FALSE defers to IsMigratingAForm through label 7, and any other value is
		/// returned as the true result.
		/// </summary>
		public Flowable ReduceConditionalTrue(Sexp arg, Environment env, Globals globals)
		{
			bool curCond = !arg.symbolicP();
			if (!curCond)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			curCond = !(arg == Globals.FALSE);
			if (!curCond)
			{
				Flowable tapp0U = env.lookupVariable(Symbols.IsMigratingAForm);
				return tapp0U.flatmap(new GenericInternalFunction(this, 7, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 7, the second half of the OR. It returns Globals.FALSE for FALSE and the value
		/// itself otherwise, so the caller sees FALSE only when both flags are FALSE.
		/// </summary>
		public Flowable ReduceConditionalFalse(Sexp arg, Environment env, Globals globals)
		{
			bool curCond = !arg.symbolicP();
			if (!curCond)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			curCond = !(arg == Globals.FALSE);
			if (!curCond)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Same reduction as ReduceConditionalTrue, reached through label 6 for the
		/// field-declaration test, and deferring to label 5.
		/// </summary>
		public Flowable ReduceSecondConditional(Sexp arg, Environment env, Globals globals)
		{
			bool curCond = !arg.symbolicP();
			if (!curCond)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			curCond = !(arg == Globals.FALSE);
			if (!curCond)
			{
				Flowable tapp0U = env.lookupVariable(Symbols.IsMigratingAForm);
				return tapp0U.flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 5, the second half of the OR for the field-declaration test; it behaves like
		/// ReduceConditionalFalse.
		/// </summary>
		public Flowable ReduceSecondConditionalFalse(Sexp arg, Environment env, Globals globals)
		{
			bool curCond = !arg.symbolicP();
			if (!curCond)
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			curCond = !(arg == Globals.FALSE);
			if (!curCond)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Closure id 0. It requires exactly five arguments and binds them in order to
		/// NewMethodName, NewEventParamName, NewEventHandlerName, CodeCorrection and AddCode. Any
		/// other count, zero included, gives the empty stream. Length is checked first, so the cdr
		/// steps never run past the list.
		/// </summary>
		public Flowable BindFiveOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(Symbols.NewMethodName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewEventParamName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.NewEventHandlerName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.CodeCorrection, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.AddCode, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns an id 1 closure over env. env already holds the five bindings from
		/// BindFiveOperands, so the rename rule can read them.
		/// </summary>
		public Flowable CreateDispatchClosure(Environment env, Globals globals)
		{
			return new ErrorStream(1, env, globals);
		}
		/// <summary>
		/// Entry match for closure id 1: exactly one argument, the same test as EvaluateFirstForm
		/// written in negated form.
		/// </summary>
		public Flowable EvaluateFormArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateCheckedBody(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the VbSubDecl functor, then matches its operands.
		/// </summary>
		public Flowable EvaluateCheckedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
			{
				return BindTwoThenEvaluate(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Modifiers and Type, then splits the third operand as a name string. Each resulting
		/// frame continues through label 3 with the operands after the name, which must be exactly
		/// Args, Imps and Code. Fewer than three operands gives the empty stream.
		/// </summary>
		public Flowable BindTwoThenEvaluate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			curCond = exp == Compound.nil;
			if (!curCond)
			{
				// exp.cdr is captured in state here, because BindThreeOperands receives the frame
				// as the flatmap argument and the tail from state.
				Flowable tapp0U = EvaluateAndContinue(exp.car, cframe, env, globals);
				return tapp0U.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 3 continuation. The count is checked before any binding, so a tail of four
		/// operands fails instead of leaving one unread.
		/// </summary>
		public Flowable BindThreeOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.Code, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Splits the name string into CompName/EventName frames, then label 2 binds SubName to the
		/// unsplit string in each frame.
		/// </summary>
		public Flowable EvaluateAndContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable streamT4 = null;
			streamT4 = EvaluateStringLiteral(exp, cframe, env, globals);
			Flowable streamT3 = streamT4;
			return streamT3.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.SubName, exp));
			return cframe;
		}
		/// <summary>
		/// Only a StringAtom is split; any other name operand gives the empty stream and therefore
		/// no match.
		/// </summary>
		public Flowable EvaluateStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ProcessCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the split loop with the whole character list as both the cursor and the segment
		/// start.
		/// </summary>
		public Flowable ProcessCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each underscore as a split point, left to right. CompName is bound to a mutable
		/// segment from iseg up to the cursor, and while SkipLeadingKeyword fails the cursor and
		/// the segment end advance together. On success the result is interleaved with a label 1
		/// promise that resumes one character later, so further split points are produced lazily.
		/// For "a_b_c" the first split leaves "b_c", which fails, so only CompName "a_b" with
		/// EventName "c" matches.
		/// </summary>
		public Flowable ProcessSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame orxCframe = cframe;
			Flowable v = null;
			// xseg is the object held in the binding, so each setEnd below also changes the
			// CompName value in cframe.
			SegmentAtom xseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName, xseg));
			while (exp != Compound.nil)
			{
				bool curCond = (v = SkipLeadingKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream;
				if (curCond)
				{
					object tapp0U = exp;
					object tapp1U = iseg;
					object tapp0UT6 = tapp1U;
					object tapp1UT7 = orxCframe;
					object tapp0UT8 = globals;
					// The promise keeps orxCframe, the frame from before CompName was bound, so
					// the resumed call binds a fresh CompName segment of its own.
					return v.interleave(new GenericPromise(this, 1, new object[]{tapp0U, tapp0UT6, tapp1UT7, env, tapp0UT8}));
				}
				else
				{
					exp = exp.cdr;
					xseg.setEnd(exp);
				}
			}
			// Reached only when no split succeeded; SkipLeadingKeyword on nil always gives the
			// empty stream.
			return SkipLeadingKeyword(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current character equals UnderscoreChar. That character is
		/// dropped, and what follows becomes the event part.
		/// </summary>
		public Flowable SkipLeadingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(Literals.UnderscoreChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ProcessExpressionList(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventName to a segment over the remaining characters, and accepts it only if none
		/// of them is an underscore. A trailing underscore leaves an empty EventName, which still
		/// matches. Any underscore sends a non-nil list to FinishIfEmpty, which gives the empty
		/// stream.
		/// </summary>
		public Flowable ProcessExpressionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable v = null;
			Frame orxCframe = cframe;
			SegmentAtom xseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName, xseg));
			while (exp != Compound.nil)
			{
				// CheckSentinelResult keeps the frame for a non-underscore character and gives the
				// empty stream for an underscore. It is tested against orxCframe, which has no
				// EventName binding.
				bool curCond = (v = CheckSentinelResult(exp.car, orxCframe, env, globals)) != KStream.theEmptyStream;
				if (curCond)
				{
					exp = exp.cdr;
					// A single-solution result is folded into orxCframe and the loop goes on. A
					// result with several solutions goes to label 0, which restarts this method
					// for each frame.
					curCond = v.isSingletonStream();
					if (!curCond)
					{
						object tapp0U = exp;
						object tapp1U = iseg;
						object tapp2U = globals;
						return v.flatmap(new GenericInternalFunction(this, 0, new object[]{tapp0U, tapp1U, env, tapp2U}));
					}
					else
					{
						orxCframe = (Frame)v.getHead();
					}
				}
				else
				{
					// An underscore inside the event part rejects this split point.
					return FinishIfEmpty(exp, cframe, env, globals);
				}
				xseg.setEnd(exp);
			}
			// The frame returned is cframe, which holds EventName and CompName, not orxCframe.
			return FinishIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts CheckEqualsKeyword, so any character except an underscore keeps the frame.
		/// </summary>
		public Flowable CheckSentinelResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(CheckEqualsKeyword(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only once the whole list has been consumed.
		/// </summary>
		public Flowable FinishIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckEqualsKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(Literals.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Id 1 rewrite, run in an env holding the five construction bindings plus the matched
		/// ones. It updates Code, sets several event variables and defines Handles. It then returns
		/// CodeCorrection applied to a new VbSubDecl named from CompName, an underscore and
		/// NewMethodName, carrying Args, Imps, the new Code and Handles. The setVariable and
		/// defineVariable calls change env before the later lookups read it, so their order
		/// matters.
		/// </summary>
		public Flowable DefineEnvironmentBindings(Environment env, Globals globals)
		{
			Flowable tapp0U = env.lookupVariable(Symbols.Seq);
			// AddCode is spliced as a list ahead of the existing Code, so the new Code is
			// Seq(addItems..., oldCode).
			Flowable tapp1U = env.lookupVariable(Symbols.AddCode).crossAppend(env.lookupVariable(Symbols.Code).crossAppend(Compound.nil));
			env.setVariable(Symbols.Code, tapp0U.apply(tapp1U, null, globals)).forceAllSolutions();
			// NewEventSenderArg takes the NewEventParamName value, and NewEventArgs below takes
			// NewEventHandlerName.
			env.setVariable(Symbols.NewEventSenderArg, env.lookupVariable(Symbols.NewEventParamName)).forceAllSolutions();
			Flowable tapp2U = env.lookupVariable(Symbols.RenameThisComponentIfNecessary);
			Flowable tapp3U = env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals);
			// NewEventObjectName is RenameThisComponentIfNecessary applied to the component name
			// as a string and an empty list.
			env.setVariable(Symbols.NewEventObjectName, tapp2U.apply(tapp3U.crossCons(Compound.nil.crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.NewEventArgs, env.lookupVariable(Symbols.NewEventHandlerName)).forceAllSolutions();
			// IsControlArray is asked about ObjectName, and only its first result is compared with
			// FALSE. When it is FALSE, Handles holds one string: CompName, DotString and EventName
			// joined by StringAppend.
			bool curCond = env.lookupVariable(Symbols.IsControlArray).apply(env.lookupVariable(Symbols.ObjectName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE;
			Flowable tapp4U;
			if (curCond)
			{
				Flowable tapp0XsT0 = env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals);
				Flowable tapp1XsT1 = env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil), null, globals);
				Flowable tapp2XsT2 = env.lookupVariable(Symbols.StringAppend).apply(tapp0XsT0.crossCons(Literals.DotString.crossCons(tapp1XsT1.crossCons(Compound.nil))), null, globals);
				tapp4U = env.lookupVariable(Symbols.HandlesKeyword).apply(tapp2XsT2.crossCons(Compound.nil), null, globals);
			}
			else
			{
				Flowable tapp0XsT3 = env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals);
				Flowable tapp1XsT4 = env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil), null, globals);
				// Otherwise GenerateCtrlArrayHandlers builds a list from the component and event
				// strings, and that list is spliced into HandlesKeyword.
				Flowable tapp2XsT5 = env.lookupVariable(Symbols.GenerateCtrlArrayHandlers).apply(tapp0XsT3.crossCons(tapp1XsT4.crossCons(Compound.nil)), null, globals);
				tapp4U = env.lookupVariable(Symbols.HandlesKeyword).apply(tapp2XsT5.crossAppend(Compound.nil), null, globals);
			}
			((Sexp) env.defineVariable(Symbols.Handles, tapp4U)).forceAllSolutions();
			Flowable tapp5U = env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals);
			// New sub name is the component string, UnderscoreString and NewMethodName joined.
			Flowable tapp6U = env.lookupVariable(Symbols.StringAppend).apply(tapp5U.crossCons(Literals.UnderscoreString.crossCons(env.lookupVariable(Symbols.NewMethodName).crossCons(Compound.nil))), null, globals);
			Flowable tapp7U = env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Code).crossCons(env.lookupVariable(Symbols.Handles).crossCons(Compound.nil))));
			// Code is read after its reassignment above, and Handles after its definition, so the
			// new sub carries both updated values.
			Flowable tapp8U = env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(tapp6U.crossCons(tapp7U))), null, globals);
			// CodeCorrection receives the new VbSubDecl as its sole argument, and its result is
			// the rewrite's result.
			return env.lookupVariable(Symbols.CodeCorrection).apply(tapp8U.crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Resumes a queued step for flatmap, interleave or a promise. label picks the method,
		/// state holds the values captured when the step was queued, and arg is the current frame
		/// or value. Labels 10 and 4 adjoin the frame to this closure's env before running the id 2
		/// and id 1 rewrites.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable v = null;
			switch (label)
			{
				case 10 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					v = ExpandLoopIteration(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 9 :
					v = BindValueToFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8 :
					v = ReduceConditionalTrue(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 7 :
					v = ReduceConditionalFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 6 :
					v = ReduceSecondConditional(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 5 :
					v = ReduceSecondConditionalFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 4 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					v = DefineEnvironmentBindings(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3 :
					v = BindThreeOperands((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2 :
					v = BindSingleValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1 :
					v = ProcessSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0 :
					v = ProcessExpressionList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
			}
			return v;
		}
		/// <summary>
		/// Selects the rule apply runs: 0 builds an id 1 closure from five values, 1 renames a
		/// matched sub, and 2 expands one.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid is stored here; env goes to ClosureAtom.
		/// </summary>
		public ErrorStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the closureid rule on args. For ids 1 and 2, a plain call rewrites with the first
		/// matched frame only. When exp is CallXOperator, the rewrite is flatmapped over every
		/// frame through labels 4 and 10. Id 0 uses the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable e1 = null;
			switch (closureid)
			{
				case 1 : 
				{
					e1 = EvaluateFormArguments(args, env, globals);
					if (!(e1 == KStream.theEmptyStream))
					{
						if (!(exp == Symbols.CallXOperator))
						{
							retval = DefineEnvironmentBindings(env.adjoin((Frame) e1.getHead()), globals);
						}
						else
						{
							retval = e1.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
					}
					break;
				}
				case 2 : 
				{
					e1 = EvaluateFirstForm(args, env, globals);
					if (!(e1 == KStream.theEmptyStream))
					{
						if (!(exp == Symbols.CallXOperator))
						{
							retval = ExpandLoopIteration(env.adjoin((Frame) e1.getHead()), globals);
						}
						else
						{
							retval = e1.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
				}
				case 0 : 
				{
					e1 = BindFiveOperands(args, env, globals);
					if (!(e1 == KStream.theEmptyStream))
					{
						retval = CreateDispatchClosure(env.adjoin((Frame) e1.getHead()), globals);
					}
					break;
				}
			}
			// No match: under CallXOperator the empty stream signals failure, a symbol in exp is
			// returned as the result, and anything else throws OutOfTheLanguageException.
			if (e1 == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					retval = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retval = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retval;
		}
		/// <summary>
		/// The copy keeps the rule id but is bound to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ErrorStream(closureid, env, null);
		}
	}
}
