/*
 * Defines a type constructor that matches any non-empty list, binding its head under
 * Symbols.z191633 and the remainder, as a SegmentAtom, under Symbols.m91632. It installs
 * RuleClosure2 bodies 0 and 1 as its methods. The match logic has the same shape as
 * RestPatternType's but binds different names. The constructor binds Symbols.z191769 to the
 * instance, the name TypedElementType's constructor also uses.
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
	public class SegmentPatternType : TypeConstructor
	{
		public static Flowable InstallSegmentPattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized() )
			{
				env.defineMethod(Symbols.m91474, new RuleClosure2(0, env, globals));
				env.defineMethod(Symbols.m91478, new RuleClosure2(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ( exp != Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(Symbols.z191633, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BuildSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable BuildSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The SegmentAtom spans from exp up to Compound.nil, that is, the whole remainder. For
			// (x y z) it covers (y z), and for (x) it covers the empty list.
			return cframe = cframe.addBinding(new Binding(Symbols.m91632, new SegmentAtom(exp, Compound.nil)));
		}
		public SegmentPatternType(Environment e, Globals g): base(Symbols.m91682)
		{
			env = e;
			globals = g;
			type = Symbols.z191769;
			e.defineVariable(Symbols.z191769, this);
		}
	}
}
