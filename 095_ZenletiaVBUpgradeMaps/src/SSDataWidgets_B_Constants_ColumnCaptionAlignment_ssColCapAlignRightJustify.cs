/*
 * Maps the right-justified caption-alignment constant by passing a one-element list of
 * RightJustifySymbol to the procedure bound to IdKeyword and returning what that procedure yields.
 * Exactly one argument is accepted. BindFirstArgument puts it under XSymbol in a new frame, and
 * adjoining that frame to the captured environment must happen before the lookup.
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
	public class SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignRightJustify : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignRightJustify(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			Flowable args1 = BindFirstArgument(args, env1, globals);
			// When the argument list is empty or has extra elements, BindFirstArgument answers
			// with the empty stream, and this branch throws a plain Exception.
			if (args1 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env1 = env.adjoin((Frame)(object) args1.getHead());
			// RightJustifyArgs is created lazily the first time it is null and shared by every
			// later call.
			return env1.lookupVariable(SExpressionSymbols.IdKeyword).apply(SExpressionLiterals.RightJustifyArgs != null ? SExpressionLiterals.RightJustifyArgs : SExpressionLiterals.RightJustifyArgs = new Compound((Sexp)SExpressionLiterals.RightJustifySymbol, (Compound)Compound.nil), null, globals);
		}


		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Both conditions must hold: the list is non-nil and its cdr is nil. So (a) binds
			// XSymbol to a, while (a b) does not.
			if ((exp == Compound.nil) == false && (exp.cdr == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(SExpressionSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
