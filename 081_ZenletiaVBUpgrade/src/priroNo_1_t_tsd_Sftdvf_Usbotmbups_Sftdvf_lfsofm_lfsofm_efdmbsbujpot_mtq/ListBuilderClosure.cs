/*
 * Closure whose id 0 succeeds only when called with no arguments. It then evaluates
 * BuildAppendedList in its captured environment, extended by the head of an empty frame, and
 * returns that result. When arguments are given, the outcome depends on exp: the CallXOperator
 * symbol yields the empty stream as a failure, any other symbol atom is returned unchanged, and
 * anything else raises OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{

	[System.Serializable()] 
	public class ListBuilderClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch of apply. Only id 0 has a body, so any other id reaches the end with
		/// closureresult still null and returns null.
		/// </summary>
		public int closureid=0;

		public ListBuilderClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid=cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable closureresult = null;
			// tenv stays null for an unhandled id, which also skips the fallback block below
			// because null is not the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tenv = null;
			switch(this.closureid)
			{
				case 0:
				{
				
					// A non-nil argument list marks a failed match by setting tenv to the empty
					// stream. Nil arguments give PairFrame.nil, the frame to adjoin.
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
						
						// The head of tenv is cast to a Frame and adjoined to the captured env,
						// and BuildAppendedList runs all its lookups in that resulting environment
						// rather than in this.env.
						closureresult = this.BuildAppendedList(
							this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tenv.getHead()), globals);
						
					}
					break;
				}
			}

			if((tenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.CallXOperator)
				{
					// => status is FAILURE
					closureresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// => match exp is non cns, continue
						closureresult=exp;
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
			// The copy keeps the id but takes the given env. Globals is passed as null, which the
			// constructor never reads.
			return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ListBuilderClosure(this.closureid,env, null);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looks up IdVariableArrow and applies it to one list built, in order, from
			// IsFixedString, Ident, Tipo, a Segment result and Modifiers. The Segment call depends
			// on IsInitValue: if its head is Globals.FALSE, Segment gets nil; otherwise it gets a
			// one-element list holding InitValue. Ident and Modifiers are the same symbols
			// PairSegmentMatcher binds.
			return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IdVariableArrow).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsFixedString).crossAppend(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Ident).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Tipo).crossCons(((env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.IsInitValue).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals) : env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Segment).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.InitValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals)).crossAppend(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq.ParserSymbols.Modifiers).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null, globals);
		}

	}

}
