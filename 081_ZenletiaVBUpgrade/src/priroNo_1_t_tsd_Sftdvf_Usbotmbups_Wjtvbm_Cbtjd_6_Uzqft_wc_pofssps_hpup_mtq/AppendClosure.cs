/*
 * Implements the two method bodies that RestPatternType.execbody installs, selected by closureid.
 * Body 0 returns the cached compound CachedCompounds.z191347. Body 1 evaluates a nested call over
 * Symbols.z191563 and Symbols.m91562, the two names RestPatternType.match binds. Both bodies take
 * no arguments: apply runs a body only for an empty argument list, and otherwise sends exp down a
 * shared fallback. getcopy rebuilds the closure with the same closureid over another environment.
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
	public class AppendClosure : ClosureAtom
	{
		public Flowable ApplyNestedAppend(Environment env, Globals globals)
		{
			// Read inside out. The function bound to z191481 is applied once to a one-element list
			// of z191563's value and once to a one-element list of m91562's value. The first
			// result is crossCons'd onto the second, which is first crossAppended with nil. The
			// resulting list is passed to the function bound to m91568.
			return env.lookupVariable(Symbols.m91568).apply(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.z191563).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z191481).apply(env.lookupVariable(Symbols.m91562).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		}
		public Flowable AppendEmptyResult(Environment env, Globals globals)
		{
			return CachedCompounds.z191347;
		}
		public int closureid = 0;
		public AppendClosure(int cid, Environment env, Globals globals): base(env)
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
						ret = ApplyNestedAppend(env.adjoin((Frame)e.getHead()), globals);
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
						ret = AppendEmptyResult(env.adjoin((Frame)e.getHead()), globals);
					}
					else
					{
						e = KStream.theEmptyStream;
					}
					break;
			}
			// This is reached only when args was non-empty. The symbol Symbols.z191375 becomes the
			// empty stream, any other symbol is returned as given, and a non-symbol exp raises
			// OutOfTheLanguageException.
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
			return new AppendClosure(closureid, env, null);
		}
	}
}
