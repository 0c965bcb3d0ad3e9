/*
 * Defines a statement type for VbEnd, registered under RescueVbStatement, that takes no arguments.
 * The first run of its body in an environment binds LPrint to NullaryClosure id 0, which returns
 * the End keyword atom. It binds ResTo to NullaryClosure id 1, which calls VbEndArrow with no
 * arguments.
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
	public class NilMatchConstructor: TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			// The methods are defined only once per environment; later runs of the body do
			// nothing.
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new NullaryClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new NullaryClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frm = PairFrame.nil;
			// Only the empty list matches, and it produces a frame with no bindings.
			if(exp == Compound.nil)
			{
				return frm;
			}
			return KStream.theEmptyStream;
		}
		public NilMatchConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.VbEnd)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			// Binds functor to a fresh instance; construction also defines RescueVbStatement in
			// env.
			return env.defineVariable(functor, new NilMatchConstructor(env, globals));
		}
	}
}
