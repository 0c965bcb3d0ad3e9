/*
 * Implements a two-mode callable paired with FirstConstructor, which binds Expression to the
 * single element it matched. With no arguments, mode 1 calls the value bound to MathCosResult on
 * Expression cross-consed onto nil, and mode 0 calls the value bound to DoubleType with no
 * arguments. With arguments it returns the empty stream for CallXOperator, returns other symbols
 * unchanged, and throws otherwise.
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
	public class PairClosure : ClosureAtom
	{
		/// <summary>
		/// Values other than 0 or 1 take neither branch and make apply return null.
		/// </summary>
		public int closureid = 0;
		public PairClosure(int cid, Environment env, Globals globals) : base(env)
		    {
			closureid = cid ; 
		}
		public Flowable ApplyPairToAppendedTail(Environment env, Globals globals)
		{
			// Unlike the segment-based modes, this one cross-conses a single Expression value onto
			// nil rather than appending a segment.
			return env.lookupVariable(KablokSymbols.MathCosResult).apply(((Flowable)env.lookupVariable(KablokSymbols.Expression)).crossCons(Compound.nil),null,globals);
		}
		public Flowable ApplyPairToEmpty(Environment env, Globals globals)
		{
			return env.lookupVariable(KablokSymbols.DoubleType).apply(Compound.nil,null,globals);
		}
		/// <summary>
		/// env is inherited through the base constructor. A non-empty args sets env1 to the empty
		/// stream, which selects the expression check below.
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
					// Adjoins the head of the empty pair frame to the captured environment and
					// runs the helper there.
					s = ApplyPairToAppendedTail((Environment)env.adjoin((Frame)env1.getHead()),globals);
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
					s = ApplyPairToEmpty((Environment)env.adjoin((Frame)env1.getHead()),globals);
				  }
				else
				  {
					env1 = KStream.theEmptyStream;
				}
				break;
			}
			// Example: args (a) with exp CallXOperator gives the empty stream, and exp a symbol s
			// gives s. Any non-symbol exp throws OutOfTheLanguageException.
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
		/// Same mode, new environment. The null globals is unused by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{

			return new PairClosure(this.closureid,env,null);
		}
	}
}
