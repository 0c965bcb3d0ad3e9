/*
 * Implements a two-mode callable whose result depends on whether its argument list is empty. With
 * no arguments it calls another callable found through its captured environment. With arguments it
 * falls back to checking the expression it was given. Mode 1 calls the value bound to
 * MathAtanResult with the Parametros value cross-appended to nil, and mode 0 calls the value bound
 * to DoubleType with no arguments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	
	[System.Serializable]
	public class FilterClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch taken in apply. Only 0 and 1 are handled; with any other value apply
		/// skips both branches and returns null.
		/// </summary>
		public int closureid = 0;
		public FilterClosure(int cid, Environment env, Globals globals) : base(env)
		    {
			closureid = cid ; 
		}
		/// <summary>
		/// Needs both MathAtanResult and Parametros to be visible from env, and passes null as the
		/// expression to the looked-up callable.
		/// </summary>
		public Flowable ApplyFilterToAppendedTail(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.MathAtanResult).apply(((Flowable)env.lookupVariable(KablokSymbols.Parametros)).crossAppend(Compound.nil),null,globals);
		}
		public Flowable ApplyFilterToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.DoubleType).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// env here is the environment handed to the base constructor, since apply takes none of
		/// its own. A non-empty args sets env1 to the empty stream, which the block after the
		/// switch treats as the no-match path.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable s = null;
			Flowable env1 = null;
			bool t = false;
			switch(closureid)
			  {
			case 1:
				t = !(System.Object.ReferenceEquals(args, Compound.nil));
				if (!(t))
				  {
					env1 = PairFrame.nil;
					// Adjoins the head of the empty pair frame to the captured environment, and
					// the helper's lookups run in that extended environment.
					s = ApplyFilterToAppendedTail((Environment)env.adjoin((Frame)env1.getHead()),globals);
				  }
				else
				  {
					env1 = KStream.theEmptyStream;
				}
				break;
			case 0:
				t = !(System.Object.ReferenceEquals(args, Compound.nil));
				if (!(t))
				  {
					env1 = PairFrame.nil;
					s = ApplyFilterToEmpty((Environment)env.adjoin((Frame)env1.getHead()),globals);
				  }
				else
				  {
					env1 = KStream.theEmptyStream;
				}
				break;
			}
			// Only reached with env1 as the empty stream, that is when args was non-empty. If exp
			// is CallXOperator the result is the empty stream, any other symbol is returned as is,
			// and anything else throws. Example: args (a) with exp a plain symbol s returns s.
			t = !(System.Object.ReferenceEquals(env1, KStream.theEmptyStream));
			if (!(t))
			  {
				t = !(System.Object.ReferenceEquals(exp, KablokSymbols.CallXOperator));
				if (!(t))
				  {
					s = KStream.theEmptyStream;
				  }
				else
				  {
					t = (exp) is SymbolAtom;
					if (!(t))
					  {
						throw new OutOfTheLanguageException(exp);
					  }
					else
					  {
						s = exp;
					}
				}
			}
			return s;
		}


		/// <summary>
		/// Keeps the same mode but binds it to another environment. Passing null for globals is
		/// harmless, because the constructor never reads it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new FilterClosure(this.closureid,env,null);
		}
	}
}
