/*
 * Type constructor for the ResumeNext functor, with type RescueErrorHandlingStatement, that
 * accepts only an empty argument list. Create binds the new instance to the functor, and the
 * constructor also binds it under RescueErrorHandlingStatement. execbody installs LPrint and ResTo
 * from ChoiceClosure ids 1 and 2 when the environment is not yet initialized. It then always
 * redefines HasEwi as FALSE and GenerateEwi as ChoiceClosure id 0.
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
	public class NullTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Returns the defineVariable result for functor; the constructor has already bound the
		/// instance under RescueErrorHandlingStatement.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new NullTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// This guard leaves methods in an initialized environment untouched, but the flag
			// reset below runs on every call.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new ChoiceClosure(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new ChoiceClosure(2, env, globals));
			}
			DefineFalseFlag(env, globals).forceAllSolutions();
		}
		/// <summary>
		/// Defining HasEwi first, and forcing it, gives ChoiceClosure id 0 a flag to set to TRUE.
		/// The GenerateEwi definition is returned for execbody to force.
		/// </summary>
		public Flowable DefineFalseFlag(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(VbSyntaxSymbols.HasEwi, Globals.FALSE)).forceAllSolutions();
			return env.defineVariable(VbSyntaxSymbols.GenerateEwi, new ChoiceClosure(0, env, globals));
		}
		/// <summary>
		/// Empty list: returns the empty frame. Any element, for example (a), gives the empty
		/// stream, so there is no match.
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
		public NullTypeConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.ResumeNext)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueErrorHandlingStatement;
			e.defineVariable(VbSyntaxSymbols.RescueErrorHandlingStatement, this);
		}
	}
}
