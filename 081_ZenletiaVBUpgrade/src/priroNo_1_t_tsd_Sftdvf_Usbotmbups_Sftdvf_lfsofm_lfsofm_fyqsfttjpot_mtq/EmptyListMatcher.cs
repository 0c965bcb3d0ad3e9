/*
 * Defines a matcher that accepts an expression only when AMHelper reports it as type
 * RRescueConstant. It registers itself in an environment under RLiteralExpression. A match yields
 * one empty frame and a miss yields no frames.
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
public class EmptyListMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{

	/// <summary>
	/// Fills the inherited env, globals and type fields, then binds this instance to
	/// RLiteralExpression in e. Constructing it therefore has a side effect on that environment.
	/// </summary>
	public EmptyListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = ExpressionSymbols.RLiteralExpression;
		this.env.defineVariable(ExpressionSymbols.RLiteralExpression, this);
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamReturn = null;
			// Nothing in exp is bound, so success is reported as the empty frame PairFrame.nil
			// rather than an extended frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// A failed type test returns the empty stream, meaning zero matches rather than null.
			if (!AMHelper.isType(ExpressionSymbols.RRescueConstant, exp, env, globals))
				return KStream.theEmptyStream;

			streamReturn = cframe;

			return streamReturn;
	}

}
}
