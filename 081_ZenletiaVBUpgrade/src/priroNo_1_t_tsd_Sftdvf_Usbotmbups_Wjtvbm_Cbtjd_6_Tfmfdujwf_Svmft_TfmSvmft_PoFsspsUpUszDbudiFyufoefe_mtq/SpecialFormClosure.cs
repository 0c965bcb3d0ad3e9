/*
 * Implements four pattern-directed rewrite forms as one closure, with closureid choosing the form.
 * apply matches the argument list against a fixed shape, binding pattern variables into a Frame,
 * then evaluates a result expression in the closure's environment adjoined with that frame.
 * Matching yields streams of frames, and the empty stream means no match. Under CallXOperator
 * every matching frame is expanded through flatmap callbacks that re-enter call with a numeric
 * label; otherwise only the first frame is used. A failed match returns a symbol expression
 * unchanged or throws OutOfTheLanguageException.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiFyufoefe_mtq
{
	
	[Serializable()]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Form 3, first step: args must look like (segment throw). Starting from an empty frame,
		/// EvaluateSegment binds the segment's items, then label 4 in call checks the remaining
		/// arguments. A nil argument list yields the empty stream.
		/// </summary>
		public Flowable EvaluateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frmd = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
#pragma warning disable
				// flatmap runs label 4 once per frame from the segment step, with the cdr, env and
				// globals passed as state.
				return EvaluateSegment(exp.car, frmd, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
#pragma warning restore
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 4 continuation: succeeds only when exactly one argument remains, binding it as
		/// ThrowStatement. Remaining (t) binds t, while () or (t u) give the empty stream. The
		/// extended frame itself is returned as the single result.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.ThrowStatement, exp.car));
				return cframe;
			} 
		}

		/// <summary>
		/// The first argument must be a SegmentAtom; any other expression fails the form.
		/// </summary>
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
#pragma warning disable
				return BindTwoArguments(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
#pragma warning restore
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least two items: the first is bound to NegatedExpr1, the second to
		/// NegatedExpr2, and the remainder goes to BindRestSegment. Segment items (a b c) give a, b
		/// and the remainder (c); items (a) fail at the second check.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool found = (exp == Compound.nil);
			if (!found)
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.NegatedExpr1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			found = (exp == Compound.nil);
			if (!found)
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.NegatedExpr2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps whatever remains, possibly nil, in a new SegmentAtom bound to RestNegatedExprs, so
		/// zero extra items still match.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(CodeSymbols.RestNegatedExprs, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Result of form 3: AndKey is applied to the two negated expressions. That value heads a
		/// list whose tail is RestNegatedExprs through crossAppend, and the list is passed to
		/// Segment. The Segment result, paired with ThrowStatement, is the argument list of
		/// GetUnhandledExceptionIf2.
		/// </summary>
		public Flowable BuildArgumentPlan(Environment env, Globals globals)
		{
#pragma warning disable
			return env.lookupVariable(CodeSymbols.GetUnhandledExceptionIf2).apply(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.AndKey).apply(env.lookupVariable(CodeSymbols.NegatedExpr1).crossCons(env.lookupVariable(CodeSymbols.NegatedExpr2).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(CodeSymbols.RestNegatedExprs).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(CodeSymbols.ThrowStatement).crossCons(Compound.nil)), (Flowable)null, globals);
#pragma warning restore
		}

		/// <summary>
		/// Form 2: the first argument must satisfy KeywordMatcher through MatchSchArgs. Each
		/// resulting frame then goes through SchMatcherInternalFunction for Schema before label 2
		/// checks the remaining arguments.
		/// </summary>
		public Flowable MatchHeadPattern(Compound exp, Environment env, Globals globals)
		{
			Frame frmd = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
#pragma warning disable
				return new MatchSchArgs().apply(new SchMatcherFuncList(new KeywordMatcher(env), null), exp.car, frmd, env, globals).flatmap(new SchMatcherInternalFunction(CodeSymbols.Schema, new SchMatcherFuncList(new KeywordMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
#pragma warning restore
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 2 continuation: exactly one argument must remain, and it is bound to LabelNames.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.LabelNames, exp.car));
				return cframe;
			} 
		}

		/// <summary>
		/// Result of form 2: CaretSymbol gets Schema and the result of calling NopKey with no
		/// arguments. That value, paired with LabelNames, is passed to GetLabelNames.
		/// </summary>
		public Flowable BuildCallSequence(Environment env, Globals globals)
		{
#pragma warning disable
			return env.lookupVariable(CodeSymbols.GetLabelNames).apply(env.lookupVariable(CodeSymbols.CaretSymbol).apply(env.lookupVariable(CodeSymbols.Schema).crossCons(env.lookupVariable(CodeSymbols.NopKey).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(CodeSymbols.LabelNames).crossCons(Compound.nil)), (Flowable)null, globals);
#pragma warning restore
		}

		/// <summary>
		/// Form 1: works like MatchHeadPattern but uses VariableMatcher, so the first argument's
		/// operand is captured as NewLabelName instead of having to equal the zero literal. Label 0
		/// handles the rest.
		/// </summary>
		public Flowable MatchTailPattern(Compound exp, Environment env, Globals globals)
		{
			Frame frmd = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
#pragma warning disable
				return new MatchSchArgs().apply(new SchMatcherFuncList(new VariableMatcher(env), null), exp.car, frmd, env, globals).flatmap(new SchMatcherInternalFunction(CodeSymbols.Schema, new SchMatcherFuncList(new VariableMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
#pragma warning restore
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 0 continuation: applies the same single-argument rule and binds LabelNames.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(CodeSymbols.LabelNames, exp.car));
				return cframe;
			} 
		}

		/// <summary>
		/// Result of form 1: NewLabelName heads a list whose tail is LabelNames through
		/// crossAppend. That list passes through Segment and then SegmentUnique, and the result
		/// follows the CaretSymbol part as the second argument to GetLabelNames.
		/// </summary>
		public Flowable BuildOperandPlan(Environment env, Globals globals)
		{
#pragma warning disable
			return env.lookupVariable(CodeSymbols.GetLabelNames).apply(env.lookupVariable(CodeSymbols.CaretSymbol).apply(env.lookupVariable(CodeSymbols.Schema).crossCons(env.lookupVariable(CodeSymbols.NopKey).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(CodeSymbols.SegmentUnique).apply(env.lookupVariable(CodeSymbols.Segment).apply(env.lookupVariable(CodeSymbols.NewLabelName).crossCons(env.lookupVariable(CodeSymbols.LabelNames).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
#pragma warning restore
		}

		/// <summary>
		/// Form 0: requires exactly two arguments, bound to TryCode and LabelNames in that order;
		/// any other count fails. Unlike the other forms, it builds the frame directly without a
		/// matcher stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frmd = (Frame) PairFrame.nil;
			if (2 == exp.Length())
			{
				frmd = frmd.addBinding(new Binding(CodeSymbols.TryCode, exp.car));
				exp = exp.cdr;
				frmd = frmd.addBinding(new Binding(CodeSymbols.LabelNames, exp.car));
				exp = exp.cdr;
				return frmd;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Result of form 0 is simply the LabelNames binding, so args (x y) yield y.
		/// </summary>
		public Flowable LookupSecondVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(CodeSymbols.LabelNames);
		}

		/// <summary>
		/// Continuation dispatcher for the flatmap callbacks. Odd labels 5, 3 and 1 receive a
		/// completed match, adjoin its frame to env and build the form's result, using state[0] as
		/// globals. Even labels 4, 2 and 0 continue matching, with state holding the remaining
		/// arguments, environment and globals. Labels outside 0 to 5 return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 5:
#pragma warning disable
					// The adjoined environment goes through the shared static
					// InternalFunction.addjoinresult, which is written immediately before it is
					// read.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
#pragma warning restore
					res = BuildArgumentPlan(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					res = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
#pragma warning disable
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
#pragma warning restore
					res = BuildCallSequence(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					res = BindSingleVariable((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
#pragma warning disable
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
#pragma warning restore
					res = BuildOperandPlan(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					res = BindSingleOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return res;
		}

		/// <summary>
		/// Selects which of the four forms apply runs. The constructor sets it, and getcopy carries
		/// it over.
		/// </summary>
		public int closureid = 0;

		public SpecialFormClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the form chosen by closureid. Without CallXOperator only the head of the frame
		/// stream is used, so the first successful match wins. With it, frm is flatmapped and every
		/// match contributes results. An unknown closureid leaves frm null, so no branch runs and
		/// null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable frm = null;
			switch (closureid)
			{
				case 3 :
					frm = EvaluateArguments(args, env,  globals);
					if (frm != KStream.theEmptyStream)
					{
						// exp is compared by reference with the CallXOperator symbol.
						if (exp != CodeSymbols.CallXOperator)
						{
#pragma warning disable
							res = BuildArgumentPlan(env.adjoin((Frame) frm.getHead()), globals);
#pragma warning restore
						}
						else
                        {							
                            res = frm.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));							
						}
					}
					break;
				case 2 :
					frm = MatchHeadPattern(args, env,  globals);
					if (frm != KStream.theEmptyStream)
					{
						if (exp != CodeSymbols.CallXOperator)
						{
							res = BuildCallSequence(env.adjoin((Frame) frm.getHead()), globals);
						}
						else
                        {							
                            res = frm.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));							
						}
					}
					break;
				case 1 :
					frm = MatchTailPattern(args, env,  globals);
					if (frm != KStream.theEmptyStream)
					{
						if (exp != CodeSymbols.CallXOperator)
						{
							res = BuildOperandPlan(env.adjoin((Frame) frm.getHead()), globals);
						}
						else
                        {							
                            res = frm.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));							
						}
					}
					break;
				case 0 :
					frm = BindPairArguments(args, env,  globals);
					if (frm != KStream.theEmptyStream)
					{
						// Form 0 has no CallXOperator branch, since BindPairArguments produces at
						// most one frame.
						res = LookupSecondVariable(env.adjoin((Frame) frm.getHead()), globals);
					}
					break;
			}
			// No match: under CallXOperator the call contributes no results. Otherwise a symbol
			// exp is returned as is, and anything else is rejected.
			if (frm == KStream.theEmptyStream)
			{
				if (exp == CodeSymbols.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						res = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}


		/// <summary>
		/// Copies keep the same closureid over a new environment. globals is passed as null because
		/// the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}

		/// <summary>
		/// Accepts only an expression whose functor is VbOnErrorGotoKey and whose single argument
		/// is equalp to ZeroString. It adds no bindings to the frame.
		/// </summary>
		[Serializable()]
		public class KeywordMatcher : SchMatcherFunc
		{
			private Environment env = null;

			public KeywordMatcher(Environment e)
			{
				env = e;
			}

			public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeSymbols.VbOnErrorGotoKey)) != null)
				{
					return MatchKeywordTail(((Compound) exp).cdr, cframe, env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Checks the argument list after the functor: it must hold exactly one item, and that
			/// item must be equalp to ZeroString.
			/// </summary>
			public Flowable MatchKeywordTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(LiteralAtoms.ZeroString))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctorExpression(exp, cframe, env, globals);
			}
		}

		/// <summary>
		/// Accepts a VbOnErrorGotoKey functor with exactly one argument of any kind and binds that
		/// argument as NewLabelName.
		/// </summary>
		[Serializable()]
		public class VariableMatcher : SchMatcherFunc
		{
			private Environment env = null;

			public VariableMatcher(Environment e)
			{
				env = e;
			}

			public Flowable MatchSingleVariableExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression returns null when the functor differs. Otherwise its
				// result is treated as a Compound whose cdr holds the arguments.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CodeSymbols.VbOnErrorGotoKey)) != null)
				{
					return BindVariable(((Compound) exp).cdr, cframe, env,  globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable BindVariable(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					cframe = cframe.addBinding(new Binding(CodeSymbols.NewLabelName, exp.car));
					return cframe;
				} 
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSingleVariableExpression(exp, cframe, env, globals);
			}
		}
	}
}
