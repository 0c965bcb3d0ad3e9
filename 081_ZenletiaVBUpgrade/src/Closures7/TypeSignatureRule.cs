/*
 * Matches a call-operator form with exactly two arguments: the first must pass the type check for
 * the X reference symbol, and the second must itself be a parameter-operator form with exactly one
 * argument. Each step strips one layer and either passes the remainder on or returns the empty
 * stream, and a match returns the starting frame with no bindings.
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
	public class TypeSignatureRule:Property
	{
		public Flowable MatchFunctor(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.CallOpSymbol))!=null)
				return MatchArgumentList(((Compound)exp).cdr,cframe,env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchArgumentList(Compound exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			if (!AMHelper.isType(RuleSymbols.PixelsToTwipsXRefSymbol,exp.car,env, globals))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			// After the first argument exactly one must remain; for (f p) the tail is (p).
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchOneArgument(exp.car,cframe,env, globals);
		}

		public Flowable MatchOneArgument(Sexp exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// The remaining argument must be headed by the parameter operator, and only its
			// arguments are checked next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ParamOpSymbol))!=null)
				return CheckSingleton(((Compound)exp).cdr,cframe,env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable CheckSingleton(Compound exp, Frame cframe,
												 Environment env,
												 Globals globals)
		{
			// Holds only when the list has exactly one element, meaning it is not nil and its tail
			// is empty.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				return cframe;
			return KStream.theEmptyStream;
		}

		public TypeSignatureRule(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = RuleSymbols.PixelsToTwipsXExpressionSymbol;
			// Registration by name means a later rule defined under the same symbol in this
			// environment is tried before this one.
			env.defineVariable(RuleSymbols.PixelsToTwipsXExpressionSymbol,this);
		}

		// override the default case
		public override Flowable smatch(Sexp exp, Environment env,
										Globals globals)
		{
			Flowable toReturn = null;
			// Starts from the empty frame, which is returned unchanged on success.
			Frame cframe=PairFrame.nil;
			toReturn = MatchFunctor(exp,cframe,env, globals);
			return toReturn;
		}
	}
}
