/*
 * Builds an expression from the Var, Indexes and flag variables in its captured environment,
 * choosing an out-parameter wrapper, a ref-parameter wrapper or a plain ValInArrayArrowKeyword
 * call. apply is the entry point: with no arguments it opens a scope over an empty frame and runs
 * EvaluateConditions there. With arguments, it returns the empty stream, returns the symbol, or
 * throws. getcopy rebinds the same closure id to another environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	[Serializable]
	public class ConditionalExpansionClosure : ClosureAtom
	{
		/// <summary>
		/// IsOutParamP with GenerateCsharp is tested first, then IsRefParamP with GenerateCsharp,
		/// so when both flags hold the out-parameter form wins. Every branch passes the inner call
		/// a list of Var followed by the elements of Indexes; for Var x and Indexes (1 2) that list
		/// is (x 1 2).
		/// </summary>
		public Flowable EvaluateConditions(Environment env, Globals globals)
		{
			return (((env.lookupVariable(ExpressionSymbols.IsOutParamP).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(ExpressionSymbols.GenerateCsharp)).getHead() == Globals.FALSE) ? (((env.lookupVariable(ExpressionSymbols.IsRefParamP).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(ExpressionSymbols.GenerateCsharp)).getHead() == Globals.FALSE) ? (((Sexp)Globals.TRUE).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(ExpressionSymbols.ValInArrayArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.Var).crossCons(env.lookupVariable(ExpressionSymbols.Indexes).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(ExpressionSymbols.RefParam).apply(env.lookupVariable(ExpressionSymbols.ValInArrayArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.Var).crossCons(env.lookupVariable(ExpressionSymbols.Indexes).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals) : env.lookupVariable(ExpressionSymbols.OutParam).apply(env.lookupVariable(ExpressionSymbols.ValInArrayArrowKeyword).apply(env.lookupVariable(ExpressionSymbols.Var).crossCons(env.lookupVariable(ExpressionSymbols.Indexes).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		public int closureid = 0;

		public ConditionalExpansionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flowable = null;
			switch (closureid)
			{
			case 0:
				// The closure takes no parameters, so any argument list is a mismatch handled
				// below.
				if (args == Compound.nil)
				{
					flowable = new Frame[]
					{
						PairFrame.nil
					}[0];
					result = EvaluateConditions(env.adjoin((Frame)flowable.getHead()), globals);
				}
				else
				{
					flowable = KStream.theEmptyStream;
				}
				break;
			}
			// On a mismatch, a CallXOperator caller gets the empty stream, a symbol comes back
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (flowable == KStream.theEmptyStream)
			{
				if (exp == ExpressionSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Globals is null here because the constructor keeps only the id and the environment.
			return new ConditionalExpansionClosure(this.closureid, env, null);
		}
	}
}
