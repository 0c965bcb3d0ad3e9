/*
 * Closure whose body is chosen by closureid. Id 1 applies QuestionArrow to the current Sexpr,
 * SexprTrue and SexprFalse values, and id 0 applies GetType to SexprTrue. Either body runs only
 * for an empty argument list, and any other call is settled from exp alone.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class ListBuilderClosure3 : ClosureAtom
	{
			
		/// <summary>
		/// Selects the body in apply; only 0 and 1 are handled, and any other id leaves apply
		/// returning null.
		/// </summary>
		public int closureid = 0;
		public ListBuilderClosure3(int cid, Environment env, Globals globals) :
				base(env)
		{
			this.closureid = cid;
		}

			
		public Flowable ResToBody(Environment env, Globals globals)
		{
			// The arguments are consed in order, so QuestionArrow receives (Sexpr SexprTrue
			// SexprFalse), and null is passed as its exp.
			return env.lookupVariable(ParserSymbols.QuestionArrow).apply(env.lookupVariable(ParserSymbols.Sexpr).crossCons(env.lookupVariable(ParserSymbols.SexprTrue).crossCons(env.lookupVariable(ParserSymbols.SexprFalse).crossCons(Compound.nil))), null, globals);
		}

			
		public Flowable ExpressionTypeBody(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GetType).apply(env.lookupVariable(ParserSymbols.SexprTrue).crossCons(Compound.nil), null, globals);
		}


			
		/// <summary>
		/// With no arguments, the body runs in env adjoined with the head of PairFrame.nil.
		/// Non-empty arguments fall through: CallXOperator as exp gives the empty stream, a symbol
		/// exp is returned as it is, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bodyResult = null;
			switch(closureid)
			{
				case 1: 
					if (args == Compound.nil)
					{
					    bodyResult = PairFrame.nil;
					    result = ResToBody(env.adjoin((Frame) bodyResult.getHead()), globals);
					}
					else
					{
						bodyResult = KStream.theEmptyStream;
					}
					break;
				case 0: 
					if (args == Compound.nil)
					{
					    bodyResult = PairFrame.nil;
					    result = ExpressionTypeBody(env.adjoin((Frame) bodyResult.getHead()), globals);
					}
					else
					{
						bodyResult = KStream.theEmptyStream;
					}
					break;
            }
			if (bodyResult == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new  OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

			
		/// <summary>
		/// Rebinds the same closure id to env; globals is passed as null because the constructor
		/// does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListBuilderClosure3(this.closureid, env, null);
		}
    }
}
