/*
 * Builds the type constructor keyed by AmpUint32 and registers it as VbPrimitiveType. It prepares
 * each instance environment with ControlAtom ids 0 to 3, bound to SetOriginalType, GetStr, Lprint
 * and ToResult. Unlike the AmpInteger constructor, it defines no IsIntToShortForced variable.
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
	public class ControlTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public ControlTypeConstructor(Environment e, Globals g) : base(SymbolCatalog.AmpUint32)
		{
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable(SymbolCatalog.VbPrimitiveType, (Flowable) this);
		}
		public static Flowable DefineControlFunctor(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, (Flowable) new ControlTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are defined once per environment, while OriginalType and CoerceFunction
			// below are redefined each time execbody runs, which resets OriginalType to nil.
			if (!env.IsInitialized())
			{
				env.defineMethod(SymbolCatalog.SetOriginalType, new ControlAtom(0, env, globals));
				env.defineMethod(SymbolCatalog.GetStr, new ControlAtom(1, env, globals));
				env.defineMethod(SymbolCatalog.Lprint, new ControlAtom(2, env, globals));
				// Here ToResult is a plain ControlAtom that calls Uint32Keyword, not a
				// FindAllAtom.
				env.defineMethod(SymbolCatalog.ToResult, new ControlAtom(3, env, globals));
			}
			env.defineVariable(SymbolCatalog.OriginalType, Compound.nil);
			env.defineVariable(SymbolCatalog.CoerceFunction, (Flowable) UpgradeAtoms.ConvertToInt32MethodName);
		}
		/// <summary>
		/// Gives an empty frame for no arguments and the empty stream for any argument list that is
		/// not empty.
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
