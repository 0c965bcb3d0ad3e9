/*
 * Registers a type constructor that matches only an empty argument list. execbody installs
 * SequenceClosure ids 0, 1 and 2 as GetStr, Lprint and ToRes when env reports that it is not
 * initialized. Define stores the instance under the given functor, and the constructor also stores
 * it under PredefinedStatement, a symbol that NilConstructor and SingleArgConstructor2 define as
 * well.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[Serializable()]
	public class EmptyConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor   {		public static new Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.defineVariable(functor, new EmptyConstructor (env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolAtoms.GetStr, new SequenceClosure (0, env, globals));
				env.defineMethod(VbSymbolAtoms.Lprint, new SequenceClosure (1, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new SequenceClosure (2, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the empty list matches, and it gives a frame with no bindings. Any argument at
			// all returns the empty stream, which means no match.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        public EmptyConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
				base(VbSymbolAtoms.ResumeMarker)  {
			env = e;
			globals = g;
			type = VbSymbolAtoms.PredefinedStatement;
			e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
		}
	} //endclass EmptyConstructor
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
