/*
 * Type constructor for the Resume functor, with type RescueErrorHandlingStatement, that matches
 * only an empty argument list. Create binds it under the given functor, and the constructor also
 * binds it under RescueErrorHandlingStatement. execbody defines LPrint and ResTo from
 * AlternativeClosure ids 1 and 2, but only in an uninitialized environment. Every run then resets
 * HasEwi to FALSE and rebinds GenerateEwi to AlternativeClosure id 0.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	[Serializable]
	public class NullListTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// The new instance ends up bound under two names: functor here, and
		/// RescueErrorHandlingStatement inside the constructor.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NullListTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are defined only before env is initialized. Running the body again keeps the
			// existing LPrint and ResTo but still resets the flag below.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new AlternativeClosure(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new AlternativeClosure(2, env, globals));
			}
			DefineFalseFlag(env, globals).forceAllSolutions();
		}
		/// <summary>
		/// Forces the FALSE definition of HasEwi before defining GenerateEwi, so the flag exists
		/// before id 0 can set it. The caller must force the returned definition.
		/// </summary>
		public Flowable DefineFalseFlag(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(VbSyntaxSymbols.HasEwi, Globals.FALSE)).forceAllSolutions();
			return env.defineVariable(VbSyntaxSymbols.GenerateEwi, new AlternativeClosure(0, env, globals));
		}
		/// <summary>
		/// () matches with the empty frame PairFrame.nil. Anything longer, such as (x), returns the
		/// empty stream, meaning no match.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// NullTypeConstructor and PairTypeConstructor register under the same
		/// RescueErrorHandlingStatement name too.
		/// </summary>
		public NullListTypeConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.Resume)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueErrorHandlingStatement;
			e.defineVariable(VbSyntaxSymbols.RescueErrorHandlingStatement, this);
		}
	}
}
