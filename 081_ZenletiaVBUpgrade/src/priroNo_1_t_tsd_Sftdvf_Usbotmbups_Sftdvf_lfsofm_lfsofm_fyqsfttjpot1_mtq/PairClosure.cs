/*
 * Supplies the three method bodies that PairPattern registers for a matched pair, and closureid
 * picks which one runs. Id 0 calls Integer with no arguments. Id 1 returns the ShiftRightOperator
 * token itself and evaluates nothing. Id 2 applies ShiftRightArrow to the two-element list of P1
 * and P2, which PairPattern's matcher binds. A body runs only when apply receives an empty
 * argument list.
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
	public class PairClosure : ClosureAtom
	{
		/// <summary>
		/// Builds the list (P1 P2) by consing onto nil, so the function receives the two matched
		/// parts in their original order.
		/// </summary>
		public Flowable ApplyPairCons(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ShiftRightArrow).apply(env.lookupVariable(ParserSymbols.P1).crossCons(env.lookupVariable(ParserSymbols.P2).crossCons(Compound.nil)), null, globals);
		}

		public Flowable ReturnPairTag(Environment env, Globals globals)
		{
			return OperatorTokens.ShiftRightOperator;
		}

		public Flowable ApplyEmptyPair(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.Integer).apply(Compound.nil, null, globals);
		}


		/// <summary>
		/// Ids 0, 1 and 2 are the ones PairPattern registers; getcopy keeps the id.
		/// </summary>
		public int closureid = 0;
		public PairClosure(int cid, Environment env, Globals globals): base(env)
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
					// An empty argument list is required. The body then runs in the captured env
					// extended with the head of PairFrame.nil, taken as a frame.
					check = args != Compound.nil;
					if(check != true)
					{
						env1 = PairFrame.nil;
						result = ApplyPairCons(env.adjoin((Frame)env1.getHead()), globals);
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
						result = ReturnPairTag(env.adjoin((Frame)env1.getHead()), globals);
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
						result = ApplyEmptyPair(env.adjoin((Frame)env1.getHead()), globals);
					}
					else
					{
						env1 = KStream.theEmptyStream;
					}
					 break;
			}

			// When arguments were given, env1 is left as the empty stream and no body ran, so
			// control falls to the exp checks below.
			check = env1 == KStream.theEmptyStream;

			if(check != true)
			{
				return result;
			}
		
			check = exp == ParserSymbols.CallXOperator;

			if(check == true)
			{
				return KStream.theEmptyStream;
			}

			// A non-symbol exp other than CallXOperator throws OutOfTheLanguageException; a symbol
			// exp is returned as the result.
			check = exp is SymbolAtom;
            if (check != true)
            {
                throw new OutOfTheLanguageException(exp);
            }

            result = exp;
			return result;
		}
		
		
		/// <summary>
		/// The constructor ignores globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairClosure(closureid, env, null);
		}
	}
}
