/*
 * Defines a type constructor matching a one-element list whose element passes AMHelper.isType
 * against Symbols.m91512. It installs ConsClosure bodies 0 and 1, and body 1 reads the element
 * bound under Symbols.m91510. The constructor binds Symbols.z191769 to the instance.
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
	public class TypedElementType : TypeConstructor
	{
		public static Flowable InstallTypedElementType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new TypedElementType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if ( !env.IsInitialized() )
			{
				env.defineMethod(Symbols.m91474, new ConsClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new ConsClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The three tests short-circuit in order, so isType is called only for a list of
			// exactly one element. (a) matches only when a passes that check, while () and (a b)
			// fail before it is reached.
			if ( exp != Compound.nil && exp.cdr == Compound.nil && AMHelper.isType(Symbols.m91512, exp.car, env, globals) )
			{
				cframe = cframe.addBinding(new Binding(Symbols.m91510, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public TypedElementType(Environment e, Globals g): base(Symbols.z191553)
		{
			env = e;
			globals = g;
			type = Symbols.z191769;
			e.defineVariable(Symbols.z191769, this);
		}
	}
}
