/*
 * Under closureid 0, with an empty argument list, calls with no arguments the function bound to
 * ParserSymbols.VoidArrow. The call runs in the captured environment extended by the head of
 * PairFrame.nil. Passed arguments lead to the empty stream for CallXOperator, the symbol itself
 * for other symbols, or OutOfTheLanguageException otherwise.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

	[System.Serializable()]
	public class LookupClosure2 : ClosureAtom
	{

		public Flowable LookupAndApply( Environment env, Globals globals )
		{
            return env.lookupVariable(ParserSymbols.VoidArrow).apply(Compound.nil, null, globals);
		}

		public int closureid = 0;

		public LookupClosure2( int cid, Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}

		  public override Flowable apply( Compound args, Flowable exp, Globals globals )
		  {
                        Flowable retval = null;
        // new_frame serves only as a flag. It is set to the empty stream when arguments were
        // passed, which routes control to the fallback below.
        Flowable new_frame = null;

			switch(closureid)
			{
				case 0:
				{
					if ( args == Compound.nil )
					{
						new_frame = PairFrame.nil; retval = LookupAndApply(env.adjoin((Frame) new_frame.getHead()), globals);
					}
					else
					{
						new_frame = KStream.theEmptyStream;
					}
				}
		      break;
              }

			if (new_frame == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
                    retval = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
		    return retval;
		  }

		  public override ClosureAtom getcopy( Environment env )
		  {
			// The copy keeps the id; globals are not stored, so null is passed.
			return new LookupClosure2(closureid, env, null);
		  }
	}
}
