/*
 * Matches an s-expression shaped as an operator keyword followed by zero or more operands, each of
 * which must pass the RConstantExpression type test, and yields a stream of frames that is empty
 * on failure. smatch starts from the empty PairFrame. MatchExpression checks the expression, then
 * MatchList tries its head against a chain of sixteen keyword matchers and flat-maps each
 * resulting frame into MatchRest, which walks the operands. Deferred steps are GenericPromise and
 * GenericInternalFunction objects built with this matcher, a numeric label and a state array, and
 * call's switch maps each label back to the step it resumes. No step here adds a binding, so a
 * success returns a frame that was passed in.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using List = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	
	/// <summary>
	/// Serializable matcher for operator forms; the constructor registers it in the environment
	/// under ExpressionSymbols.RConstantExpression, the same symbol MatchRConstant tests each
	/// operand against.
	/// </summary>
	[System.Serializable()]
	public class CondForm: Property
	{
		/// <summary>
		/// Runs WfeHelper.wfeCheckExpression first and reuses its result, so the list walked
		/// afterwards is whatever that check returns, not necessarily the original exp; a null
		/// result fails the whole match with the empty stream.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				// The cast assumes that a non-null result from the check is always a Compound
				// list.
				return MatchList((List) exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty list fails outright, because a form needs at least an operator in its head.
		/// </summary>
		public Flowable MatchList(List exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (!(exp == List.nil))
			{
				Flowable ____temp1;
				____temp1 = MatchOperator(exp.car, cframe, env, globals);
				// Each frame produced by the operator match is fed through label 16 in call, which
				// runs MatchRest on the tail with that frame; the tail, env and globals travel in
				// the state array because flatmap supplies only the frame.
				return ____temp1.flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the operand walk, passing the whole tail both as the list to consume and as iseg.
		/// </summary>
		public Flowable MatchRest(List exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes operands left to right; an operand that fails sends the remaining non-nil list
		/// to MatchEnd, which yields the empty stream, while running out of operands sends nil and
		/// succeeds. Example: for (Plus a b) where a and b both pass, both are consumed and
		/// MatchEnd(nil) returns the frame; if b fails, MatchEnd((b)) returns the empty stream.
		/// Zero operands, as in (Plus), skips the loop and succeeds.
		/// </summary>
		public Flowable MatchRestSegment(List exp, List iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable tmp;
			// cframex is the frame threaded through single-result matches, while cframe keeps the
			// frame the method was called with.
			for (Frame cframex = cframe; !(exp == List.nil); )
			{
				// Failure is detected by reference comparison against the shared
				// KStream.theEmptyStream instance.
				if ((tmp = MatchRConstant(exp.car, cframex, env, globals)) != KStream.theEmptyStream)
				{
					// The list is advanced before branching so that the continuation built below
					// starts from the next operand.
					exp = exp.cdr;
					// With exactly one result the walk stays iterative and simply carries that
					// frame forward, with no continuation needed.
					if (tmp.isSingletonStream())
					{
						cframex = ((Frame) tmp.getHead());
					}
					else
					{
						// With several results each one resumes the walk through label 15, which
						// calls MatchRestSegment again on the remaining operands with that frame.
						return tmp.flatmap(new GenericInternalFunction(this, 15, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchEnd(exp, cframe, env, globals);
				}
			}
			
			return MatchEnd(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds by returning the incoming frame itself as a one-element stream when
		/// AMHelper.isType accepts exp as an RConstantExpression; no binding is made.
		/// </summary>
		public Flowable MatchRConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(ExpressionSymbols.RConstantExpression, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when every operand has been consumed, so trailing unmatched elements
		/// reject the whole form.
		/// </summary>
		public Flowable MatchEnd(List exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == List.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries the operator alternatives in a fixed chain: Plus is matched now and the others are
		/// deferred behind a GenericPromise with label 14. That label leads through 13, 12 and on
		/// down to 0 in call, giving the order Plus, Minus, Star, Slash, BackslashMinus, Mod, Xor,
		/// Caret, CsString, Paren, Concat, Conditional, Or, And, BitOr, BitAnd.
		/// </summary>
		public Flowable MatchOperator(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Frame save = cframe;
			Flowable prin1 = null;
			prin1 = MatchPlus(exp, cframe, env, globals);
			
			// The state array holds the expression and the starting frame, so every deferred
			// alternative is tested against the same frame as Plus.
			return prin1.interleave(new GenericPromise(this, 14, new object[]{exp, save, env, globals}));
		}
		
		/// <summary>
		/// Like each keyword matcher below, this accepts either the bare keyword or a typed
		/// expression whose inner expression equals it, and on success returns the unchanged frame.
		/// </summary>
		public Flowable MatchBitAnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.BitAndKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.BitAndKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchBitOr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.BitOrKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.BitOrKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchAnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.AndKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.AndKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchOr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.OrKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.OrKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchConditional(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.ConditionalKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ConditionalKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchConcat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.ConcatKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ConcatKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchParen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.ParenKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ParenKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchCsString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.CsStringKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.CsStringKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchCaret(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.CaretKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.CaretKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchXor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.XorKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.XorKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchMod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.ModKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ModKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchBackslashMinus(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.BackslashMinusKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.BackslashMinusKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchSlash(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.SlashKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.SlashKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchStar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.StarKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.StarKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchMinus(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.MinusKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.MinusKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The first alternative MatchOperator tries; a non-matching head gives the empty stream,
		/// and the interleave then relies entirely on the deferred alternatives.
		/// </summary>
		public Flowable MatchPlus(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(ExpressionSymbols.PlusKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.PlusKeyword))))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		
		
		/// <summary>
		/// Resumes a deferred step chosen by label, where state holds the values captured when the
		/// promise or function was built. arg is used only by labels 16 and 15, as the frame
		/// delivered by flatmap; the operator labels take their frame from state[1] instead.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				// Continuation from MatchList: state holds the operand list, env and globals.
				case 16: 
					ret = MatchRest(((List) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				
				// Continuation from MatchRestSegment: state holds the remaining operands, iseg,
				// env and globals, and the walk restarts with the frame in arg.
				case 15: 
					ret = MatchRestSegment(((List) state[0]), ((List) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
				
				// Each operator label from 14 down to 1 tests one keyword and interleaves its
				// result with a promise for the next lower label, passing the same four state
				// values along unchanged.
				case 14: 
					Flowable out195;
					out195 = MatchMinus(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out195.interleave(new GenericPromise(this, 13, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 13: 
					Flowable out194;
					out194 = MatchStar(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out194.interleave(new GenericPromise(this, 12, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 12: 
					Flowable out193;
					out193 = MatchSlash(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out193.interleave(new GenericPromise(this, 11, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 11: 
					Flowable out192;
					out192 = MatchBackslashMinus(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out192.interleave(new GenericPromise(this, 10, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 10: 
					Flowable out191;
					out191 = MatchMod(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out191.interleave(new GenericPromise(this, 9, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 9: 
					Flowable out190;
					out190 = MatchXor(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out190.interleave(new GenericPromise(this, 8, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 8: 
					Flowable out189;
					out189 = MatchCaret(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out189.interleave(new GenericPromise(this, 7, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 7: 
					Flowable out188;
					out188 = MatchCsString(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out188.interleave(new GenericPromise(this, 6, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 6: 
					Flowable out187;
					out187 = MatchParen(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out187.interleave(new GenericPromise(this, 5, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 5: 
					Flowable out186;
					out186 = MatchConcat(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out186.interleave(new GenericPromise(this, 4, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 4: 
					Flowable out185;
					out185 = MatchConditional(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out185.interleave(new GenericPromise(this, 3, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 3: 
					Flowable out184;
					out184 = MatchOr(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out184.interleave(new GenericPromise(this, 2, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 2: 
					Flowable out183;
					out183 = MatchAnd(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out183.interleave(new GenericPromise(this, 1, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				case 1: 
					Flowable out182;
					out182 = MatchBitOr(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					ret = out182.interleave(new GenericPromise(this, 0, new object[]{((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])}));
					break;
				
				// Last link of the chain: it tests BitAnd alone and builds no further promise.
				case 0: 
					ret = MatchBitAnd(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				}
			return ret;
		}
		
		
		
		
		/// <summary>
		/// The env and globals given here are kept on the instance, while the matching methods use
		/// the env and globals passed to each call.
		/// </summary>
		public CondForm(Environment e, Globals g)
		{
			this.env = e; this.globals = g;
			// Marks this matcher as producing the RConstantExpression type.
			type = ExpressionSymbols.RConstantExpression;
			// Binds this instance in the environment under RConstantExpression, the same symbol
			// MatchRConstant passes to AMHelper.isType when checking operands.
			this.env.defineVariable(ExpressionSymbols.RConstantExpression, this);
		}
		
		
		/// <summary>
		/// Entry point for matching a whole expression; the result is a stream of frames, with the
		/// empty stream meaning no match.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable ret = null;
			/* Entry */
			Frame cframe = PairFrame.nil;
			ret = MatchExpression(exp, cframe, env, globals);
			return ret;
		}
	}
}
