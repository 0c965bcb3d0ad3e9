/*
 * Defines a type constructor matching lists of exactly one element, and installs CrossConsClosure
 * bodies 0 and 1. Body 1 reads the element that match binds under Symbols.z191563. The constructor
 * binds Symbols.m91512 to the instance, the name TypedElementType.match tests elements against.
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
	public class SingleElementType : TypeConstructor
	{
		public static Flowable InstallSingleElementType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SingleElementType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized() )
			{
				env.defineMethod(Symbols.m91474, new CrossConsClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new CrossConsClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The nil test runs first, so exp.cdr is read only on a non-empty list. For example,
			// (a) binds a, while () and (a b) both give the empty stream.
			if ( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(Symbols.z191563, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public SingleElementType(Environment e, Globals g): base(Symbols.m91586)
		{
			env = e;
			globals = g;
			type = Symbols.m91512;
			e.defineVariable(Symbols.m91512, this);
		}
	}
}
