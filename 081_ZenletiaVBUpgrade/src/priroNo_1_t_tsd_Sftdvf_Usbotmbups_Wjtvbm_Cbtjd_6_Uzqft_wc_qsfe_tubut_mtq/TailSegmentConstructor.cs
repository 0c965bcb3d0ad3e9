/*
 * Pattern type that binds a whole list as one segment under Comments and exposes GetStr, Lprint
 * and ToRes through ConsAppendClosure ids 0, 1 and 2. ToRes feeds that Comments binding through
 * the ArrowRes and ColonBlockRem closures. Create binds the functor name to a new instance, while
 * the constructor binds VbCommentStatement to it and records that symbol as its type.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class TailSegmentConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new TailSegmentConstructor(env, globals));
		}
		/// <summary>
		/// Registration happens only while env reports it is not initialized; the id passed to each
		/// closure fixes which body the method name runs.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new ConsAppendClosure(0, env, globals));
				env.defineMethod(VbSymbols.Lprint, new ConsAppendClosure(1, env, globals));
				env.defineMethod(VbSymbols.ToRes, new ConsAppendClosure(2, env, globals));
			}
		}
		/// <summary>
		/// match never rejects in this code: every list, including the empty one, becomes a frame
		/// with a Comments segment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.AddSegmentBinding(exp, exp, frm, env, globals);
		}
		/// <summary>
		/// Binds Comments, not Strings, so ConsAppendClosure.ApplyConsAppend finds the segment it
		/// looks up. Example: (a b) becomes a segment over (a b) ending at nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Comments, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		public TailSegmentConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(VbSymbols.AmpBlockRem)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbCommentStatement;
			e.defineVariable(VbSymbols.VbCommentStatement, this);
		}
	}
}
