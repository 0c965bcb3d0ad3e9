/*
 * Reports the use-column-alignment caption constant as not upgraded, instead of mapping it to a
 * value. Unlike the other alignment closures, its single argument is bound under ElementSymbol,
 * and the body reads it back through the adjoined environment. The procedure found at
 * LogConstNotUpgradedFunc is called with a segment built from UseColumnAlignmentSymbol. The
 * procedure that call returns is then applied to the bound element.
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
	public class SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignUseColumnAlignment : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Constants_ColumnCaptionAlignment_ssColCapAlignUseColumnAlignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env1 = null;
			Flowable args1 = BindFirstArgument(args, env1, globals);
			// Any argument count other than one yields the empty stream, so the call fails with a
			// plain Exception before anything is logged.
			if (args1 == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			env1 = env.adjoin((Frame)(object) args1.getHead());
			Flowable logNotUpgraded = env1.lookupVariable(SExpressionSymbols.LogConstNotUpgradedFunc);
			Flowable segment = env1.lookupVariable(SExpressionSymbols.SegmentSymbol);
			// Order of evaluation: segment is applied to the cached UseColumnAlignmentArgs list,
			// and its result is appended onto nil to form the logger's arguments. The logger's
			// result is then applied to a one-element list holding the value bound to
			// ElementSymbol.
			return logNotUpgraded.apply(segment.apply(SExpressionLiterals.UseColumnAlignmentArgs != null ? SExpressionLiterals.UseColumnAlignmentArgs : SExpressionLiterals.UseColumnAlignmentArgs = new Compound((Sexp)SExpressionLiterals.UseColumnAlignmentSymbol, (Compound)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil), null, globals).apply(env1.lookupVariable(SExpressionSymbols.ElementSymbol).crossCons((Flowable)Compound.nil), null, globals);
		}


		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp == Compound.nil) == false && (exp.cdr == Compound.nil) )
			{
				// For example, args (e) binds ElementSymbol to e. That is the value the second
				// application in apply looks up.
				frame = frame.addBinding(new Binding(SExpressionSymbols.ElementSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
	}
}
