/*
 * Implements a two-mode callable that splits on whether its argument list is empty. With no
 * arguments, mode 1 calls the value bound to MathLnResult on the Parametros segment cross-appended
 * to nil, and mode 0 calls the value bound to DoubleType with no arguments. With arguments it
 * returns the empty stream, returns a symbol expression unchanged, or throws.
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
	public class JoinClosure : ClosureAtom
	{
		/// <summary>
		/// Any value other than 0 or 1 skips both branches, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public JoinClosure(int cid, Environment env, Globals globals) : base(env)
		    {
			closureid = cid ; 
		}
		public Flowable ApplyJoinToAppendedTail(Environment env, Globals globals)
		{
			// Parametros is the segment that JoinConstructor.match binds. It is cross-appended
			// with nil and passed as the argument list, with a null expression.
			return env.lookupVariable(KablokSymbols.MathLnResult).apply(((Flowable)env.lookupVariable(KablokSymbols.Parametros)).crossAppend(Compound.nil),null,globals);
		}
		public Flowable ApplyJoinToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.DoubleType).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// env is the inherited environment given to the base constructor. A non-empty args routes
		/// control to the block after the switch by setting env1 to the empty stream.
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
					// Runs the helper in the captured environment extended with the head of the
					// empty pair frame.
					s = ApplyJoinToAppendedTail((Environment)env.adjoin((Frame)env1.getHead()),globals);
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
					s = ApplyJoinToEmpty((Environment)env.adjoin((Frame)env1.getHead()),globals);
				  }
				else
				  {
					env1 = KStream.theEmptyStream;
				}
				break;
			}
			// Example: args (a) with exp CallXOperator yields the empty stream, and with exp a
			// symbol s it yields s. A non-symbol exp throws OutOfTheLanguageException.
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
		/// Copies the mode onto a new environment. The null globals is never read by the
		/// constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new JoinClosure(this.closureid,env,null);
		}
	}
}
