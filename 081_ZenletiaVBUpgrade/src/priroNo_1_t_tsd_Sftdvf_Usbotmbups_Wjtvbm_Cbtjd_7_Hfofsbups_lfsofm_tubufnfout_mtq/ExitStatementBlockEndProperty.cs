/*
 * Recognises a bare exit statement: Exit Function, Exit Property or Exit Sub, each with no
 * arguments. smatch begins with an empty PairFrame. MatchExitStatement tries Exit Function
 * directly and interleaves its result with a GenericPromise whose call label 1 tries Exit
 * Property; that in turn interleaves with label 0, which tries Exit Sub. Each keyword check hands
 * the argument list to a method that returns the frame only when that list is empty, so a match
 * adds no bindings.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq
{
	[Serializable]
	public class ExitStatementBlockEndProperty : Property
	{
		/// <summary>
		/// Registers under the same type atom as the other block-end properties in this document.
		/// </summary>
		public ExitStatementBlockEndProperty(Environment e, Globals g)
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
			result = MatchExitStatement(exp, cframe, env, globals);
			return result;
		}

		public Flowable MatchExitStatement(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Frame cframe1;
			Flowable result;

			cframe1 = cframe;
			result = null;

			result = MatchExitFunction(exp, cframe, env, globals);
			Flowable f_0 = 
					result;

			// The promise carries exp and the starting frame, so the remaining alternatives test
			// the same expression from the same frame that Exit Function was tried with.
			return f_0.interleave(
				new GenericPromise(
						this, 1, exp, cframe1, env,
						globals));
		}

		public Flowable MatchExitSubAlternative(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			return MatchExitSub(exp, cframe, env, globals);
		}

		public Flowable MatchExitPropertyAlternative(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			return MatchExitProperty(exp, cframe, env, globals);
		}

		public Flowable MatchExitSub(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.ExitSubKeyword)) != null)
				return MatchExitSubArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchExitSubArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			// Any operand after the keyword, as in Exit Sub x, makes the match fail; the same rule
			// holds for Exit Property and Exit Function below.
			if (exp == Compound.nil) {
				return cframe;
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable MatchExitProperty(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.ExitPropertyKeyword)) != null)
				return MatchExitPropertyArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchExitPropertyArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			} /* end if */

			return KStream.theEmptyStream;
		}

		public Flowable MatchExitFunction(
			 Sexp exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			Sexp _exp;

			if ((_exp = 
				   WfeHelper.wfeFunctorCheckExpression(
					exp, VbStatementSymbols.ExitFunctionKeyword)) != null)
				return MatchExitFunctionArguments(
					((Compound)_exp).cdr, cframe, env,
					globals);

			return KStream.theEmptyStream;
		}

		public Flowable MatchExitFunctionArguments(
			 Compound exp,
			 Frame cframe,
			 Environment env,
			 Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			} /* end if */

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes the promised alternatives, with state holding exp, frame, environment and
		/// globals in that order. Label 1 tries Exit Property and chains to label 0. Label 0 tries
		/// Exit Sub, the last alternative, which chains nothing further. Other labels yield null.
		/// </summary>
		public override Flowable call(
			 int label,
			 Object[] state,
			 Sexp arg)
		{
			Flowable result = null;

			switch (label) {
				case 1:Flowable f_1 = 
						MatchExitPropertyAlternative((Sexp)state[0],
							(Frame)state[1],
							(Environment)state[2],
							(Globals)state[3]);

					result = f_1.interleave(
						new GenericPromise(
								this, 0, (Sexp)state[0],
								(Frame)state[1],
								(Environment)state[2],
								(Globals)state[3]));
					break;
				case 0:result = MatchExitSubAlternative(
						(Sexp)state[0],
						(Frame)state[1],
						(Environment)state[2],
						(Globals)state[3]);

					break;

			} /* switch (label) */

			return result;
		}
	}
}
