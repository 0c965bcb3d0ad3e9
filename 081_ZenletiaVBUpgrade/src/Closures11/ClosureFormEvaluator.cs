/*
 * Builds the binding frames and rule runs used when a closure form is evaluated. CreateFrame turns
 * a one-element argument list into a frame binding Args to that element. ExecuteQuery3 fetches the
 * selective rules manager from the environment, applies its use-rule to a two-element statement
 * list, then hands off to EvaluateClauses.
 */
using System;

namespace Zenletia.VBUpgrade.Closures11
{
	[Serializable]
	public partial class ClosureFormEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Passes only for a one-element list: non-nil with a nil cdr. For example, (x) binds
			// x, while () or (x y) return the empty stream.
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KeywordSymbols.UseRule, env.lookupVariable(KeywordSymbols.SelectiveRulesManager));
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// The statement list is built on the first call and cached in VisualBasicAliasTable,
			// so later calls reuse the same compound.
			if (VisualBasicAliasTable.InStrSpecialMapCompound != null) arguments = VisualBasicAliasTable.InStrSpecialMapCompound; else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
				  (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.StatementKey,
				  new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VisualBasicAliasTable.InStrSpecialMapName,
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
					  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				VisualBasicAliasTable.InStrSpecialMapCompound = arguments;
			}
			// All rule solutions are forced before the clauses run, and the stream that comes back
			// is discarded.
			rule.apply(
			  arguments,
			  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			return EvaluateClauses(env, globals);
		}
	}
}
