/*
 * Maps the centered caption-alignment constant by applying the procedure bound to IdKeyword to a
 * cached one-element list holding CenterSymbol. The call needs exactly one argument.
 * BindFirstArgument binds it to XSymbol in a new frame, which is adjoined to the captured
 * environment before the lookup.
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
	public class SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignCenter : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignCenter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			Flowable args1 = BindFirstArgument(args, env1, globals);
			// An empty argument list, or one with more than one element, makes BindFirstArgument
			// return the empty stream, so the call throws a plain Exception.
			if (args1 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env1 = env.adjoin((Frame)(object) args1.getHead());
			// CenterArgs is created only when it is still null and is then kept, so repeated calls
			// pass the same list object.
			return env1.lookupVariable(SExpressionSymbols.IdKeyword).apply(SExpressionLiterals.CenterArgs != null ? SExpressionLiterals.CenterArgs : SExpressionLiterals.CenterArgs = new Compound((Sexp)SExpressionLiterals.CenterSymbol, (Compound)Compound.nil), null, globals);
		}


		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The test passes only when the list has exactly one element. For example, (a) binds
			// XSymbol to a, while () or (a b) do not.
			if ((exp == Compound.nil) == false && (exp.cdr == Compound.nil) )
			{
				frame = frame.addBinding(new Binding(SExpressionSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
