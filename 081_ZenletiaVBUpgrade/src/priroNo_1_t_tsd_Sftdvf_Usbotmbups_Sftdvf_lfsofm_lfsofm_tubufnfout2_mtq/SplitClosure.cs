/*
 * Implements a two-mode callable that branches on whether args is empty. With no arguments, mode 1
 * calls the value bound to MathLogResult on the Parametros segment cross-appended to nil, and mode
 * 0 calls the value bound to DoubleType with no arguments. With arguments it returns the empty
 * stream for CallXOperator, passes other symbols through, and throws for anything else.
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
	public class SplitClosure : ClosureAtom
	{
		/// <summary>
		/// Only 0 and 1 are handled; any other value yields null from apply.
		/// </summary>
		public int closureid = 0;
		public SplitClosure(int cid, Environment env, Globals globals) : base(env)
		    {
			closureid = cid ; 
		}
		public Flowable ApplyToAppendedTail(Environment env, Globals globals)
		{
			// Parametros is the segment that SplitConstructor.match binds. The expression passed
			// along is null.
			return env.lookupVariable(KablokSymbols.MathLogResult).apply(((Flowable)env.lookupVariable(KablokSymbols.Parametros)).crossAppend(Compound.nil),null,globals);
		}
		public Flowable ApplyToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.DoubleType).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// Uses the environment given to the base constructor. A non-empty args sets env1 to the
		/// empty stream and defers to the expression check.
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
					s = ApplyToAppendedTail((Environment)env.adjoin((Frame)env1.getHead()),globals);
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
					// Runs the helper in the captured environment extended with the head of the
					// empty pair frame.
					s = ApplyToEmpty((Environment)env.adjoin((Frame)env1.getHead()),globals);
				  }
				else
				  {
					env1 = KStream.theEmptyStream;
				}
				break;
			}
			// Example: args (a) with exp a symbol s returns s, and with exp a compound it throws
			// OutOfTheLanguageException.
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
		/// Copies the mode onto a new environment. Passing null for globals is harmless because the
		/// constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new SplitClosure(this.closureid,env,null);
		}
	}
}
