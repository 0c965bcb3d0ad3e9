/*
 * Closure used as ResTo. For an empty argument list it applies the value bound to
 * OverloadsModifierArrow, passing no arguments. For any other list it falls back to returning
 * something based on exp, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using real = System.Double;
	using integer = System.Int64;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	[Serializable()]public class MacroPrimitivesResTo : ClosureAtom
	{
		public Flowable resToBody( Environment env,  Globals globals)
		{
			return env.lookupVariable(ParserSymbols.OverloadsModifierArrow).apply(Compound.nil, (Flowable) null, globals);
		}
		/// <summary>
		/// Branch selector for apply. Nothing but 0 is handled, so other ids leave result null, and
		/// null is what apply returns.
		/// </summary>
		public int closureid = 0;
		public MacroPrimitivesResTo(int cid,  Environment env,  Globals globals)
			:  base(env)
		{
			closureid = cid;
		}
		public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
		{
			Flowable result = null;
			Flowable unifiedFrames = null;
			
			switch(closureid)
			{
				case 0: 
					if (args == Compound.nil)
					{
						unifiedFrames = PairFrame.nil;
						// Adjoins the head of PairFrame.nil to the closure's env, then resolves
						// OverloadsModifierArrow in that extended environment.
						result = resToBody(env.adjoin((Frame) unifiedFrames.getHead()), globals);
						break;
					}
					
					unifiedFrames = KStream.theEmptyStream;
					break;
				
			}
			// Only non-empty args get here. CallXOperator, checked first, returns the empty
			// stream. Any other SymbolAtom is passed back untouched. Remaining values, null among
			// them, throw OutOfTheLanguageException.
			if (unifiedFrames == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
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
			// Passing null globals costs nothing because the constructor never stores it;
			// closureid and the supplied env are what the copy keeps.
			MacroPrimitivesResTo newProc = new MacroPrimitivesResTo(this.closureid, env, null);
			return newProc;
		}
	}
}
