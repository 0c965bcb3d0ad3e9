/*
 * Implements four arithmetic rewrite rules over s-expressions as one closure, with closureid
 * choosing which rule apply runs: removing a parenthesized operand from a plus or minus call (3),
 * collapsing a double minus (2), and rewriting a minus that has the quote symbol before (1) or
 * after (0) its operand. Each rule first matches the single argument into a stream of frames of
 * bindings. It then adjoins a frame to the closure environment and builds the rewritten call from
 * the bound variables, handing it to the SimplifyArithmeticExpression binding. Matching runs
 * lazily: flatmap and interleave receive GenericInternalFunction and GenericPromise objects that
 * carry a label and a state array, and call later dispatches on that label with the state unpacked
 * in the order it was packed.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
		[System.Serializable()]
	public class ArithmeticSimplificationRules:ClosureAtom
	{
				/// <summary>
				/// Labels 8, 2, 1 and 0 finish rules 3, 2, 1 and 0: arg is a stream whose head
				/// frame is adjoined to the closure environment, and state[0] is the globals.
				/// Labels 7, 6, 5, 4 and 3 continue the operator-call matcher, and their state
				/// slots follow the argument order used where each continuation is created, so both
				/// sides must change together.
				/// </summary>
				public override  Flowable call (int label, System.Object[] state, Sexp arg)
		{
			Flowable ___genRes = null;
			switch(label)
			{
			case 8:
				// The adjoined environment passes through the shared static
				// InternalFunction.addjoinresult and is read back at once; only the head of arg is
				// used, so each call rewrites one match.
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				___genRes = RemoveOperandParentheses (InternalFunction.addjoinresult , (Globals)state[0]);
				break;
			case 7:
				// Runs after the operator matched: state[0] is the operand list and arg is the
				// frame with Func bound.
				___genRes = MatchOperands ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 6:
				// Deferred alternative from MatchOperandSegment: restarting at the cdr of the
				// operand that just matched tries later operands as the parenthesized one, with
				// the same segment start and the frame that does not yet hold S1.
				___genRes = MatchOperandSegment (((Compound)state[0]).cdr , (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 5:
				// A parenthesized operand has bound Expr, and the operands after it become S2.
				___genRes = MatchRemainingOperands ((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				___genRes = BindOperator ((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				// Deferred minus alternative; arg is not read, and the frame comes from state[1].
				___genRes = MatchMinus ((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 2:
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				___genRes = RewriteDoubleNegation (InternalFunction.addjoinresult , (Globals)state[0]);
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				___genRes = RewriteNegatedLeftQuote (InternalFunction.addjoinresult , (Globals)state[0]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin ((Frame)arg.getHead ());
				___genRes = RewriteNegatedRightQuote (InternalFunction.addjoinresult , (Globals)state[0]);
				break;
			}
			return ___genRes;

		}
/// <summary>
/// 3 is parenthesis removal, 2 double negation, 1 quote before the operand, 0 quote after it;
/// getcopy carries it over.
/// </summary>
public int closureid = 0;
		public ArithmeticSimplificationRules(int cid, Environment env,Globals globals) : base(env)
		{
			closureid =cid;
		}

		/// <summary>
		/// When exp is the CallXOperator symbol, compared by reference, every match is rewritten
		/// lazily and no match gives the empty stream. Otherwise only the first frame is rewritten;
		/// on no match a symbol exp is returned unchanged and any other exp raises
		/// OutOfTheLanguageException. A closureid outside 0 to 3 leaves matchres null, so neither
		/// branch runs and null is returned.
		/// </summary>
		public override  Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable toReturn = null;
			Flowable matchres = null;
			switch(closureid)
		{
		case 3: 
			matchres = MatchParenthesizedOperandRule(args,env,globals);
			if(matchres!=KStream.theEmptyStream)
			{
				if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.SymbolCatalog.CallXOperator)
				{
					toReturn = RemoveOperandParentheses(env.adjoin((Frame)matchres.getHead()),globals);
				}
				else{
					// Label 8 leads back to RemoveOperandParentheses in call.
					toReturn = matchres.flatmap(new GenericInternalFunction(this, 8, globals));
				}
			}
			;
			break;
		case 2: 
			matchres = MatchDoubleNegationRule(args,env,globals);
			if(matchres!=KStream.theEmptyStream)
			{
				if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.SymbolCatalog.CallXOperator)
				{
					toReturn = RewriteDoubleNegation(env.adjoin((Frame)matchres.getHead()),globals);
				}
				else{
					toReturn = matchres.flatmap(new GenericInternalFunction(this, 2, globals));
				}
			}
			;
			break;
		case 1: 
			matchres = MatchNegatedLeftQuoteRule(args,env,globals);
			if(matchres!=KStream.theEmptyStream)
			{
				if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.SymbolCatalog.CallXOperator)
				{
					toReturn = RewriteNegatedLeftQuote(env.adjoin((Frame)matchres.getHead()),globals);
				}
				else{
					toReturn = matchres.flatmap(new GenericInternalFunction(this, 1, globals));
				}
			}
			;
			break;
		case 0: 
			matchres = MatchNegatedRightQuoteRule(args,env,globals);
			if(matchres!=KStream.theEmptyStream)
			{
				if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.SymbolCatalog.CallXOperator)
				{
					toReturn = RewriteNegatedRightQuote(env.adjoin((Frame)matchres.getHead()),globals);
				}
				else{
					toReturn = matchres.flatmap(new GenericInternalFunction(this, 0, globals));
				}
			}
			;
			break;
		};
			// theEmptyStream is compared by reference, so a matcher reporting no match must return
			// that shared instance.
			if(matchres == KStream.theEmptyStream)
			{
				if(exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq.SymbolCatalog.CallXOperator)
				{
					toReturn = KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					toReturn = exp;
				} 
				else throw new OutOfTheLanguageException(exp);
			} 

			return toReturn;
		}

		/// <summary>
		/// The constructor does not read globals, so passing null loses nothing.
		/// </summary>
		public override  ClosureAtom getcopy (Environment env) 
		{

			return new ArithmeticSimplificationRules (this.closureid, env, null);
		}

		/// <summary>
		/// Rule 3 accepts exactly one argument and starts matching from the empty frame
		/// PairFrame.nil.
		/// </summary>
		public Flowable MatchParenthesizedOperandRule (Compound exp, Environment env,Globals globals)
		{Frame cframe = PairFrame.nil ;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return MatchOperatorCall (exp.car,cframe,env,globals);

			}
			else 
   return KStream.theEmptyStream;


		} 
		/// <summary>
		/// wfeCheckExpression returns null to reject; an accepted expression is cast to Compound
		/// and split into operator and operands.
		/// </summary>
		public Flowable MatchOperatorCall (Sexp exp, Frame cframe, Environment env,Globals globals)
		{if((exp = (Sexp)WfeHelper.wfeCheckExpression(exp)) != null)
			  return MatchOperatorCallParts((Compound)exp,cframe,env,globals);
			return KStream.theEmptyStream;
		} 
		public Flowable MatchOperatorCallParts (Compound exp, Frame cframe, Environment env,Globals globals)
		{if(exp != Compound.nil) {
				// Each frame from the operator match is extended by matching the operands (label
				// 7). For (+ a (P b) c), where P is the ParenMarker symbol, Func becomes + and the
				// operands (a (P b) c) are then searched.
				return (MatchAdditiveOperator (exp.car,cframe,env,globals)
						).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals))
						;
			} // end clause 
			else 
			  return KStream.theEmptyStream;
		} 
		public Flowable MatchOperands (Compound exp, Frame cframe, Environment env,Globals globals)
		{return MatchOperandSegment(exp,exp,cframe,env,globals);
		} 
		/// <summary>
		/// S1 is a SegmentAtom from iseg up to the current position, and setEnd moves its end as
		/// the scan advances, so on a match S1 holds exactly the operands before it. For (a (P b)
		/// c): position 0 fails and S1 becomes (a); position 1 binds Expr to b and S2 to (c); the
		/// resumed scan tries c, fails and ends.
		/// </summary>
		public Flowable MatchOperandSegment (Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{Frame cframe1 = cframe;
			Flowable eval1 = null;

		// tempStream is mutated in place; returning right after a match stops its end from moving
		// past the matched operand, and the promise receives cframe1 so its rerun builds a fresh
		// segment.
		SegmentAtom tempStream = new SegmentAtom(iseg,exp);cframe = cframe.addBinding(new Binding (SymbolCatalog.S1,tempStream));while(exp != Compound.nil) {
			if((eval1 = MatchParenthesizedOperand (exp,cframe,env,globals)) != KStream.theEmptyStream) {
				return eval1.interleave(new GenericPromise(this, 6, exp, iseg, cframe1, env, globals))
						;
			} // end if
			exp = exp.cdr;
			tempStream.setEnd(exp);
			} // end loop
			 // exp is nil after the loop, so this returns the empty stream and closes the
			 // alternatives.
			 return MatchParenthesizedOperand (exp,cframe, env, globals);
		} 
		public Flowable MatchParenthesizedOperand (Compound exp, Frame cframe, Environment env,Globals globals)
		{if(exp != Compound.nil) {
				return MatchParenthesized (exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			} // end clause 
			else 
			  return KStream.theEmptyStream;
		} 
		public Flowable MatchRemainingOperands (Compound exp, Frame cframe, Environment env,Globals globals)
		{return BindRemainingOperands(exp,exp,cframe,env,globals);
		} 
		/// <summary>
		/// S2 spans every operand after the parenthesized one to the end of the list; iseg is not
		/// read.
		/// </summary>
		public Flowable BindRemainingOperands (Compound exp, Compound iseg, Frame cframe, Environment env,Globals globals)
		{return cframe.addBinding(new Binding (SymbolCatalog.S2, 
				new SegmentAtom(exp,Compound.nil)));
		} 
		public Flowable MatchParenthesized (Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParenMarker)) != null)
				return BindParenthesizedExpression((Compound)((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
						
		}
		/// <summary>
		/// The parenthesized form must carry exactly one argument, which is bound to Expr.
		/// </summary>
		public Flowable BindParenthesizedExpression (Compound exp, Frame cframe, Environment env,Globals globals)
		{if((exp != Compound.nil) && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding (SymbolCatalog.Expr,
						exp.car));
				return cframe;
			}
			else 
			  return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Func is bound only after the symbol is recognised as plus or minus (label 4).
		/// </summary>
		public Flowable MatchAdditiveOperator (Sexp exp, Frame cframe, Environment env,Globals globals)
		{Flowable eval1 = null;
			if((eval1 = MatchPlusOrMinus (exp,cframe,env,globals)) != null) {
				return eval1.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
			};
			return null;
		} 
		public Flowable BindOperator (Sexp exp, Frame cframe, Environment env,Globals globals)
		{return cframe.addBinding(
				new Binding (SymbolCatalog.Func,exp));
		} 
		/// <summary>
		/// Plus is tried now and minus is deferred from the original frame through a promise (label
		/// 3); interleaving yields the plus frame first.
		/// </summary>
		public Flowable MatchPlusOrMinus (Sexp exp, Frame cframe, Environment env,Globals globals)
		{Frame cframe1 = cframe;
			Flowable eval1 = null;
			if((eval1 = MatchPlus (exp,cframe,env,globals)) != null) {
				return eval1.interleave(new GenericPromise(this, 3, exp, cframe1, env, globals))
						;
			};

			return null;
		} 
		/// <summary>
		/// A match is the marker itself or a typed expression wrapping it; the unchanged frame is
		/// the single result.
		/// </summary>
		public Flowable MatchMinus (Sexp exp, Frame cframe, Environment env,Globals globals)
		{if(exp.equalp(SymbolCatalog.MinusMarker) ||
					(exp.typedExpressionp() && exp.getExpression().equalp(
									SymbolCatalog.MinusMarker)))
				return cframe;
			return KStream.theEmptyStream;
		} 
		public Flowable MatchPlus (Sexp exp, Frame cframe, Environment env,Globals globals)
		{if(exp.equalp(SymbolCatalog.PlusMarker) ||
					(exp.typedExpressionp() && exp.getExpression().equalp(
									SymbolCatalog.PlusMarker)))
				return cframe;
			return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Rebuilds the operands as S1, then Expr, then S2, which drops the P wrapper ((a b c) in
		/// the example). The value bound to Func is applied to that list, its result and
		/// env.optimize() become the two arguments of the Eval binding, and Eval's result is the
		/// single argument of SimplifyArithmeticExpression.
		/// </summary>
		public Flowable RemoveOperandParentheses (Environment env,Globals globals)
		{

       return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
					env.lookupVariable(SymbolCatalog.Eval).apply(
							env.lookupVariable(SymbolCatalog.Func).apply(
									env.lookupVariable(SymbolCatalog.S1).crossAppend(
											env.lookupVariable(SymbolCatalog.Expr).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)))
							,null, globals).crossCons(env.optimize().crossCons(Compound.nil))
						,null, globals).crossCons(Compound.nil)
				,null, globals);
		} 
		/// <summary>
		/// The Sch matcher runs DoubleNegationMatcher on the single argument, and
		/// SchMatcherInternalFunction then extends each resulting frame under the Sch symbol.
		/// </summary>
		public Flowable MatchDoubleNegationRule (Compound exp, Environment env,Globals globals)
		{Frame cframe = PairFrame.nil ;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return	(new MatchSchArgs()).apply(new SchMatcherFuncList(new DoubleNegationMatcher(env), null),
								exp.car, cframe, env, globals)
						.flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch,
								new SchMatcherFuncList(new DoubleNegationMatcher(env),null), exp.car, env));
			} // end clause
			else 
			  return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Applies the PowerOp binding to the values bound to Sch and Exp, then simplifies that
		/// result.
		/// </summary>
		public Flowable RewriteDoubleNegation (Environment env,Globals globals)
		{return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
					env.lookupVariable(SymbolCatalog.PowerOp).apply(
							env.lookupVariable(SymbolCatalog.Sch).crossCons(
									env.lookupVariable(SymbolCatalog.Exp).crossCons(Compound.nil))
					,null, globals).crossCons(Compound.nil)
			,null, globals);
		} 
		public Flowable MatchNegatedLeftQuoteRule (Compound exp, Environment env,Globals globals)
		{Frame cframe = PairFrame.nil ;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return MatchNegatedLeftQuote(exp.car,cframe,env,globals);
			} // end clause
			else 
			  return KStream.theEmptyStream;
		} 
		public Flowable MatchNegatedLeftQuote (Sexp exp, Frame cframe, Environment env,Globals globals)
		{if((exp =(Sexp) WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.MinusMarker)) != null)
				return BindNegatedLeftQuote((Compound)((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
						
		}
		/// <summary>
		/// Needs exactly two arguments, the first equal to the quote symbol; the second is bound to
		/// Exp. For (- Q x), with Q the QuoteSymbol, Exp becomes x.
		/// </summary>
		public Flowable BindNegatedLeftQuote (Compound exp, Frame cframe, Environment env,Globals globals)
		{if(exp.Length() == 2) {
				if(!(exp.car.equalp(VisualBasicNameTable.QuoteSymbol)))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding (SymbolCatalog.Exp,
						exp.car))
				;
				exp = exp.cdr;
				return cframe;
			}
			else 
			  return KStream.theEmptyStream;
		} 
		/// <summary>
		/// Applies the value bound to the minus symbol to Exp alone, a one-argument minus, then
		/// simplifies.
		/// </summary>
		public Flowable RewriteNegatedLeftQuote (Environment env,Globals globals)
		{return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
					env.lookupVariable(SymbolCatalog.MinusMarker).apply(
							env.lookupVariable(SymbolCatalog.Exp).crossCons(
											Compound.nil)
					,null, globals).crossCons(Compound.nil)
			,null, globals);
		} 
		public Flowable MatchNegatedRightQuoteRule (Compound exp, Environment env,Globals globals)
		{Frame cframe = PairFrame.nil ;
			if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
				return MatchNegatedRightQuote(exp.car,cframe,env,globals);
			} // end clause
			else 
			  return KStream.theEmptyStream;
		} 
		public Flowable MatchNegatedRightQuote (Sexp exp, Frame cframe, Environment env,Globals globals)
		{if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.MinusMarker)) != null)
				return BindNegatedRightQuote((Compound)((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
						
		}
		/// <summary>
		/// The quote must come second here. Exp is bound before the quote check, and a failed check
		/// discards that frame by returning the empty stream.
		/// </summary>
		public Flowable BindNegatedRightQuote (Compound exp, Frame cframe, Environment env,Globals globals)
		{if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding (SymbolCatalog.Exp,
						exp.car));
				exp = exp.cdr;
				if(!(exp.car.equalp(VisualBasicNameTable.QuoteSymbol)))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else 
			  return KStream.theEmptyStream;
		} 
		/// <summary>
		/// For (- x Q) the result is SimplifyArithmeticExpression of x alone, dropping both the
		/// minus and the quote.
		/// </summary>
		public Flowable RewriteNegatedRightQuote (Environment env,Globals globals)
		{return env.lookupVariable(SymbolCatalog.SimplifyArithmeticExpression).apply(
					env.lookupVariable(SymbolCatalog.Exp).crossCons(
											Compound.nil)
					,null, globals);
		} 

		/// <summary>
		/// Matches (- (- x)), each minus taking exactly one argument, and binds Exp to x. match is
		/// the entry point, and the checks run outer minus, its single operand, inner minus, its
		/// single operand.
		/// </summary>
		[System.Serializable()]
		public class DoubleNegationMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public DoubleNegationMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchOuterMinus (Sexp exp, Frame cframe, Environment env,Globals globals)
			{if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.MinusMarker)) != null)
					return MatchOuterOperand((Compound)((Compound)exp).cdr,cframe,env,globals);
				return KStream.theEmptyStream;
			}
			public Flowable MatchOuterOperand (Compound exp, Frame cframe, Environment env,Globals globals)
			{if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
					return MatchInnerMinus(exp.car,cframe,env,globals);
				}
				else 
				  return KStream.theEmptyStream;
			}
			public Flowable MatchInnerMinus (Sexp exp, Frame cframe, Environment env,Globals globals)
			{if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.MinusMarker)) != null)
					return BindInnerOperand((Compound)((Compound)exp).cdr,cframe,env,globals);
				return KStream.theEmptyStream;
			}
			public Flowable BindInnerOperand (Compound exp, Frame cframe, Environment env,Globals globals)
			{if((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
					cframe = cframe.addBinding(new Binding (SymbolCatalog.Exp,
							exp.car));
					return cframe;
				}
				else 
				  return KStream.theEmptyStream;
			}
			public override Flowable match (Sexp exp, Frame cframe, Environment env,Globals globals)
			{
				return MatchOuterMinus(exp,cframe,env,globals);
			}
		}
	}
}
