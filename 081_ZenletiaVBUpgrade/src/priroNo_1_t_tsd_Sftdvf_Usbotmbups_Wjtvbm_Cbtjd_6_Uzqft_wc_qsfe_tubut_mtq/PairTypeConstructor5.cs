/*
 * Defines a type constructor for AmpSeek that matches two-element forms and binds their parts.
 * Define binds a new instance to a given symbol, and the constructor also binds it under
 * VbPredefinedStatement in the same environment. While the environment reports that it is not
 * initialized, execbody adds the methods GetStr, Lprint and ToRes, backed by MultiArityClosure ids
 * 0, 1 and 2.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
	[Serializable]
	public class PairTypeConstructor5 : TypeConstructor {
		#region Source code

		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.PairTypeConstructor5(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			if (!(env.IsInitialized()))
			{
				env.defineMethod(VbSymbols.GetStr, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.MultiArityClosure(0, env, globals));
				env.defineMethod(VbSymbols.Lprint, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.MultiArityClosure(1, env, globals));
				env.defineMethod(VbSymbols.ToRes, new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq.MultiArityClosure(2, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			// Only a form with exactly two elements matches. For example, (h 5) yields a frame
			// binding HandleName to h and Position to 5, while a one- or three-element form yields
			// the empty stream, which means no match.
			if ((exp.Length() == 2))
			{
				bindings = bindings.addBinding(new Binding(VbSymbols.HandleName, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Binding(VbSymbols.Position, exp.car));
				exp = exp.cdr;
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion Source code
		public PairTypeConstructor5(Environment e, Globals g)
			:  base(VbSymbols.AmpSeek)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSymbols.VbPredefinedStatement;
			// The binding is made during construction, so creating an instance changes e even when
			// Define is not used.
			e.defineVariable(VbSymbols.VbPredefinedStatement, (Flowable) this);
		}
	}
}
