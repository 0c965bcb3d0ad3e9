/*
 * Builds a type constructor keyed by the AmpInteger symbol and registers it as VbPrimitiveType. It
 * prepares each instance environment by installing four ConditionAtom methods and one FindAllAtom
 * method the first time. On every run it resets OriginalType, CoerceFunction and
 * IsIntToShortForced.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class ConditionTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Besides recording e and g, binds VbPrimitiveType in e to this constructor.
		/// </summary>
		public ConditionTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.AmpInteger)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable(SymbolCatalog.VbPrimitiveType, (Flowable) this);
		}
		public static Flowable DefineFunctor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable) new ConditionTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are installed once per environment, while the three variables below are
			// redefined on each call, so OriginalType and IsIntToShortForced start again from nil
			// and FALSE.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.SetOriginalType, new ConditionAtom(0, env, globals));
				env.defineMethod(SymbolCatalog.GetStr, new ConditionAtom(1, env, globals));
				env.defineMethod(SymbolCatalog.Lprint, new ConditionAtom(2, env, globals));
				// Id 3 writes IsIntToShortForced, which the FindAllAtom behind ToResult reads to
				// decide how IncVarSize is set on its result.
				env.defineMethod(SymbolCatalog.SetIsIntToShortForced, new ConditionAtom(3, env, globals));
				env.defineMethod(SymbolCatalog.ToResult, new FindAllAtom(0, env, globals));
			}
			env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
			env.defineVariable(SymbolCatalog.CoerceFunction, (Flowable) UpgradeAtoms.CIntFunctionName);
			env.defineVariable(SymbolCatalog.IsIntToShortForced, (Flowable) Globals.FALSE);
		}
		/// <summary>
		/// Accepts only an empty argument list, giving an empty frame; anything else yields the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
