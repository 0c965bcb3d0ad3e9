/*
 * Holds the two method bodies that SingleElementType.execbody installs, picked by closureid. Body
 * 0 returns CachedCompounds.z191347, and body 1 threads the value of Symbols.z191563, the element
 * SingleElementType.match binds, through three looked-up functions. Each body runs only for an
 * empty argument list; any other list goes to the same exp-based fallback as the sibling closures.
 * getcopy keeps closureid and swaps in the given environment.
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
	public class CrossConsClosure : ClosureAtom
	{
		public Flowable ApplyNestedCrossCons(Environment env, Globals globals)
		{
			// Innermost first: m91584 gets a one-element list of z191563's value. Its result is
			// wrapped in a one-element list for z191583, and that result is wrapped again for
			// m91582, whose result is returned.
			return env.lookupVariable(Symbols.m91582).apply(env.lookupVariable(Symbols.z191583).apply(env.lookupVariable(Symbols.m91584).apply(env.lookupVariable(Symbols.z191563).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable CrossConsEmptyResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		public int closureid = 0;
		public CrossConsClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable e = null;
			// A closureid other than 0 or 1 matches no case. Then e and ret stay null, the
			// fallback below is skipped and apply returns null.
			switch (closureid)
			{
				case 1 :  
					if ( args == Compound.nil )
					{
						e = PairFrame.nil;
						ret = ApplyNestedCrossCons(env.adjoin((Frame)e.getHead()), globals);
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
						ret = CrossConsEmptyResult(env.adjoin((Frame)e.getHead()), globals);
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
			return new CrossConsClosure(closureid, env, null);
		}
	}
}
