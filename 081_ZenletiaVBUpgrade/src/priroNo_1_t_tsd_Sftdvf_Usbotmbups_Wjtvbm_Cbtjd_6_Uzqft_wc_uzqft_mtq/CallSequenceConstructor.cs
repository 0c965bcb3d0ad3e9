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
	public class CallSequenceConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		
		/// <summary>
		/// Creates a constructor over env and binds it to functor. Because the constructor also
		/// binds VbPrimitiveType, one call leaves two bindings in env. The method returns what
		/// defineVariable returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new CallSequenceConstructor(env, globals))));
		}
		
		/// <summary>
		/// The method closures are created only while env is not yet initialized, so a later run
		/// keeps the first set. OriginalType and CoerceFunction are defined on every run, so
		/// running again resets OriginalType to nil even after SetOriginalType changed it.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(env.IsInitialized()))
			{
				env.defineMethod(SymbolCatalog.SetOriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new CallSequenceAtom(0, env, globals)));
				env.defineMethod(SymbolCatalog.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new CallSequenceAtom(1, env, globals)));
				env.defineMethod(SymbolCatalog.Lprint, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new CallSequenceAtom(2, env, globals)));
				env.defineMethod(SymbolCatalog.ToResult, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new CallSequenceAtom(3, env, globals)));
			}
			env.defineVariable(SymbolCatalog.OriginalType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			env.defineVariable(SymbolCatalog.CoerceFunction, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(UpgradeAtoms.CLngFunctionName));
		}
		
		/// <summary>
		/// Accepts only an empty argument list. () yields the empty PairFrame, while any argument,
		/// for example (x), yields theEmptyStream, which counts as no match.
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
		/// Passes AmpLong to TypeConstructor and keeps e and g in the inherited env and globals
		/// members. Every constructor in this document binds the same VbPrimitiveType symbol to
		/// itself and sets type to that symbol.
		/// </summary>
		public CallSequenceConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
				base(SymbolCatalog.AmpLong)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolCatalog.VbPrimitiveType;
			e.defineVariable(SymbolCatalog.VbPrimitiveType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this));
		}
	}
}
