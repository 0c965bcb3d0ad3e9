/*
 * Implements a closure whose behavior is picked by closureid when it is applied. With an empty
 * argument list, id 1 calls the function bound to ParserSymbols.StringArrow and id 0 returns
 * CachedValues.DefaultResult. When arguments are given, both ids fall through to a shared tail
 * that returns the empty stream, returns a symbol unchanged, or throws.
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
	public class DualModeClosure : ClosureAtom
	{

		public Flowable LookupAndApply( Environment env, Globals globals )
		{
            // The lookup runs in the environment that apply has already extended with an adjoined
            // frame.
            return env.lookupVariable(ParserSymbols.StringArrow).apply(Compound.nil, null, globals);
		}

		  public Flowable EmptyResult( Environment env, Globals globals )
		  {
              // The environment argument is unused, so every call returns the same shared value.
              return CachedValues.DefaultResult;
		  }

		public int closureid = 0;

		public DualModeClosure( int cid, Environment env, Globals globals ) : base( env )
		{
			closureid = cid;
		}

		  public override Flowable apply( Compound args, Flowable exp, Globals globals )
		  {
                        Flowable retval = null;
        Flowable new_frame = null;

			// Any id other than 0 or 1 leaves both locals null, so apply returns null.
			switch(closureid)
			{
				case 1:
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
				case 0:
				{
					if ( args == Compound.nil )
					{
						new_frame = PairFrame.nil; retval = EmptyResult(env.adjoin((Frame) new_frame.getHead()), globals);
					}
					else
					{
						new_frame = KStream.theEmptyStream;
					}
				}
		      break;
              }

			// This is reached only when arguments were passed. CallXOperator yields the empty
			// stream, any other symbol is returned as is, and every other expression is rejected.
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
			return new DualModeClosure(closureid, env, null);
		  }
	}
}
