/*
 * Registers a type constructor that matches a two-element argument list and names its two parts.
 * Define stores a new instance under the given functor, and the constructor also stores the same
 * instance under IfCondition. execbody attaches PairingClosure ids 0 and 1 as the GetStr and ToRes
 * methods, but only when env reports that it is not initialized.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq {
	[Serializable()]
	public class BinaryConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor   {		public static new Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			return env.defineVariable(functor, new BinaryConstructor (env, globals));
		}

		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			if (!env.IsInitialized()) {
				env.defineMethod(VbSymbolAtoms.GetStr, new PairingClosure (0, env, globals));
				env.defineMethod(VbSymbolAtoms.ToRes, new PairingClosure (1, env, globals));
			}
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)  {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Exactly two elements are required. For (a b) the frame binds ExpressionSymbol to a
			// and StatementName to b. Any other length returns the empty stream, which means no
			// match.
			if (exp.Length() == 2) {
				// Each element is cast to Flowable, so an element of another type throws
				// InvalidCastException.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StatementName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

        public BinaryConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) :
				base(VbSymbolAtoms.CondMarker)  {
			env = e;
			globals = g;
			type = VbSymbolAtoms.IfCondition;
			e.defineVariable(VbSymbolAtoms.IfCondition, this);
		}
	} //endclass BinaryConstructor
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
