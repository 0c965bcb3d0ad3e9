/*
 * Defines a statement type for VbOnErrorResumeNext, registered under RescueErrorHandlingStatement,
 * that matches only an empty argument list. On the first run in an environment, its body binds
 * LPrint and ResTo to PredicateClosure ids 1 and 2. On every run, it resets HasEwi to FALSE and
 * binds GenerateEwi to PredicateClosure id 0, which sets HasEwi back to TRUE when called.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq 
{
	[Serializable]
	public class FlagConstructor: TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			// Methods are bound only on the first run in env, while DefineFlags below runs every
			// time.
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new PredicateClosure(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new PredicateClosure(2, env, globals));
			}
			DefineFlags(env, globals).forceAllSolutions();
		}
		/// <summary>
		/// Defines HasEwi as FALSE and forces that definition, then returns the definition of
		/// GenerateEwi, which execbody forces.
		/// </summary>
		public Flowable DefineFlags(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(VbSyntaxSymbols.HasEwi, Globals.FALSE)).forceAllSolutions();
			return env.defineVariable(VbSyntaxSymbols.GenerateEwi, new PredicateClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			// The empty list yields a frame with no bindings; any argument yields the empty
			// stream, meaning no match.
			if(exp == Compound.nil)
			{
				return frm;
			}
			return KStream.theEmptyStream;
		}
		public FlagConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.VbOnErrorResumeNext)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSyntaxSymbols.RescueErrorHandlingStatement;
			// Construction registers the new instance under its type symbol in the given
			// environment as a side effect.
			e.defineVariable(VbSyntaxSymbols.RescueErrorHandlingStatement, this);
		}
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new FlagConstructor(env, globals));
		}
	}
}
