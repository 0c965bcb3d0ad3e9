/*
 * Defines a statement type for VbErase, registered under RescueVbStatement, that accepts any
 * argument list and binds it whole to Array. On the first run of its body in an environment,
 * LPrint and ResTo are bound to EmptyArgsClosure ids 0 and 1. Id 1 passes Array on to
 * VbEraseArrow.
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
	public class SegmentConstructor: TypeConstructor
	{
		public override void execbody(Environment env, Globals globals)
		{
			// Binding happens once per environment; repeated runs leave the earlier closures in
			// place.
			if(!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new EmptyArgsClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new EmptyArgsClosure(1, env, globals));
			}
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			// Unlike the other constructors, match returns a frame for every input, including the
			// empty list.
			Frame frm = PairFrame.nil;
			return this.BindSegment(exp, exp, frm, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Wraps the entire expression, for example (a b), in a SegmentAtom whose second part
			// is nil, and returns the frame with that one binding.
			return cframe = cframe.addBinding(new Binding(VbSyntaxSymbols.Array, new SegmentAtom(exp, Compound.nil)));
		}
		public SegmentConstructor(Environment e, Globals g):
			base(VbSyntaxSymbols.VbErase)
		{
			this.env = e;
			this.globals = g;
			this.type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
		public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentConstructor(env, globals));
		}
	}
}
