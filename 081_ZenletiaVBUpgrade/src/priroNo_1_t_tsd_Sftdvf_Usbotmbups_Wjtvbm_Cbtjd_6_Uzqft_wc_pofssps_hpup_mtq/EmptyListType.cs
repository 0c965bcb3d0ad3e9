/*
 * Defines a type constructor whose match accepts only the empty list, and installs ListClosure
 * bodies 0 and 1 as its methods. InstallEmptyListType binds the functor to a new instance, and the
 * constructor also binds Symbols.m91770 to that instance in the given environment.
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
	public class EmptyListType : TypeConstructor
	{
		public static Flowable InstallEmptyListType(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new EmptyListType(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are defined only while env reports it is not initialized. Id 0 goes under
			// m91474 and id 1 under m91478, the same pairing each type constructor here uses.
			if ( !env.IsInitialized() )
			{
				env.defineMethod(Symbols.m91474, new ListClosure(0, env, globals));
				env.defineMethod(Symbols.m91478, new ListClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The match frame has no bindings. For example, () yields PairFrame.nil, while (a) or
			// any other non-empty list yields the empty stream as no match.
			if ( exp == Compound.nil )
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public EmptyListType(Environment e, Globals g): base(Symbols.z191623)
		{
			env = e;
			globals = g;
			type = Symbols.m91770;
			e.defineVariable(Symbols.m91770, this);
		}
	}
}
