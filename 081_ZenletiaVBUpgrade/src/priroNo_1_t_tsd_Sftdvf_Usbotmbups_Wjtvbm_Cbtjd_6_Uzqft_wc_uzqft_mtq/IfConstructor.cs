/*
 * Registers a type constructor under a functor. When its body runs, it installs four IfClosure
 * methods and resets the OriginalType and CoerceFunction variables they rely on.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq {
	[Serializable]
	public class IfConstructor:TypeConstructor {
		public static Flowable Register(SymbolAtom functor, Environment env, Globals globals) {
			return (Flowable) env.defineVariable( functor, (Flowable) new IfConstructor(env, globals));
		}
		
		public IfConstructor(Environment e, Globals g) : base ( SymbolCatalog.AmpShort ) {
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			// Each construction rebinds VbPrimitiveType in e to the newest constructor, in
			// addition to the type field.
			e.defineVariable( SymbolCatalog.VbPrimitiveType, (Flowable) this);
		}
		
		public override void execbody(Environment env, Globals globals) {
			// Methods are added only if env is not yet initialized. The ids 0 to 3 select the
			// cases in IfClosure.apply.
			if (!env.IsInitialized()) {
				env.defineMethod( SymbolCatalog.SetOriginalType, (Flowable) new IfClosure(0, env, globals));
				env.defineMethod( SymbolCatalog.GetStr, (Flowable) new IfClosure(1, env, globals));
				env.defineMethod( SymbolCatalog.Lprint, (Flowable) new IfClosure(2, env, globals));
				env.defineMethod( SymbolCatalog.ToResult, (Flowable) new IfClosure(3, env, globals));
			}
			// Reset on every run, so OriginalType is nil again until SetOriginalType stores a
			// value.
			env.defineVariable( SymbolCatalog.OriginalType, (Flowable) Compound.nil);
			env.defineVariable( SymbolCatalog.CoerceFunction, (Flowable) UpgradeAtoms.CShortFunctionName);
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame localenv = PairFrame.nil;
			
			// Matches only an empty argument list, returning an empty frame. Anything else yields
			// the empty stream.
			if (exp == Compound.nil) {
				return localenv;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
