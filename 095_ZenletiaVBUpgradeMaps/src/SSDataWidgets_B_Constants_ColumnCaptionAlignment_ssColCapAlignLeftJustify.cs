/*
 * Maps the left-justified caption-alignment constant: the IdKeyword procedure, looked up in the
 * environment, is applied to a one-element list containing LeftJustifySymbol. Before that lookup,
 * BindFirstArgument checks that exactly one argument was given and binds it to XSymbol. That frame
 * is then adjoined to the closure's environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SExpressionSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DpmvnoDbqujpoBmjhonfo_drarovel.SExpressionSymbols;
using SExpressionLiterals = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DpmvnoDbqujpoBmjhonfo_drarovel.SExpressionLiterals;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignLeftJustify : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignLeftJustify(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			Flowable args1 = BindFirstArgument(args, env1, globals);
			// Zero arguments or two or more give the empty stream here, and the call ends with a
			// plain Exception rather than a result.
			if (args1 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env1 = env.adjoin((Frame)(object) args1.getHead());
			// LeftJustifyArgs is filled on the first call and reused afterwards, so the list is
			// only built once.
			return env1.lookupVariable(SExpressionSymbols.IdKeyword).apply(SExpressionLiterals.LeftJustifyArgs != null ? SExpressionLiterals.LeftJustifyArgs : SExpressionLiterals.LeftJustifyArgs = new Compound((Sexp)SExpressionLiterals.LeftJustifySymbol, (Compound)Compound.nil), null, globals);
		}


		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// A single-element list such as (a) has a nil cdr, so XSymbol is bound to a in a frame
			// started from PairFrame.nil.
			if ((exp == Compound.nil) == false && (exp.cdr == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(SExpressionSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
