/*
 * Defines a matcher registered under RExpression that accepts an expression only when AMHelper
 * finds it to be of type RLiteral. On success it returns the empty frame PairFrame.nil, and
 * otherwise it returns the empty stream.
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
public class TypeGuardMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{

	/// <summary>
	/// Constructing it fills the inherited env, globals and type fields and binds this instance to
	/// RExpression in e.
	/// </summary>
	public TypeGuardMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = ExpressionSymbols.RExpression;
		this.env.defineVariable(ExpressionSymbols.RExpression, this);
	}

	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamReturn = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The RLiteral test is the only condition. No part of exp is bound, so a match is one
			// empty frame and a miss is zero frames.
			if (!AMHelper.isType(ExpressionSymbols.RLiteral, exp, env, globals))
				return KStream.theEmptyStream;

			streamReturn = cframe;

			return streamReturn;
	}

}
}
