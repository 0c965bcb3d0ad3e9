/*
 * Recognizes one s-expression shape as a pattern property: a non-empty list whose head is one of
 * sixteen operator keywords and whose following elements each pass an RLiteralExpression type
 * check. It yields the match frame on success and the shared empty stream otherwise. smatch starts
 * from PairFrame.nil and goes through Evaluate and EvaluateCompound; EvaluateHead then tries the
 * head against the keyword matchers, chained through GenericPromise objects whose labels 14 down
 * to 0 are handled in call. Each frame the head match yields goes, through call's case 16, to
 * EvaluateSequence and ScanExpressions, which walk the rest of the list and hand off to call's
 * case 15 when a check yields more than one frame. FinishSequence accepts only when the walk
 * reached the end of the list.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	using System;
    
    
    /// <summary>
    /// Every helper shares one signature (expression, frame, environment, globals) and returns a
    /// Flowable. A Frame is itself returned as the success stream, and KStream.theEmptyStream is
    /// the failure value, compared by reference. The env, globals and type fields set in the
    /// constructor are not declared here, so they belong to the Property base.
    /// </summary>
    [global::System.Serializable()]
	public class SequenceFormProperty : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
        
		/// <summary>
		/// Called by smatch. WfeHelper.wfeCheckExpression returns either an expression to work on
		/// or null. The assignment inside the condition replaces exp with that returned value
		/// before it is used.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null))
			{
				// The cast assumes a non-null result is a Compound; any other Sexp would throw
				// InvalidCastException here.
				return this.EvaluateCompound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)), cframe, env, globals);
			}
			else
			{
				// Rejection is reported as the shared empty stream rather than null, so callers
				// can keep chaining stream operations and can test for it by reference.
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Splits the list into head and rest. The head must match an operator keyword, and then
		/// the rest is checked as a sequence under each frame the head match produces.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compound.nil is compared by reference, so an empty list never matches: () returns
			// the empty stream without any keyword being tried.
			if(!(Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The current frame goes to the head check, and each keyword matcher returns that
				// same frame on success.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = EvaluateHead(exp.car, cframe, env, globals);
				// Label 16 selects call's case 16, which reads state[0] as the rest of the list,
				// state[1] as the environment and state[2] as the globals, and takes the frame
				// from arg. The array order here must stay in step with that case.
				global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction gfun = new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {
								exp.cdr,
								env,
								globals});
				// flatmap applies the continuation to each frame from the head match. A head that
				// matched no keyword therefore leads to no sequence check at all.
				return result.flatmap(gfun);
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts a scan with the rest list passed twice: once as the cursor that advances, and
		/// once as iseg, which is carried unchanged into continuations.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ScanExpressions(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the list one element at a time, threading a frame through MatchTypeKeyword. A
		/// single-frame result keeps the loop going in place; any other result is handed to flatmap
		/// with a label 15 continuation that resumes at the next element for each frame. For the
		/// rest (a b) of (Plus a b), with both elements passing the type check, the loop runs twice
		/// and ends with exp nil, so the frame is returned.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanExpressions(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
			// frame_cn is the frame carried from element to element, while cframe stays as given
			// and is the frame FinishSequence receives.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_cn = cframe;
			while(!(Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Failure is detected by reference against KStream.theEmptyStream, so a matcher
				// must return that exact instance, not just some empty stream, for the scan to
				// stop.
				if(!(Object.ReferenceEquals((tmp = MatchTypeKeyword(exp.car, frame_cn, env, globals)), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// The cursor advances before the branch, so the continuation built below
					// starts at the element after the one just checked.
					exp = exp.cdr;
					if(tmp.isSingletonStream())
					{
						// With exactly one result the scan continues inline, taking that result's
						// head as the frame for the next element, so no continuation object is
						// built for that element.
						frame_cn = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (tmp.getHead());
					}
					else
					{
						// The state order exp, iseg, env, globals matches call's case 15, which
						// re-enters ScanExpressions with the frame each result element supplies.
						// The scan is resumed there, so the loop in this call ends.
						return tmp.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {
										exp,
										iseg,
										env,
										globals}));
					}
				}
				else
				{
					// Here exp is still non-nil, so FinishSequence returns the empty stream: one
					// element that fails the type check rejects the whole form. If the b in (Plus
					// a b) failed, the second pass would end here.
					return FinishSequence(exp, cframe, env, globals);
				}
			}
			// The loop ran out of elements, so exp is nil and FinishSequence returns cframe. This
			// is also the path when nothing follows the keyword, so (Plus) is accepted.
			return FinishSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Checks one list element against the RLiteralExpression type through AMHelper.isType,
		/// using the current environment and globals. Success is reported by returning the frame it
		/// was given.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ExpressionSymbols.RLiteralExpression, exp, env, globals)))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The frame itself serves as the success stream, which ScanExpressions then inspects
			// with isSingletonStream and getHead.
			return cframe;
		}
		
		/// <summary>
		/// Turns the scan position into the result: at the end of the list the form is accepted
		/// with the given frame, and anywhere else it is rejected.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(Object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tests the list head against all sixteen operator keywords. Plus is tried here directly;
		/// the other fifteen are reached through call's cases 14 down to 0, each trying one
		/// keyword. The order is Plus, Minus, Star, Slash, BackslashMinus, Mod, Xor, Caret,
		/// CsString, Paren, Concat, Conditional, Or, And, BitOr, BitAnd.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// fc keeps the incoming frame for the promise state below.
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fc = cframe;
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable tail = null;
			tail = MatchKeywordSixteenth(exp, cframe, env, globals);
			// The promise carries exp, frame, env and globals in that order, which is the layout
			// that every case from 14 down to 0 in call reads. interleave combines the Plus result
			// with whatever the chained checks produce.
			return tail.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] {
							exp,
							fc,
							env,
							globals}));
		}
		
		/// <summary>
		/// The last link of the keyword chain, reached from call's case 0. Unlike the other links,
		/// nothing further is chained after it.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFirst(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The typedExpressionp test guards getExpression, so the inner expression is read only
			// from typed expressions. The same two-way test, bare keyword or typed expression
			// wrapping it, is repeated in every keyword matcher below.
			if(!(((exp.equalp(ExpressionSymbols.BitAndKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.BitAndKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 1; whatever it returns, the chain still goes on to BitAnd
		/// through a promise with label 0.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecond(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.BitOrKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.BitOrKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 2, which chains on to label 1.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThird(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.AndKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.AndKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 3, which chains on to label 2.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.OrKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.OrKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 4, which chains on to label 3.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFifth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.ConditionalKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ConditionalKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 5, which chains on to label 4.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.ConcatKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ConcatKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 6, which chains on to label 5.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeventh(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.ParenKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ParenKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 7, which chains on to label 6.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEighth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.CsStringKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.CsStringKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 8, which chains on to label 7.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordNinth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.CaretKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.CaretKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 9, which chains on to label 8.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTenth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.XorKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.XorKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 10, which chains on to label 9.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordEleventh(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.ModKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.ModKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 11, which chains on to label 10.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTwelfth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.BackslashMinusKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.BackslashMinusKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 12, which chains on to label 11.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordThirteenth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.SlashKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.SlashKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 13, which chains on to label 12.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFourteenth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.StarKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.StarKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Reached from call's case 14, the first promise created by EvaluateHead, which chains on
		/// to label 13.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordFifteenth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.MinusKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.MinusKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// The first keyword tried, called directly by EvaluateHead rather than through a promise.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSixteenth(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(((exp.equalp(ExpressionSymbols.PlusKeyword)) || (exp.typedExpressionp() && exp.getExpression().equalp(ExpressionSymbols.PlusKeyword)))))
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Dispatches the numeric labels carried by the GenericInternalFunction and GenericPromise
		/// objects built in this class. Labels 16 and 15 are continuations that take their frame
		/// from arg. Labels 14 to 0 ignore arg and read the frame from state[1].
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// Continuation from EvaluateCompound: arg is one frame produced by the head match,
				// and state[0] is the rest of the list.
				case 16:
					{
						result = EvaluateSequence(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
						return result;
					}
				// Continuation from ScanExpressions: arg is one of several frames from a type
				// check, and the scan resumes at the saved position in state[0].
				case 15:
					{
						result = ScanExpressions(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
						return result;
					}
				// Each case from 14 down to 1 tries one keyword and interleaves its result with a
				// promise for the next lower label, reusing the same four state values. The chain
				// therefore visits every label once before ending at case 0.
				case 14:
					{
						result = MatchKeywordFifteenth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 13:
					{
						result = MatchKeywordFourteenth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 12:
					{
						result = MatchKeywordThirteenth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 11:
					{
						result = MatchKeywordTwelfth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 10:
					{
						result = MatchKeywordEleventh(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 9:
					{
						result = MatchKeywordTenth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 8:
					{
						result = MatchKeywordNinth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 7:
					{
						result = MatchKeywordEighth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 6:
					{
						result = MatchKeywordSeventh(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 5:
					{
						result = MatchKeywordSixth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 4:
					{
						result = MatchKeywordFifth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 3:
					{
						result = MatchKeywordFourth(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 2:
					{
						result = MatchKeywordThird(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				case 1:
					{
						result = MatchKeywordSecond(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {
										((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])),
										((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])),
										((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
						return result;
					}
				// The final link returns its matcher result directly, with no further interleave,
				// which ends the chain.
				case 0:
					{
						return MatchKeywordFirst(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					}
			}
			// Reached only for a label not handled above, in which case the result is null rather
			// than an empty stream.
			return result;
		}
		
		/// <summary>
		/// Stores the environment and globals in inherited fields, sets the type to
		/// RLiteralExpression, and binds this instance to that symbol in the environment.
		/// MatchTypeKeyword asks isType about the same symbol. Because the binding happens in the
		/// constructor, creating the object is enough to register it.
		/// </summary>
		public SequenceFormProperty(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e, global::Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RLiteralExpression;
			this.env.defineVariable(ExpressionSymbols.RLiteralExpression, this);
		}
		
		/// <summary>
		/// Entry point for matching: starts from PairFrame.nil as the initial frame. It uses the
		/// env and globals passed in, not the ones stored by the constructor, because the
		/// parameters shadow those fields.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			res = Evaluate(exp, cframe, env, globals);
			return res;
		}
	}
}
