/*
 * A closure that, for id 0 and nil arguments, adjoins the head of the nil frame to its captured
 * env and applies the value bound to PrivateModifierArrow there with nil arguments. Non-nil
 * arguments give no match, after which exp picks the outcome: the empty stream for CallXOperator,
 * exp itself if it is a SymbolAtom, and otherwise an OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	[Serializable()]
	public class PrivateModifierClosure : ClosureAtom
	{
		
		public Flowable InvokeArrow(Environment env, Globals globals)
		{
			// The env parameter here shadows the closure's own env field.
			return env.lookupVariable(ParserSymbols.PrivateModifierArrow).apply(Compound.nil, null, globals);
		}
		
		public int closureid = 0;
		public PrivateModifierClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable auxReturn = null;
			// For any closureid other than 0, neither branch runs, auxReturn stays null, and apply
			// returns null.
			switch (closureid)
			{
				
				case 0:
					if (args == Compound.nil)
					{
						auxReturn = PairFrame.nil;
						// The result is taken from the arrow as is; the failure block below is
						// skipped because auxReturn is the nil frame.
						result = InvokeArrow(env.adjoin(auxReturn.getHead() as Frame), globals);
					}
					else
						auxReturn = KStream.theEmptyStream;
					break;
				
			}
			if (auxReturn == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else
				{
					// auxReturn is reused as a temporary, so the cast result is never returned;
					// exp itself is returned.
					auxReturn = exp as SymbolAtom;
					if (auxReturn != null)
						result = exp;
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new PrivateModifierClosure(this.closureid, env, null);
		}
	}




}
