/*
 * Supplies the two method bodies that TypedElementType.execbody installs under Symbols.m91474 and
 * Symbols.m91478, chosen by closureid. Body 0 returns CachedCompounds.z191347. Body 1 looks up
 * Symbols.m91510, the name TypedElementType.match binds, and passes its value through two
 * looked-up functions. apply runs a body only when args is the empty list. getcopy rebuilds the
 * closure with the same closureid over a new environment.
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
	public class ConsClosure : ClosureAtom
	{
		public Flowable ApplyNestedConsLookup(Environment env, Globals globals)
		{
			// The function bound to z191481 receives a one-element list holding m91510's value.
			// Its result, wrapped again in a one-element list, is passed to the function bound to
			// z191551.
			return env.lookupVariable(Symbols.z191551).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.m91510).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable ConsEmptyResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		public int closureid = 0;
		public ConsClosure(int cid, Environment env, Globals globals): base(env)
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
						e = PairFrame.nil;
						ret = ApplyNestedConsLookup(env.adjoin((Frame)e.getHead()), globals);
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
						ret = ConsEmptyResult(env.adjoin((Frame)e.getHead()), globals);
					}
					else
					{
						e = KStream.theEmptyStream;
					}
					break;
			}
			// A non-empty argument list lands here. If exp is Symbols.z191375 the result is the
			// empty stream, if exp is another symbol it is returned unchanged, and otherwise
			// OutOfTheLanguageException is thrown.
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
			return new ConsClosure(closureid, env, null);
		}
	}
}
