/*
 * Matches a cast-operator form with exactly two arguments whose second argument passes the type
 * check for the X expression symbol this rule registers under. The first argument is not
 * inspected, and no bindings are added.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures7
{
	[Serializable()]
	public class PairTypeRule:Property
	{
		public Flowable MatchPair(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// Only a form headed by the cast operator gets through; its argument list, without the
			// head, is checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.CastOpSymbol))!=null)
				return MatchTypedPair(((Compound)exp).cdr,cframe,env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTypedPair(Compound exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			if (exp.Length()!=2)
				return KStream.theEmptyStream;
			// Skips the first argument, so for (a b) only b is type-checked.
			exp = exp.cdr;
			if (!AMHelper.isType(RuleSymbols.PixelsToTwipsXExpressionSymbol,exp.car,env, globals))
				return KStream.theEmptyStream;
			return cframe;
		}

		public PairTypeRule(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = RuleSymbols.PixelsToTwipsXExpressionSymbol;
			// Registers under the same symbol as TypeSignatureRule; both are kept, and whichever is
			// constructed later is tried first.
			env.defineVariable(RuleSymbols.PixelsToTwipsXExpressionSymbol,this);
		}

		// override the default case
		public override Flowable smatch(Sexp exp, Environment env,
										Globals globals)
		{
			Flowable toReturn = null;
			// Starts from the empty frame, which is returned unchanged on success.
			Frame cframe=PairFrame.nil;
			toReturn = MatchPair(exp,cframe,env, globals);
			return toReturn;
		}
	}
}
