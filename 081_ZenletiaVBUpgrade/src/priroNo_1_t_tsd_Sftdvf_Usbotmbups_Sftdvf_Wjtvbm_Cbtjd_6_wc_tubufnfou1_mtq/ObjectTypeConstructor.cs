/*
 * Type constructor for the VbGosub functor, with type RescueVbStatement, that matches a
 * one-element argument list and binds its element to Line. Create binds it to the functor, and the
 * constructor also binds it under RescueVbStatement. Unlike the Resume constructors, its body
 * defines no HasEwi or GenerateEwi. It only installs LPrint and ResTo from ValueClosure ids 0 and
 * 1, and only when the environment is uninitialized.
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
	public class ObjectTypeConstructor : TypeConstructor
	{
		public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ObjectTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSyntaxSymbols.LPrint, new ValueClosure(0, env, globals));
				env.defineMethod(VbSyntaxSymbols.ResTo, new ValueClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Returns a frame binding Line on success, otherwise the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame pframe = PairFrame.nil;
			// True only for exactly one element: exp is not nil and its cdr is nil. For example,
			// (L10) binds Line to L10, while () and (a b) fail.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				pframe = pframe.addBinding(new Binding(VbSyntaxSymbols.Line, exp.car));
				return pframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers itself under RescueVbStatement, which is also stored as type.
		/// </summary>
		public ObjectTypeConstructor(Environment e, Globals g) : base(VbSyntaxSymbols.VbGosub)
		{
			env = e;
			globals = g;
			type = VbSyntaxSymbols.RescueVbStatement;
			e.defineVariable(VbSyntaxSymbols.RescueVbStatement, this);
		}
	}
}
