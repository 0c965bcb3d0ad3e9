/*
 * Implements rewrite rules as a closure whose closureid picks one of four rules, matched by apply
 * against a single argument expression. Each Match method returns either KStream.theEmptyStream or
 * a stream of frames holding the variable bindings of a match. The frame is adjoined to the
 * closure's environment, and a Build method reads the bindings back to produce the result.
 * Alternatives and later matching steps are deferred through GenericPromise and
 * GenericInternalFunction, which call back into call with a label and a captured state array. When
 * nothing matches, apply falls back on the kind of exp.
 */
namespace Zenletia.VBUpgrade.Closures7
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// The rule is chosen by closureid and the environment comes from the base class; getcopy keeps
	/// the id and swaps the environment.
	/// </summary>
	[System.Serializable]
	public class LookupFlow : ClosureAtom
	{
		/// <summary>
		/// Rule selector read by apply: 0 identity, 1 operator rewrite, 2 remove, 3 cast; any other
		/// value leaves apply returning null.
		/// </summary>
		public int closureid = 0;
		
		public  LookupFlow(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for deferred steps: the label names the step, state holds the
		/// values captured when the promise or function was created, and arg is the frame (or frame
		/// stream) being continued; an unknown label yields null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retValue = null;
			switch (label)
			{
				// Labels 7 and 6 run once per matching frame when apply flatmaps all matches; the
				// adjoined environment is written to the static InternalFunction.addjoinresult
				// before being used.
				case ((int) 7):
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retValue = BuildParamResult(InternalFunction.addjoinresult, (Globals) state[((short) 0)]);
					break;
				}
				case ((int) 6):
				{
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retValue = BuildOperatorResult(InternalFunction.addjoinresult, (Globals) state[((short) 0)]);
					break;
				}
				case ((int) 5):
				{
					// Label 5 follows BindOperator: state is {remaining operands, env, globals}
					// and arg is the frame already holding the operator binding.
					Frame cframe = (Frame) arg;
					retValue = BindParams((Compound) state[((short) 0)], cframe, (Environment) state[((short) 1)], (Globals) state[((short) 2)]);
					break;
				}
				case ((int) 4):
				{
					// Label 4 follows an operator alternative's match: state[0] is the original
					// head expression, so a typed head is bound as it stands.
					Frame cframe = (Frame) arg;
					retValue = BindOperator((Sexp) state[((short) 0)], cframe, (Environment) state[((short) 1)], (Globals) state[((short) 2)]);
					break;
				}
				// Labels 3 to 0 form the lazy tail of MatchAnyOperator: each tries one operator
				// and interleaves with a promise for the next lower label, so the order after
				// PlusOp is MinusOp, MulOp, DivOp, then MatchParen with no further promise.
				case ((int) 3):
				{
					Flowable tmpStream = MatchMinusOp((Sexp) state[((short) 0)], (Frame) state[((short) 1)], (Environment) state[((short) 2)], (Globals) state[((short) 3)]);
					Forzable promise = new GenericPromise(this, 2, new object[]{state[((short) 0)], state[((short) 1)], state[((short) 2)], state[((short) 3)]});
					retValue = tmpStream.interleave(promise);
					break;
				}
				case ((int) 2):
				{
					Flowable tmpStream = MatchMulOp((Sexp) state[((short) 0)], (Frame) state[((short) 1)], (Environment) state[((short) 2)], (Globals) state[((short) 3)]);
					Forzable promise = new GenericPromise(this, 1, new object[]{state[((short) 0)], state[((short) 1)], state[((short) 2)], state[((short) 3)]});
					retValue = tmpStream.interleave(promise);
					break;
				}
				case ((int) 1):
				{
					Flowable tmpStream = MatchDivOp((Sexp) state[((short) 0)], (Frame) state[((short) 1)], (Environment) state[((short) 2)], (Globals) state[((short) 3)]);
					Forzable promise = new GenericPromise(this, 0, new object[]{state[((short) 0)], state[((short) 1)], state[((short) 2)], state[((short) 3)]});
					retValue = tmpStream.interleave(promise);
					break;
				}
				case ((int) 0):
				{
					retValue = MatchParen((Sexp) state[((short) 0)], (Frame) state[((short) 1)], (Environment) state[((short) 2)], (Globals) state[((short) 3)]);
					break;
				}
			}
			return retValue;
		}
		
		/// <summary>
		/// Runs the selected rule on args. On a match, the head frame's bindings are adjoined to
		/// env and built into a result; for the operator and cast rules, an exp equal to
		/// CallXOperatorSymbol instead flatmaps every matching frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retValue = null, result = null;
			bool bBreakFlag = false;
			switch (closureid)
			{
				// The remove and identity rules only ever use the head frame, whatever exp is.
				case ((int) 2):
				{
					result = MatchRemoveArgs(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retValue = BuildRemoveResult(env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				}
				case ((int) 3):
				{
					result = MatchCastArgs(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						// Example: args ((CastOp t (CallOp r (ParamOp p)))) with r passing the
						// type check binds Param to p, and the result is p.
						if (!(exp == RuleSymbols.CallXOperatorSymbol))
						{
							retValue = BuildParamResult(env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							Flowable tmpStream = result;
							InternalFunction l2 = new GenericInternalFunction(this, 7, new object[]{globals});
							retValue = tmpStream.flatmap(l2);
						}
					}
					break;
				}
				case ((int) 1):
				{
					result = MatchOperatorArgs(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						if (!(exp == RuleSymbols.CallXOperatorSymbol))
						{
							retValue = BuildOperatorResult(env.adjoin((Frame) result.getHead()), globals);
						}
						else
						{
							Flowable tmpStream = result;
							InternalFunction l2 = new GenericInternalFunction(this, 6, new object[]{globals});
							retValue = tmpStream.flatmap(l2);
						}
					}
					break;
				}
				case ((int) 0):
				{
					result = MatchIdentityArgs(args, env, globals);
					if (result != KStream.theEmptyStream)
					{
						retValue = BuildIdentityResult(env.adjoin((Frame) result.getHead()), globals);
					}
					break;
				}
			}
			// The emptiness test compares by reference with the shared empty stream, so only that
			// singleton counts as no match.
			bBreakFlag = result == KStream.theEmptyStream;
			if (bBreakFlag)
			{
				// Fallback on no match: CallXOperatorSymbol gives an empty stream, a symbol exp is
				// returned unchanged, and anything else throws OutOfTheLanguageException.
				if (exp == RuleSymbols.CallXOperatorSymbol)
				{
					retValue = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					retValue = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retValue;
		}
		
		/// <summary>
		/// The globals argument is discarded by the constructor, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LookupFlow(closureid, env, null);
		}
		
		/// <summary>
		/// Accepts only a one-element argument list; zero or two or more arguments give no match.
		/// </summary>
		public Flowable MatchCastArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable retValue = null;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				retValue = MatchCastCall(exp.car, cframe, env, globals);
			}
			return retValue;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a compound headed by the CastOp
		/// functor.
		/// </summary>
		public Flowable MatchCastCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastOpSymbol);
			if (exp != null)
			{
				retValue = MatchCastOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				retValue = KStream.theEmptyStream;
			}
			return retValue;
		}
		
		/// <summary>
		/// The first cast operand is skipped unchecked; exactly one operand must follow it, and
		/// that operand must be a CallOp form.
		/// </summary>
		public Flowable MatchCastOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			if (exp == Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
				if (exp == Compound.nil || exp.cdr != Compound.nil)
				{
					retValue = KStream.theEmptyStream;
				}
				else
				{
					retValue = MatchCallOp(exp.car, cframe, env, globals);
				}
			}
			return retValue;
		}
		
		public Flowable MatchCallOp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallOpSymbol);
			if (exp != null)
			{
				retValue = MatchCallOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				retValue = KStream.theEmptyStream;
			}
			return retValue;
		}
		
		/// <summary>
		/// The first call operand must satisfy AMHelper.isType for PixelsToTwipsRefSymbol, and
		/// exactly one further operand, a ParamOp form, must follow.
		/// </summary>
		public Flowable MatchCallOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			if (exp == Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				bool val1 = AMHelper.isType(RuleSymbols.PixelsToTwipsRefSymbol, exp.car, env, globals);
				if (!val1)
				{
					retValue = KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (exp == Compound.nil || exp.cdr != Compound.nil)
					{
						retValue = KStream.theEmptyStream;
					}
					else
					{
						retValue = MatchParamOp(exp.car, cframe, env, globals);
					}
				}
			}
			return retValue;
		}
		
		public Flowable MatchParamOp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol);
			if (exp != null)
			{
				retValue = MatchParamOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				retValue = KStream.theEmptyStream;
			}
			return retValue;
		}
		
		/// <summary>
		/// ParamOp must have exactly one operand, which is bound to Param in a fresh frame returned
		/// as a one-frame stream.
		/// </summary>
		public Flowable MatchParamOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ParamSymbol, exp.car));
				retValue = cframe;
			}
			return retValue;
		}
		
		public Flowable BuildParamResult(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.ParamSymbol);
		}
		
		/// <summary>
		/// Operator rule: the single argument must be a compound whose head is one of the operator
		/// symbols; its operands are bound as a segment.
		/// </summary>
		public Flowable MatchOperatorArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable retValue = null;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				retValue = MatchOperatorExpression(exp.car, cframe, env, globals);
			}
			return retValue;
		}
		
		/// <summary>
		/// wfeCheckExpression returns null when exp is not an acceptable compound, which gives no
		/// match.
		/// </summary>
		public Flowable MatchOperatorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
			{
				retValue = MatchOperatorCompound((Compound) exp, cframe, env, globals);
			}
			else
			{
				retValue = KStream.theEmptyStream;
			}
			return retValue;
		}
		
		/// <summary>
		/// For each frame from matching the head, label 5 binds the operands (exp.cdr); an empty
		/// compound gives no match.
		/// </summary>
		public Flowable MatchOperatorCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retValue = null;
			if (exp != Compound.nil)
			{
				Flowable tmpStream = MatchOperatorHead(exp.car, cframe, env, globals);
				InternalFunction l3 = new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals});
				retValue = tmpStream.flatmap(l3);
			}
			else
			{
				retValue = KStream.theEmptyStream;
			}
			return retValue;
		}
		
		public Flowable BindParams(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParamsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params to a segment of the whole operand list; iseg, env and globals are not used.
		/// </summary>
		public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(RuleSymbols.ParamsSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Each alternative frame from MatchAnyOperator is continued through label 4 to bind
		/// Operator to the head as written.
		/// </summary>
		public Flowable MatchOperatorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpStream = MatchAnyOperator(exp, cframe, env, globals);
			InternalFunction l3 = new GenericInternalFunction(this, 4, new object[]{exp, env, globals});
			return tmpStream.flatmap(l3);
		}
		
		public Flowable BindOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.OperatorSymbol, exp));
			return cframe;
		}
		
		/// <summary>
		/// Starts the alternative chain with PlusOp and defers the rest to label 3 through a
		/// promise, so later operators are tried only when the interleaved stream is forced.
		/// </summary>
		public Flowable MatchAnyOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmpStream = MatchPlusOp(exp, cframe, env, globals);
			Forzable promise = new GenericPromise(this, 3, new object[]{exp, cframe, env, globals});
			return tmpStream.interleave(promise);
		}
		
		/// <summary>
		/// Matches the bare symbol or a typed expression wrapping it, returning the incoming frame
		/// unchanged on success.
		/// </summary>
		public Flowable MatchParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool val1 = exp.equalp(RuleSymbols.ParenSymbol);
			bool val2 = exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenSymbol);
			if (!val1 && !val2)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public Flowable MatchDivOp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool val1 = exp.equalp(RuleSymbols.DivOpSymbol);
			bool val2 = exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.DivOpSymbol);
			if (!val1 && !val2)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public Flowable MatchMulOp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool val1 = exp.equalp(RuleSymbols.MulOpSymbol);
			bool val2 = exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MulOpSymbol);
			if (!val1 && !val2)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public Flowable MatchMinusOp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool val1 = exp.equalp(RuleSymbols.MinusOpSymbol);
			bool val2 = exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.MinusOpSymbol);
			if (!val1 && !val2)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public Flowable MatchPlusOp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			bool val1 = exp.equalp(RuleSymbols.PlusOpSymbol);
			bool val2 = exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.PlusOpSymbol);
			if (!val1 && !val2)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Builds the rewritten form: a new LookupFlow with closureid 2 (the remove rule) is mapped
		/// with MapSegment over the Params segment, and the bound Operator is applied to the
		/// resulting list, e.g. (PlusOp a b) becomes Operator applied to the removed forms of a and
		/// b.
		/// </summary>
		public Flowable BuildOperatorResult(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.OperatorSymbol).apply(env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new LookupFlow(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.ParamsSymbol).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the single argument to X; any other argument count gives no match.
		/// </summary>
		public Flowable MatchRemoveArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable retValue = null;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				retValue = cframe;
			}
			return retValue;
		}
		
		/// <summary>
		/// Applies the function bound to RemovePixelsToTwipsExpressionSymbol in the environment to
		/// the one-element list (X).
		/// </summary>
		public Flowable BuildRemoveResult(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same binding shape as the remove rule, but the result is X itself, so a one-argument
		/// call returns its argument unchanged.
		/// </summary>
		public Flowable MatchIdentityArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable retValue = null;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				retValue = KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
				retValue = cframe;
			}
			return retValue;
		}
		
		public Flowable BuildIdentityResult(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.XSymbol);
		}
	}
}
