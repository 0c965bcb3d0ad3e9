/*
 * Registers a type constructor under a functor. When its body runs, it installs five methods: four
 * CondClosure ids and a ThunkAtom. It also resets the OriginalType, CoerceFunction and
 * IsIntToShortForced variables those methods use.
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
	public class CondConstructor:TypeConstructor {
		public static Flowable Register(SymbolAtom functor, Environment env, Globals globals) {
			return (Flowable) env.defineVariable( functor, (Flowable) new CondConstructor(env, globals));
		}
		
		public CondConstructor(Environment e, Globals g) : base ( SymbolCatalog.AmpIntegerQ ) {
			env = e;
			globals = g;
			type = SymbolCatalog.VbPrimitiveType;
			// Each construction rebinds VbPrimitiveType in e to the newest constructor, as well as
			// setting the type field.
			e.defineVariable( SymbolCatalog.VbPrimitiveType, (Flowable) this);
		}
		
		public override void execbody(Environment env, Globals globals) {
			// Methods are defined only while env is not yet initialized. ToResult is bound to a
			// ThunkAtom with id 0, not to a CondClosure.
			if (!env.IsInitialized()) {
				env.defineMethod( SymbolCatalog.SetOriginalType, (Flowable) new CondClosure(0, env, globals));
				env.defineMethod( SymbolCatalog.GetStr, (Flowable) new CondClosure(1, env, globals));
				env.defineMethod( SymbolCatalog.Lprint, (Flowable) new CondClosure(2, env, globals));
				env.defineMethod( SymbolCatalog.SetIsIntToShortForced, (Flowable) new CondClosure(3, env, globals));
				env.defineMethod( SymbolCatalog.ToResult, (Flowable) new ThunkAtom(0, env, globals));
			}
			// Reset on every run: OriginalType goes back to nil and IsIntToShortForced to FALSE,
			// so values stored through ids 0 and 3 don't survive a rerun.
			env.defineVariable( SymbolCatalog.OriginalType, (Flowable) Compound.nil);
			env.defineVariable( SymbolCatalog.CoerceFunction, (Flowable) UpgradeAtoms.CIntFunctionName);
			env.defineVariable( SymbolCatalog.IsIntToShortForced, (Flowable) Globals.FALSE);
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame localenv = PairFrame.nil;
			
			// Accepts only an empty argument list, returning an empty frame. Any argument gives
			// the empty stream.
			if (exp == Compound.nil) {
				return localenv;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}
