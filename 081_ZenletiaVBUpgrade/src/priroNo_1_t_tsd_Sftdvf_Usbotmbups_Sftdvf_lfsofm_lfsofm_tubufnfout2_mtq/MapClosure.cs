/*
 * Implements a two-mode callable that branches on an empty argument list. With no arguments, mode
 * 1 calls the value bound to MathExptResult on the Parametros segment cross-appended to nil, and
 * mode 0 calls the value bound to DoubleType with no arguments. With arguments it checks the
 * expression: CallXOperator gives the empty stream, other symbols pass through, and anything else
 * throws.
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
	public class MapClosure : ClosureAtom
	{
		/// <summary>
		/// Only 0 and 1 are handled; any other value leaves the result null.
		/// </summary>
		public int closureid = 0;
		public MapClosure(int cid, Environment env, Globals globals) : base(env)
		    {
			closureid = cid ; 
		}
		public Flowable ApplyMapToAppendedTail(Environment env, Globals globals)
		{
			// Reads Parametros, which MapConstructor.match binds as a segment, and passes a null
			// expression to the looked-up callable.
			return env.lookupVariable(KablokSymbols.MathExptResult).apply(((Flowable)env.lookupVariable(KablokSymbols.Parametros)).crossAppend(Compound.nil),null,globals);
		}
		public Flowable ApplyMapToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.DoubleType).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// Uses the inherited environment from the base constructor. A non-empty args marks the
		/// no-match path by setting env1 to the empty stream.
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
					s = ApplyMapToAppendedTail((Environment)env.adjoin((Frame)env1.getHead()),globals);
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
					// The helper runs in the captured environment adjoined with the head of the
					// empty pair frame.
					s = ApplyMapToEmpty((Environment)env.adjoin((Frame)env1.getHead()),globals);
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
		/// Rebinds the same mode to another environment. globals is passed as null because the
		/// constructor never uses it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new MapClosure(this.closureid,env,null);
		}
	}
}
