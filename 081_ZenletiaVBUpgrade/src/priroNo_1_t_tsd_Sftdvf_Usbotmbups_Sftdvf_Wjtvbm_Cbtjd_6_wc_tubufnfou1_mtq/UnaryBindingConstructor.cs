/*
 * Defines the VbOnErrorGoto statement type under RescueErrorHandlingStatement. It matches exactly
 * one argument and binds that argument to Line. On the first run, its body binds LPrint and ResTo
 * to BindingClosure ids 1 and 2. On every run, it resets HasEwi to FALSE and binds GenerateEwi to
 * BindingClosure id 0.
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
	public class UnaryBindingConstructor: TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new BindingClosure(1, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new BindingClosure(2, env, globals));
			}
			this.DefineLookup(env, globals).forceAllSolutions();
		}
		public Flowable DefineLookup(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(VbSyntaxSymbols.HasEwi, Globals.FALSE)).forceAllSolutions();
			return env.defineVariable(VbSyntaxSymbols.GenerateEwi, new BindingClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			// The nil test comes first, so cdr is never read on the empty list. For example, ()
			// and (a b) fail, while (10) passes.
			if(exp == Compound.nil ? true : exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// For (10), Line is bound to 10, which ResolveBinding later passes to
			// VbOnErrorGotoArrow.
			frm = frm.addBinding(new Binding(VbSyntaxSymbols.Line, exp.car));
			return frm;
		}
		public UnaryBindingConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.VbOnErrorGoto)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSyntaxSymbols.RescueErrorHandlingStatement;
			// Construction itself registers the instance under its type symbol in e.
			e.defineVariable(VbSyntaxSymbols.RescueErrorHandlingStatement, this);
		}
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new UnaryBindingConstructor(env, globals));
		}
	}
}
