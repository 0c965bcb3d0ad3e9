/*
 * Acts as a closure that, for closureid 0 and an empty argument list, calls whatever the
 * environment binds to Wc with a one-element list holding UpgradeConstants.StubImageHeader, runs
 * that call through all its solutions and answers nil. The argument list is built once and kept in
 * the static UpgradeConstants.CompoundSlot01, so every instance shares it. For closureid 0, a
 * non-empty argument list goes to the fallback at the end of apply.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	[Serializable]
	public class ExitFlow : ClosureAtom
	{
		public Flowable RunWc(Environment env, Globals globals)
		{
			Flowable loc = env.lookupVariable(SymbolAtoms.Wc);
			Compound arglist;
			// The cast to object makes this a plain reference null check that no overloaded
			// Compound operator can affect. The first call fills the slot, and later calls reuse
			// it.
			if ((object)UpgradeConstants.CompoundSlot01 != null)
			{
				arglist = UpgradeConstants.CompoundSlot01;
			}
			else
			{
				arglist = new Compound(UpgradeConstants.StubImageHeader, Compound.nil);
				UpgradeConstants.CompoundSlot01 = arglist;
			}
			// The stream from the call is forced through all its solutions and then discarded, so
			// the caller only sees nil.
			loc.apply(arglist, null, globals).forceAllSolutions();
			return Compound.nil;
		}
		public int closureid = 0;
		public ExitFlow(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable filtered = null;
			if (closureid == 0)
			{
				if ((args == Compound.nil))
				{
					filtered = PairFrame.nil;
					ret = RunWc(env.adjoin(filtered.getHead()), globals);
				}
				else
				{
					filtered = KStream.theEmptyStream;
				}
			}
			// This is the fallback for a failed match. A CallXOperator expression yields the empty
			// stream, another symbol is returned unchanged, and a non-symbol raises
			// OutOfTheLanguageException.
			if ((filtered == KStream.theEmptyStream))
			{
				if ((exp == SymbolAtoms.CallXOperator))
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new ExitFlow(this.closureid, env, null);
		}
	}
}
