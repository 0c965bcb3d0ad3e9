/*
 * Pattern type that splits a non-empty list into a head, bound to Num, and the remaining elements,
 * bound to Strings as a segment. It exposes GetStr and ToRes through PairAppendClosure ids 0 and
 * 1. Create binds the functor name to a new instance, while the constructor binds
 * VbCommentStatement to it and records that symbol as its type. ToRes reads the Num and Strings
 * bindings that match leaves in the frame.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class ListPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Create(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, new ListPatternConstructor(env, globals));
		}
		/// <summary>
		/// Method registration runs only while env reports it is not initialized; GetStr gets the
		/// empty-string body and ToRes the BuildConsAppend body.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!env.IsInitialized())
			{
				env.defineMethod(VbSymbols.GetStr, new PairAppendClosure(0, env, globals));
				env.defineMethod(VbSymbols.ToRes, new PairAppendClosure(1, env, globals));
			}
		}
		/// <summary>
		/// Example: (a b c) binds Num to a and Strings to a segment over (b c); (a) binds Strings
		/// to a segment over nil; the empty list returns the empty stream, meaning no match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Num, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.AddSegmentBinding(exp, exp, frm, env, globals);
		}
		/// <summary>
		/// Wraps exp in a SegmentAtom closed by nil, adds it to cframe under Strings, and returns
		/// the extended frame as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Strings, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

		}
		public ListPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
			: base(VbSymbols.AmpUpgradeTodo)
		{
			env = e;
			globals = g;
			type = VbSymbols.VbCommentStatement;
			e.defineVariable(VbSymbols.VbCommentStatement, this);
		}
	}
}
