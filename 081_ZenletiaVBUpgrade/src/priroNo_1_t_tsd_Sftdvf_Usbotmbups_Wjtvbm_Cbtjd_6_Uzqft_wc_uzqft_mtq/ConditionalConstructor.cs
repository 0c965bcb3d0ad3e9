/*
 * Defines a TypeConstructor whose execbody registers four ConditionalAtom closures, ids 0 to 3, as
 * SetOriginalType, GetStr, Lprint and ToResult. It also defines OriginalType as nil and
 * CoerceFunction as CLngFunctionName. Creating an instance binds VbPrimitiveType to it, and match
 * succeeds only for an empty argument list.
 */
#region Usings

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

#endregion


	
	[Serializable()]
	public class ConditionalConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Builds a constructor over env and binds it under functor, returning defineVariable's
		/// result. The constructor's own body also binds VbPrimitiveType, so env gains two bindings
		/// per call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ConditionalConstructor(env, globals))));
		}
		
		/// <summary>
		/// The four closures are added only when env reports it is not initialized, so later runs
		/// keep the first ones. The two variables are defined on every run; OriginalType therefore
		/// returns to nil each time, whatever SetOriginalType stored earlier.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(env.IsInitialized()))
			{
				env.defineMethod(SymbolCatalog.SetOriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ConditionalAtom(0, env, globals)));
				env.defineMethod(SymbolCatalog.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ConditionalAtom(1, env, globals)));
				env.defineMethod(SymbolCatalog.Lprint, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ConditionalAtom(2, env, globals)));
				env.defineMethod(SymbolCatalog.ToResult, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ConditionalAtom(3, env, globals)));
			}
			env.defineVariable(SymbolCatalog.OriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			env.defineVariable(SymbolCatalog.CoerceFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.CLngFunctionName));
		}
		
		/// <summary>
		/// Only () matches, producing the empty PairFrame. Any argument, such as (x), produces
		/// theEmptyStream, meaning no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(frame);
			}
			else
			{
				
				
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		

		
		/// <summary>
		/// Hands AmpLongQ to TypeConstructor, stores e and g in the inherited members, sets type to
		/// VbPrimitiveType and binds that symbol to this instance in e.
		/// </summary>
		public ConditionalConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(SymbolCatalog.AmpLongQ)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable(SymbolCatalog.VbPrimitiveType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));
		}
	}
}
