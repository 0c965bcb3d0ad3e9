/*
 * Implements four rewrite rules for arithmetic expressions as one closure, with closureid choosing
 * the rule. Each rule matches its single argument against a pattern and binds pattern variables
 * into a Frame. It then evaluates a template through SimplifyArithmeticExpression, in the
 * closure's environment extended with that frame. Matching runs as chains of Match, Bind and Check
 * methods that return Flowable streams: the empty stream means no match and a Frame means one
 * match. Where a step can yield several results, flatmap, interleave and GenericPromise hand
 * control back to call with an integer label, which picks the next step and takes its inputs from
 * the state array.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	[Serializable] public class PatternClosure : ClosureAtom
	{
        /// <summary>
        /// Selects the rule: 0 adds two numeric constants, 1 drops a quote element from an
        /// addition, 2 unwraps a one-operand addition, and 3 moves a constant subtraction inside an
        /// addition.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the rule id and the environment (through the base constructor) are kept; globals is
        /// not stored.
        /// </summary>
        public PatternClosure(int cid, Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// args holds the call's arguments and exp sets the mode. When exp is CallXOperator, every
        /// frame in the match stream is expanded through call with the rule's build label.
        /// Otherwise only the head frame is expanded.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
            Flowable res1 = null;
			// Each case runs its matcher first, and res stays null when the matcher returns the
			// empty stream.
			switch(closureid){
			case 3:
				res1 = MatchSubtractOfAddArgs(args, env, globals);
				if ((res1!=KStream.theEmptyStream))
				{
				if (exp!=(SymbolCatalog.CallXOperator))
				{
					// Only the first match is used here; any further frames in res1 are ignored.
					res = BuildSubtractOfAddResult((env.adjoin((Frame)res1.getHead())),globals);
				}
				else
				{
					// Label 9 in call adjoins each frame to the environment separately, so every
					// match produces its own result.
					res = res1.flatmap(new GenericInternalFunction(this, 9,globals));
				}
				}
				break;
			case 2:
				res1 = MatchSingleAddArgs(args, env, globals);
				if ((res1!=KStream.theEmptyStream))
				{
				if (exp!=(SymbolCatalog.CallXOperator))
				{
					res = BuildSingleAddResult((env.adjoin((Frame)res1.getHead())),globals);
				}
				else
				{
					res = res1.flatmap(new GenericInternalFunction(this, 6,globals));
				}
				}
				break;
			case 1:
				res1 = MatchQuotedAddArgs(args, env, globals);
				if ((res1!=KStream.theEmptyStream))
				{
				if (exp!=(SymbolCatalog.CallXOperator))
				{
					res = BuildQuotedAddResult((env.adjoin((Frame)res1.getHead())),globals);
				}
				else
				{
					res = res1.flatmap(new GenericInternalFunction(this, 5,globals));
				}
				}
				break;
			case 0:
				res1 = MatchConstantAddArgs(args, env, globals);
				if ((res1!=KStream.theEmptyStream))
				{
				if (exp!=(SymbolCatalog.CallXOperator))
				{
					res = BuildConstantAddResult((env.adjoin((Frame)res1.getHead())),globals);
				}
				else
				{
					res = res1.flatmap(new GenericInternalFunction(this, 3,globals));
				}
				}
				break;
			}
			// With no match, CallXOperator mode returns the empty stream, a symbol passes through
			// unchanged, and any other expression raises OutOfTheLanguageException. For a
			// closureid outside 0–3, res1 stays null, so this branch is skipped and null is
			// returned.
			if ((res1==KStream.theEmptyStream))
			{
			if (exp==(SymbolCatalog.CallXOperator))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if ((exp is SymbolAtom))
				{
					return exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			}
			return res;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor ignores globals, so null is passed when rebinding the same rule to
			// another environment.
			return new PatternClosure(closureid, env, null);
		}
		/// <summary>
		/// Dispatcher for the continuation objects created in this class. Label and state must
		/// match the constructor call that created them. For example, label 8 expects state as
		/// (remaining operands, environment, globals) and arg as the Frame from the first operand's
		/// match.
		/// </summary>
		public override Flowable call(int label, object[]state, Sexp arg)
		{
			Flowable res = null;
			switch(label){
			case 9:
				// The adjoined environment is written to the static InternalFunction.addjoinresult
				// before use, so the value is visible to every other writer and reader of that
				// field.
				InternalFunction.addjoinresult=(env.adjoin((Frame)arg.getHead()));
				res = BuildSubtractOfAddResult((InternalFunction.addjoinresult),((Globals)state[0]));
				break;
			case 8:
				res = MatchSubtractConstant(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
			// Labels 7, 1 and 0 filter a multi-valued IsNumber result: each non-FALSE value yields
			// the saved frame in state[0], and FALSE yields nothing.
			case 7:
				if ((arg!=Globals.FALSE))
				{
					res = ((Flowable)state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 6:
				InternalFunction.addjoinresult=(env.adjoin((Frame)arg.getHead()));
				res = BuildSingleAddResult((InternalFunction.addjoinresult),((Globals)state[0]));
				break;
			case 5:
				InternalFunction.addjoinresult=(env.adjoin((Frame)arg.getHead()));
				res = BuildQuotedAddResult(InternalFunction.addjoinresult,((Globals)state[0]));
				break;
			// Label 4 resumes the segment search one element past the quote position that just
			// matched. It restarts from the parent frame, so the earlier S1 and S2 bindings are
			// not carried over.
			case 4:
				res = MatchLeadingSegment(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
				break;
			case 3:
				InternalFunction.addjoinresult=(env.adjoin((Frame)arg.getHead()));
				res = BuildConstantAddResult((InternalFunction.addjoinresult),((Globals)state[0]));
				break;
			case 2:
				res = MatchSecondConstant(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
				break;
			case 1:
				if ((arg!=Globals.FALSE))
				{
					res = ((Flowable)state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			case 0:
				if ((arg!=Globals.FALSE))
				{
					res = ((Flowable)state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}
				break;
			}
			return res;
		}
		/// <summary>
		/// Rule 3 entry: args must be a one-element list matching (%subtract (%add Exp1 Exp2) C1),
		/// starting from an empty PairFrame.
		/// </summary>
		public Flowable MatchSubtractOfAddArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe =PairFrame.nil;
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				return MatchSubtractOfAddFunctor((exp.car),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSubtractOfAddFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp lacks the given functor; otherwise
			// the result's cdr is the operand list.
			if ((exp=((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp,(SymbolCatalog.PercentSubtract)))))!=null)
			{
				return MatchSubtractOfAddOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSubtractOfAddOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp!=Compound.nil))
			{
				// The first operand must match the inner addition. Label 8 then passes each
				// resulting frame and the remaining operands to MatchSubtractConstant, so exactly
				// one more operand must follow.
				Flowable primaryExprResult = MatchInnerAddFunctor((exp.car),cframe,env,globals);
				return primaryExprResult.flatmap(new GenericInternalFunction(this, 8,exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSubtractConstant(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				return CheckSubtractConstantIsNumber((BindSubtractConstant((exp.car),cframe,env,globals)),env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates IsNumber on C1 with the candidate frame adjoined. A single non-FALSE answer
		/// keeps the frame, while a single FALSE or an empty answer rejects it. A multi-valued
		/// answer is filtered per value through label 7, which yields the frame once for each
		/// non-FALSE value.
		/// </summary>
		public Flowable CheckSubtractConstantIsNumber(Flowable matchresult, Environment env, Globals globals)
		{
			bool shouldReturnEarly = (matchresult==KStream.theEmptyStream);
			if (shouldReturnEarly)
			{
				return KStream.theEmptyStream;
			}
			Flowable res=null;
			res=EvalSubtractConstantIsNumber((env.adjoin(((Frame)matchresult))), globals);
			shouldReturnEarly = (res==KStream.theEmptyStream);
			if (shouldReturnEarly)
			{
				res=KStream.theEmptyStream;
			}
			else
			{
				shouldReturnEarly = !res.isSingletonStream();
				if (!shouldReturnEarly)
				{
					shouldReturnEarly = (res==Globals.FALSE);
					if (!shouldReturnEarly)
					{
						res=matchresult;
					}
					else
					{
						res=KStream.theEmptyStream;
					}
				}
				else
				{
					res=res.flatmap(new GenericInternalFunction(this, 7, matchresult));
				}
			}
			return res;
		}
		public Flowable EvalSubtractConstantIsNumber(Environment env, Globals globals)
		{
			// C1 is found through the environment, so it must already be bound by the adjoined
			// frame.
			return (env.lookupVariable((SymbolCatalog.IsNumber)).apply((env.lookupVariable((SymbolCatalog.C1)).crossCons(Compound.nil)),null,globals));
		}
		public Flowable BindSubtractConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding((SymbolCatalog.C1),exp));
			return cframe;
		}
		public Flowable MatchInnerAddFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp,(SymbolCatalog.PercentAdd)))))!=null)
			{
				return MatchInnerAddOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchInnerAddOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required: Exp1 accepts anything, but Exp2 must pass
			// AMHelper.isType for RAdditiveOpEndingWithConstant or the match fails.
			if ((exp.Length()==(2)))
			{
				cframe=cframe.addBinding(new Binding((SymbolCatalog.Exp1),exp.car));
				exp = exp.cdr;
				if ((AMHelper.isType((SymbolCatalog.RAdditiveOpEndingWithConstant), exp.car, env, globals)))
				{
					cframe=cframe.addBinding(new Binding((SymbolCatalog.Exp2),exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildSubtractOfAddResult(Environment env, Globals globals)
		{
			// Builds simplify(%add Exp1 simplify(%subtract Exp2 C1)). For example, Exp1 = x, Exp2
			// = e and C1 = 2 give the simplified form of (%add x s), where s is (%subtract e 2)
			// simplified.
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentAdd).apply(env.lookupVariable(SymbolCatalog.Exp1).crossCons(env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PercentSubtract).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.C1).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals)),null,globals).crossCons(Compound.nil),null,globals);
		}
		/// <summary>
		/// Rule 2 entry: matches (%add X) with exactly one operand bound to XSymbol.
		/// </summary>
		public Flowable MatchSingleAddArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe =PairFrame.nil;
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				return MatchSingleAddFunctor((exp.car),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleAddFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp,(SymbolCatalog.PercentAdd)))))!=null)
			{
				return MatchSingleAddOperand(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleAddOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				cframe=cframe.addBinding(new Binding((SymbolCatalog.XSymbol),exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BuildSingleAddResult(Environment env, Globals globals)
		{
			// The result is X simplified on its own, so the one-operand addition wrapper
			// disappears.
			return (env.lookupVariable((SymbolCatalog.SimplifyArithmeticExpression)).apply((env.lookupVariable((SymbolCatalog.XSymbol)).crossCons(Compound.nil)),null,globals));
		}
		/// <summary>
		/// Rule 1 entry: matches an addition whose operands contain an element equal to
		/// VisualBasicNameTable.QuoteSymbol. S1 is bound to the operands before it and S2 to those
		/// after it.
		/// </summary>
		public Flowable MatchQuotedAddArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe =PairFrame.nil;
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				return MatchQuotedAddFunctor((exp.car),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchQuotedAddFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp,(SymbolCatalog.PercentAdd)))))!=null)
			{
				return MatchQuotedAddOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchQuotedAddOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchLeadingSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Tries each position, left to right, as the quote position. S1 is a SegmentAtom from iseg
		/// up to the current position, and setEnd advances its end as the loop moves on. The first
		/// success is interleaved with a label 4 promise that searches later positions. For
		/// example, with Q as the quote symbol, operands (a Q b Q c) give S1=(a), S2=(b Q c) first,
		/// then S1=(a Q b), S2=(c).
		/// </summary>
		public Flowable MatchLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame parentframe = cframe;
			Flowable lastres = null;
			SegmentAtom ctmp = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, ctmp));
			while ((exp!=Compound.nil))
			{
				if ((lastres=MatchQuoteElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					Flowable res2 = lastres;
					return res2.interleave(new GenericPromise(this, 4,exp, iseg, parentframe, env, globals));
				}
				exp = exp.cdr;
				ctmp.setEnd(exp);
			}
			// The loop only exits when exp is nil, where MatchQuoteElement fails, so this returns
			// the empty stream.
			return MatchQuoteElement(exp,cframe,env,globals);
		}
		public Flowable MatchQuoteElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp!=Compound.nil)) && (exp.car.equalp(VisualBasicNameTable.QuoteSymbol))))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTrailingSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 covers the whole tail after the quote element, up to nil.
			cframe=cframe.addBinding(new Binding((SymbolCatalog.S2),new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable BuildQuotedAddResult(Environment env, Globals globals)
		{
			// crossAppend splices both segments, giving simplify(%add S1... S2...) with the quote
			// element removed.
			return (env.lookupVariable((SymbolCatalog.SimplifyArithmeticExpression)).apply((env.lookupVariable((SymbolCatalog.PercentAdd)).apply((env.lookupVariable((SymbolCatalog.S1)).crossAppend((env.lookupVariable((SymbolCatalog.S2)).crossAppend(Compound.nil)))),null,globals)).crossCons(Compound.nil),null,globals));
		}
		/// <summary>
		/// Rule 0 entry: matches (%add C1 C2) where both operands satisfy IsNumber.
		/// </summary>
		public Flowable MatchConstantAddArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe =PairFrame.nil;
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				return MatchConstantAddFunctor((exp.car),cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchConstantAddFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=((Sexp)(WfeHelper.wfeFunctorCheckExpression(exp,(SymbolCatalog.PercentAdd)))))!=null)
			{
				return MatchConstantAddOperands(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchConstantAddOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp!=Compound.nil))
			{
				// C1 is bound and checked first. Label 2 then continues with the remaining
				// operands, which must be exactly one further number.
				Flowable primaryExprResult = CheckFirstConstantIsNumber((BindFirstConstant((exp.car),cframe,env,globals)),env,globals);
				return primaryExprResult.flatmap(new GenericInternalFunction(this, 2,exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondConstant(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((exp!=Compound.nil)) && ((exp.cdr==Compound.nil))))
			{
				return CheckSecondConstantIsNumber((BindSecondConstant((exp.car),cframe,env,globals)),env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same three-way decision as the C1 check in rule 3, applied to C2 and filtering through
		/// label 1.
		/// </summary>
		public Flowable CheckSecondConstantIsNumber(Flowable matchresult, Environment env, Globals globals)
		{
			bool shouldReturnEarly = (matchresult==KStream.theEmptyStream);
			if (shouldReturnEarly)
			{
				return KStream.theEmptyStream;
			}
			Flowable res=null;
			res=EvalSecondConstantIsNumber((env.adjoin(((Frame)matchresult))), globals);
			shouldReturnEarly = (res==KStream.theEmptyStream);
			if (shouldReturnEarly)
			{
				res=KStream.theEmptyStream;
			}
			else
			{
				shouldReturnEarly = !res.isSingletonStream();
				if (!shouldReturnEarly)
				{
					shouldReturnEarly = (res==Globals.FALSE);
					if (!shouldReturnEarly)
					{
						res=matchresult;
					}
					else
					{
						res=KStream.theEmptyStream;
					}
				}
				else
				{
					res=res.flatmap(new GenericInternalFunction(this, 1, matchresult));
				}
			}
			return res;
		}
		public Flowable EvalSecondConstantIsNumber(Environment env, Globals globals)
		{
			return (env.lookupVariable((SymbolCatalog.IsNumber)).apply((env.lookupVariable((SymbolCatalog.C2)).crossCons(Compound.nil)),null,globals));
		}
		public Flowable BindSecondConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding((SymbolCatalog.C2),exp));
			return cframe;
		}
		/// <summary>
		/// Same decision again for the first constant of rule 0, filtering through label 0.
		/// </summary>
		public Flowable CheckFirstConstantIsNumber(Flowable matchresult, Environment env, Globals globals)
		{
			bool shouldReturnEarly = (matchresult==KStream.theEmptyStream);
			if (shouldReturnEarly)
			{
				return KStream.theEmptyStream;
			}
			Flowable res=null;
			res=EvalFirstConstantIsNumber((env.adjoin(((Frame)matchresult))), globals);
			shouldReturnEarly = (res==KStream.theEmptyStream);
			if (shouldReturnEarly)
			{
				res=KStream.theEmptyStream;
			}
			else
			{
				shouldReturnEarly = !res.isSingletonStream();
				if (!shouldReturnEarly)
				{
					shouldReturnEarly = (res==Globals.FALSE);
					if (!shouldReturnEarly)
					{
						res=matchresult;
					}
					else
					{
						res=KStream.theEmptyStream;
					}
				}
				else
				{
					res=res.flatmap(new GenericInternalFunction(this, 0, matchresult));
				}
			}
			return res;
		}
		public Flowable EvalFirstConstantIsNumber(Environment env, Globals globals)
		{
			return (env.lookupVariable((SymbolCatalog.IsNumber)).apply((env.lookupVariable((SymbolCatalog.C1)).crossCons(Compound.nil)),null,globals));
		}
		public Flowable BindFirstConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding((SymbolCatalog.C1),exp));
			return cframe;
		}
		public Flowable BuildConstantAddResult(Environment env, Globals globals)
		{
			// Builds simplify(PlusOp C1 C2). For example, C1 = 2 and C2 = 3 apply PlusOp to (2 3)
			// before the sum is simplified.
			return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(SymbolCatalog.PlusOp).apply(env.lookupVariable(SymbolCatalog.C1).crossCons(env.lookupVariable(SymbolCatalog.C2).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
	}
}
