/*
 * Type constructor for the Resume functor, with type RescueErrorHandlingStatement, that matches a
 * one-element argument list and binds the element to Label. Create binds it to the functor, and
 * the constructor also binds it under RescueErrorHandlingStatement. execbody installs LPrint and
 * ResTo from ScopedClosure ids 1 and 2 when the environment is uninitialized. It then always
 * resets HasEwi to FALSE and rebinds GenerateEwi to ScopedClosure id 0, whose methods read Label
 * and HasEwi.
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
	public class PairTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// The instance is bound under functor here and under RescueErrorHandlingStatement in the
		/// constructor.
		/// </summary>
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are added only to an uninitialized environment; the flag reset after this
			// block runs every time.
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new ScopedClosure(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new ScopedClosure(2, env, globals));
			}
			DefineFalseFlag(env, globals).forceAllSolutions();
		}
		/// <summary>
		/// HasEwi is defined FALSE and forced before GenerateEwi, which sets it to TRUE. The
		/// returned definition is forced by execbody.
		/// </summary>
		public Flowable DefineFalseFlag(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(VbSyntaxSymbols.HasEwi, Globals.FALSE)).forceAllSolutions();
			return env.defineVariable(VbSyntaxSymbols.GenerateEwi, new ScopedClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			// Matches exactly one element: not nil, with a nil cdr. (L20) binds Label to L20,
			// while () or (a b) yield the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(VbSyntaxSymbols.Label, exp.car));
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same Resume functor and RescueErrorHandlingStatement name as
		/// NullListTypeConstructor, but requires one argument instead of none.
		/// </summary>
		public PairTypeConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.Resume)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueErrorHandlingStatement;
			e.defineVariable(VbSyntaxSymbols.RescueErrorHandlingStatement, this);
		}
	}
}
