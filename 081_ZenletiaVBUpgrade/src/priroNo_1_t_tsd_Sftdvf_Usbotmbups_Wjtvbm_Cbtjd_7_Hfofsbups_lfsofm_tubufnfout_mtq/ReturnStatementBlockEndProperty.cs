/*
 * Recognises a Return statement with any number of operands and binds all of them, as one segment,
 * to ValueOptAtom. smatch starts from an empty PairFrame. Once the Return keyword is found, the
 * match always succeeds.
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
	public class ReturnStatementBlockEndProperty : Property
	{
		/// <summary>
		/// Registers under the type atom shared by the other block-end properties in this document.
		/// </summary>
		public ReturnStatementBlockEndProperty(Environment e, Globals g)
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
			result = MatchReturn(exp, cframe, env, globals);
			return result;
		}

		public Flowable MatchReturn(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.ReturnKeyword)) != null)
				return MatchReturnArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchReturnArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			return BindReturnValue(exp, exp, cframe, env, globals);
		}

		public Flowable BindReturnValue(
			 Compound exp,
			 Compound iseg,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// The SegmentAtom runs from the first operand to the end of the list. Return x yields
			// a one-element segment, and a bare Return yields an empty one, so no operand count is
			// rejected.
			return cframe = 
				cframe.addBinding(
					new Binding(VbStatementSymbols.ValueOptAtom,
						new SegmentAtom(
							exp, Compound.nil)));
		}
	}
}
