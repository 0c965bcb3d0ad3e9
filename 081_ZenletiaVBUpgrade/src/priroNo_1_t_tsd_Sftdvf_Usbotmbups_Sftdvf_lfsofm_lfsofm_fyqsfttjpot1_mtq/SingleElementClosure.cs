/*
 * Supplies the three method bodies that SinglePattern registers for a matched single element, and
 * closureid picks which one runs. Id 0 calls Integer with no arguments. Id 1 passes Concat the
 * BitNotOperator token followed by the ToStringArrow result for Parametro. Id 2 applies
 * BitNotArrow to a one-element list holding Parametro, which SinglePattern's matcher binds. A body
 * runs only when apply receives an empty argument list.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;

	
	[Serializable]
	public class SingleElementClosure : ClosureAtom
	{
		public Flowable ApplyListHead(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.BitNotArrow).apply(env.lookupVariable(ParserSymbols.Parametro).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// ToStringArrow is applied to (Parametro) first. Its result goes through crossAppend with
		/// nil, and BitNotOperator is consed in front to form Concat's argument list.
		/// </summary>
		public Flowable ApplyConsTail(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)(OperatorTokens.BitNotOperator)).crossCons(env.lookupVariable(ParserSymbols.ToStringArrow).apply(env.lookupVariable(ParserSymbols.Parametro).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}

		public Flowable ApplyEmptySingle(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Integer).apply(Compound.nil, null, globals);
		}


		/// <summary>
		/// Matches the ids 0, 1 and 2 used by SinglePattern.execbody.
		/// </summary>
		public int closureid = 0;
		public SingleElementClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable env1 = null;
			bool check;
			switch (closureid)
			{
				case 2:
					// Only an empty argument list runs the body, in the captured env extended by
					// the head of PairFrame.nil.
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyListHead(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
				case 1:
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyConsTail(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
				case 0:
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyEmptySingle(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
			}

			// The empty-stream marker means no body ran; otherwise the body's result is returned.
			check = env1 == KStream.theEmptyStream;

			if(check != true)
			{
				return result;
			}
		
			// When arguments were given, CallXOperator yields the empty stream, a symbol is
			// returned unchanged, and anything else throws OutOfTheLanguageException.
			check = exp == ParserSymbols.CallXOperator;

			if(check == true)
			{
				return KStream.theEmptyStream;
			}

			check = exp is SymbolAtom;
            if (check != true)
            {
                throw new OutOfTheLanguageException(exp);
            }

            result = exp;
			return result;
		}
		
		
		/// <summary>
		/// Copies the id onto a closure bound to the new env; the constructor does not use globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SingleElementClosure(closureid, env, null);
		}
	}
}
