/*
 * Pattern type for a two-element form: match binds the first element to Reference and the second
 * to Value, and rejects every other length with the empty stream. execbody registers
 * PairTypeClosure ids 0, 1 and 2 as GetStr, Lprint and ToRes, then defines ManualFill as FALSE.
 * Create binds the instance under its functor name, and the constructor binds it under
 * VbPredefinedStatement.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class PairTypeConstructor4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new PairTypeConstructor4(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new PairTypeClosure(0, env, globals));
				env.defineMethod(VbSymbols.Lprint, new PairTypeClosure(1, env, globals));
				env.defineMethod(VbSymbols.ToRes, new PairTypeClosure(2, env, globals));

			}
			// Outside the initialization check, so ManualFill is reset to FALSE on every execbody
			// call, even when the methods are already registered.
			env.defineVariable(VbSymbols.ManualFill, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);			
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: (x 5) gives Reference = x and Value = 5; (x) or (x 5 6) returns the empty
			// stream.
			if (exp.Length().Equals(2))
			{
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Reference, exp.car));
				exp = exp.cdr;
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Value, exp.car));
				exp = exp.cdr;
				return frm;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public PairTypeConstructor4(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,	Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(VbSymbols.AmpSet)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbPredefinedStatement;
			e.defineVariable(VbSymbols.VbPredefinedStatement, this);
		}
	}
}
