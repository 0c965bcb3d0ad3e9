/*
 * Recognises an explicit call whose single argument is itself of type
 * RBlockEndingWithFunctionReturnAtom. That is the type this class and the other block-end
 * properties register under, so an explicit call wrapping any such block end also counts as one.
 * smatch starts from an empty PairFrame, and a match adds no bindings.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class ExplicitCallBlockEndProperty : Property
	{
		/// <summary>
		/// Registers itself under its own type atom; MatchExplicitCallArguments later queries that
		/// same atom.
		/// </summary>
		public ExplicitCallBlockEndProperty(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = VbStatementSymbols.RBlockEndingWithFunctionReturnAtom;

			env.defineVariable(
				   VbStatementSymbols.RBlockEndingWithFunctionReturnAtom, this);
		}

		public override Flowable smatch(
			 Sexp exp,
			 Environment env,
			 Globals globals)
		{
			Flowable result = null;
			Frame cframe;

			cframe = PairFrame.nil;
			result = MatchExplicitCall(exp, cframe, env, globals);
			return result;
		}

		public Flowable MatchExplicitCall(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.VbCallExplicitKeyword)) != null)
				return MatchExplicitCallArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchExplicitCallArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// Exactly one argument is required; with none or several, the type test is skipped and
			// the match fails.
			bool doneE = exp == Compound.nil || 
				exp.cdr != Compound.nil;

			if (!doneE && 
				AMHelper.isType(
					VbStatementSymbols.RBlockEndingWithFunctionReturnAtom,
					exp.car, env, globals)) {

				return cframe;
			} /* end if */

			return KStream.theEmptyStream;
		}
	}
}
