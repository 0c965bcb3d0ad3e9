/*
 * Pattern type that captures an entire list as one segment bound to Strings and exposes GetStr and
 * ToRes through SegmentAppendClosure ids 0 and 1. match has no rejecting branch here, so even the
 * empty list yields a frame, with Strings as a segment over nil. Create binds the functor name to
 * a new instance, while the constructor binds VbCommentStatement to it and sets that symbol as its
 * type.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class SegmentPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
		}
		/// <summary>
		/// Methods are registered only while env reports it is not initialized; GetStr returns the
		/// empty string and ToRes forwards Strings to ColonTodo.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new SegmentAppendClosure(0, env, globals));
				env.defineMethod(VbSymbols.ToRes, new SegmentAppendClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Starts from an empty frame and delegates all binding to AddSegmentBinding, passing exp
		/// both as the segment and as iseg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.AddSegmentBinding(exp, exp, frm, env, globals);
		}
		/// <summary>
		/// Builds a SegmentAtom over exp closed by nil, binds it as Strings in cframe, and returns
		/// the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Strings, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(VbSymbols.AmpTodo)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbCommentStatement;
			e.defineVariable(VbSymbols.VbCommentStatement, this);
		}
	}
}
