/*
 * Provides the two method bodies that EmptyListType.execbody installs, selected by closureid. Body
 * 0 returns CachedCompounds.z191347, and body 1 calls the function bound to Symbols.z191621 with
 * no arguments. apply accepts only an empty argument list; for anything else it resolves exp as
 * the sibling closures do. getcopy recreates the closure with the same closureid on another
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq
{
	[Serializable()]
	public class ListClosure : ClosureAtom
	{
		public Flowable ApplyLookupWithNil(Environment env, Globals globals)
		{
			// Compound.nil is passed as the argument list, so the looked-up function is called
			// with zero arguments and a null exp.
			return env.lookupVariable(Symbols.z191621).apply(Compound.nil, null, globals);
		}
		public Flowable EmptyListResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		public int closureid = 0;
		public ListClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable e = null;
			switch (closureid)
			{
				case 1 :  
					if ( args == Compound.nil )
					{
						// Keeping PairFrame.nil in e makes the fallback check below false. Its
						// head, cast to Frame, is adjoined to env to form the environment the body
						// runs in.
						e = PairFrame.nil;
						ret = ApplyLookupWithNil(env.adjoin((Frame)e.getHead()), globals);
					}
					else
					{
						e = KStream.theEmptyStream;
					}
					break;
				case 0 :  
					if ( args == Compound.nil )
					{
						e = PairFrame.nil;
						ret = EmptyListResult(env.adjoin((Frame)e.getHead()), globals);
					}
					else
					{
						e = KStream.theEmptyStream;
					}
					break;
			}
			if ( e == KStream.theEmptyStream )
			{
				if ( exp == Symbols.z191375 )
				{
					ret = KStream.theEmptyStream;
				}
				else if ( exp is SymbolAtom )
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListClosure(closureid, env, null);
		}
	}
}
