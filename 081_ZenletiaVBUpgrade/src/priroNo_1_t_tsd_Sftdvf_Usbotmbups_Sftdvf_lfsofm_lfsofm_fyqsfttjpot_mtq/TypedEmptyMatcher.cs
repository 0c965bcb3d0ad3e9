/*
 * Defines a matcher registered under RLiteralExpression that accepts an expression only when
 * AMHelper reports it as type RLiteral. It yields one empty frame on success and the empty stream
 * otherwise.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq {

[System.SerializableAttribute()]
public class TypedEmptyMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{

	/// <summary>
	/// Binds this instance to RLiteralExpression in e. EmptyListMatcher's constructor defines the
	/// same symbol, so creating both on one environment calls defineVariable twice for it.
	/// </summary>
	public TypedEmptyMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = ExpressionSymbols.RLiteralExpression;
		this.env.defineVariable(ExpressionSymbols.RLiteralExpression, this);
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamReturn = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// A miss returns the shared empty stream; a hit returns PairFrame.nil, so the result
			// is never null.
			if (!AMHelper.isType(ExpressionSymbols.RLiteral, exp, env, globals))
				return KStream.theEmptyStream;

			streamReturn = cframe;

			return streamReturn;
	}

}
}
