/*
 * Matches an expression against four loop keywords and yields the incoming frame for each keyword
 * it equals, either directly or as the inner expression of a typed expression. smatch starts the
 * search with the empty frame. InterleaveMatch tries the For keyword at once and interleaves the
 * rest, which call resumes through promises labelled 2, 1 and 0. Those labels try ForEach, While
 * and Do in that order. No matcher adds bindings, so a success hands back the frame it received
 * and a miss contributes the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	[Serializable]
	public class ExpressionTypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
	{
		/// <summary>
		/// Tries the For keyword now and defers the other keywords. The promise carries this
		/// object, label 2 and the four arguments, which call unpacks by index, so the array order
		/// exp, frame, env, globals must match the casts there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame v0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			matched = MatchStartPattern(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable v1 = matched;
			ExpressionTypeProperty r2 = this;
			int r3 = 2;
			object[] rp = new object[4];
			rp[0] = exp;
			rp[1] = v0;
			rp[2] = env;
			rp[3] = globals;
			return v1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(r2,r3,rp));
		}
		/// <summary>
		/// Last matcher in the chain, reached through label 0. It returns a plain result with no
		/// further promise, which ends the interleaving.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOpenPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rejects only when exp is neither the Do keyword itself nor a typed expression
			// wrapping it. The || short-circuits, so getExpression is reached only for typed
			// expressions.
			if ((!(exp.equalp(ParserSymbols.DoKeyword))) && ((!(exp.typedExpressionp()))||(!(exp.getExpression().equalp(ParserSymbols.DoKeyword)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A match binds nothing, so the unchanged frame is the single result.
				return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!(exp.equalp(ParserSymbols.WhileKeyword))) && ((!(exp.typedExpressionp()))||(!(exp.getExpression().equalp(ParserSymbols.WhileKeyword)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMidPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!(exp.equalp(ParserSymbols.ForEachKeyword))) && ((!(exp.typedExpressionp()))||(!(exp.getExpression().equalp(ParserSymbols.ForEachKeyword)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same test as the other matchers, here for the For keyword, which is always tried
			// first.
			if ((!(exp.equalp(ParserSymbols.ForKeyword))) && ((!(exp.typedExpressionp()))||(!(exp.getExpression().equalp(ParserSymbols.ForKeyword)))))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Resumes the chain for a deferred promise. Label 2 tries ForEach and defers label 1,
		/// label 1 tries While and defers label 0, and label 0 tries Do alone. Each step rebuilds
		/// the same four-slot state, so exp, frame, env and globals pass unchanged down the chain.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			object[] rp;
			switch (label)
			{
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable midMatch = MatchMidPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					ExpressionTypeProperty midOwner = this;
					int midLabel = 1;
					rp = new object[4];
					rp[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
					rp[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
					rp[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
					rp[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
					result = midMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(midOwner,midLabel,rp));
					break;
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable closeMatch = MatchClosePattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					ExpressionTypeProperty closeOwner = this;
					int closeLabel = 0;
					rp = new object[4];
					rp[0] = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0];
					rp[1] = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1];
					rp[2] = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2];
					rp[3] = (Zenletia.Kablok.Runtime.evaluator.Globals)state[3];
					result = closeMatch.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(closeOwner,closeLabel,rp));
					break;
				case 0:
					result = MatchOpenPattern((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Stores the environment and globals and sets the property type to DiscardLoops. It then
		/// defines itself in that environment under the same symbol, so the property can be reached
		/// by that name as soon as it is constructed.
		/// </summary>
		public ExpressionTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = ParserSymbols.DiscardLoops;
			this.env.defineVariable(ParserSymbols.DiscardLoops,this);
		}
		/// <summary>
		/// Starts from PairFrame.nil, so every result frame is empty. For example, with exp being
		/// the While keyword, the For, ForEach and Do tests yield nothing and the stream holds one
		/// frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			result = this.InterleaveMatch(exp, initialFrame, env, globals);
			return result;
		}
	}
}
