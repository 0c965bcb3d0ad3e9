/*
 * Closure with the same control flow as ListBuilderClosure. Id 0 succeeds only with no arguments
 * and then runs BuildFrameApply in its environment extended by the head of PairFrame.nil. A call
 * with arguments yields failure for CallXOperator, returns any other symbol atom unchanged, or
 * throws OutOfTheLanguageException. SingleItemMatcher.execbody installs it with id 0 as the ResTo
 * method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	[System.Serializable()] 
	public class SymbolFilterClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Only id 0 is handled; other ids return null.
		/// </summary>
		public int closureid=0;

		public SymbolFilterClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid=cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureresult = null;

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tenv = null;
			switch(this.closureid)
			{
				case 0:
				{
				
					// A nil argument list gives the PairFrame.nil frame to adjoin. Any argument
					// makes tenv the empty stream and sends control to the fallback below.
					if(args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						// => match cmp
						tenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						// => match none
						tenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						
					}
					if(tenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						
						closureresult = this.BuildFrameApply(
							this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tenv.getHead()), globals);
						
					}
					break;
				}
			}

			if((tenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Reached only when arguments were given: exp then decides between failure,
				// passing a symbol through, and an exception.
				if(exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator)
				{
					// => status is FAILURE
					closureresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// => match exp is non cns, continue
						closureresult = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);

					}
				}
			}
			return closureresult;
		}

		// Returns a clone
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid and uses the given env; the constructor never reads the
			// null globals.
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.SymbolFilterClosure(this.closureid,env, null);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrameApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies WithEventsArrow to a one-element list holding the value of VarName, the
			// symbol SingleItemMatcher.match binds.
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.WithEventsArrow).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.VarName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals);
		}
		
	}
}
