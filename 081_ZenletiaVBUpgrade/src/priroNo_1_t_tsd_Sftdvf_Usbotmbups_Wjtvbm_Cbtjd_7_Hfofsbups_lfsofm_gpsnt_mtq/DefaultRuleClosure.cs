/*
 * Implements a closure whose apply, for closureid 0, accepts only an empty argument list and
 * answers with a fixed atom. Any other argument list goes to the fallback at the end of apply.
 * That fallback gives an empty stream for Symbols.z110457, echoes any other symbol and throws for
 * anything else.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq
{
	[System.Serializable]
	public class DefaultRuleClosure
		: ClosureAtom
	{
		/// <summary>
		/// Ignores both parameters and always yields FormStateAtoms.DelegateKeyword; the
		/// environment built by apply is never read.
		/// </summary>
		public Flowable ResolveConstant(Environment env, Globals globals)
		{
			return FormStateAtoms.DelegateKeyword;
		}

		/// <summary>
		/// Selects the branch of apply; only 0 is handled, so any other id leaves result and
		/// bindings null and apply returns null.
		/// </summary>
		public int closureid=0;
		public DefaultRuleClosure(int cid, Environment env, Globals globals):base(env)
		{closureid=cid;}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 0:
					// Arity check: a closure with id 0 takes no arguments, so any non-empty list
					// is a mismatch.
					if (args == Compound.nil)
					{
						bindings = PairFrame.nil;
						result = ResolveConstant(env.adjoin((Frame) bindings.getHead()), globals);
					}
					else
					{
						// Marks the mismatch so the fallback below runs instead of the body.
						bindings = KStream.theEmptyStream;
					}
					break;
			}
			if (bindings == KStream.theEmptyStream)
			{
				if (exp == Symbols.z110457)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Globals is passed as null because the constructor never stores it; only the id and the
		/// new environment carry over.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new DefaultRuleClosure(closureid, env, null);
		}
	}
}
