/*
 * Fills an evaluator environment with closures bound to a set of rule symbols, then returns the 1
 * that initialize produces. initialize is the entry point. It first runs LoadPrelude, which binds
 * an indentation value and two EvalClosure instances and then applies whatever
 * SegmentKeywordSymbol holds. Only after that result is forced does initialize bind the concat,
 * mark, unmark, fix, change and use symbols. Both methods work on the same env and globals, which
 * every closure receives when it is built. Each step's result goes through forceAllSolutions
 * before the next step runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;

	using Zenletia.Kablok.Runtime.evaluator;

	using Zenletia.Kablok.Runtime.parser.sexpressions;

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using Zenletia.Kablok.Runtime.utils;

	using Zenletia.Kablok.Runtime.matcher;

	/// <summary>
	/// The shown methods read no instance state. Everything they touch arrives through the env and
	/// globals parameters.
	/// </summary>
	[System.Serializable()]
	public class StringBuilderRulesFile : FileBase
	{
		/// <summary>
		/// Order matters here. LoadPrelude is run and forced first, so its bindings, including
		/// EvalDepthFirstSymbol, are in env before any rule closure is built. Each defineVariable
		/// result is cast to Sexp only to reach forceAllSolutions. Across the file each closure
		/// type is built with indices 0 through 3, each pair once. EvalClosure is the exception: it
		/// takes 0 and 1 in LoadPrelude and 3 here. Several symbols are defined more than once in a
		/// row; for example, IsConcatToAppendPatternSymbol is defined six times. How a repeat
		/// interacts with the earlier binding is decided by Environment.defineVariable.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forcing the prelude's Flowable here, before any defineVariable below, keeps the
			// prelude's effects ahead of the rule definitions. The Flowable itself is discarded.
			LoadPrelude(env, globals).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.IsConcatToAppendPatternSymbol, new EvalClosure(3, env, globals)))).forceAllSolutions();
			
			((Sexp)(env.defineVariable(RuleSymbols.IsConcatToAppendPatternSymbol, new PatternRuleClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.IsConcatToAppendPatternSymbol, new PatternRuleClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.IsConcatToAppendPatternSymbol, new PatternRuleClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.IsConcatToAppendPatternSymbol, new PatternRuleClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.IsConcatToAppendPatternSymbol, new PatternMatchClosure(0, env, globals)))).forceAllSolutions();
			
			((Sexp)(env.defineVariable(RuleSymbols.ConcatWithoutLeftmostSymbol, new PatternMatchClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.ConcatWithoutLeftmostSymbol, new PatternMatchClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.ConcatWithoutLeftmostSymbol, new PatternMatchClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.ConcatWithoutLeftmostSymbol, new MatchClosure(0, env, globals)))).forceAllSolutions();
			
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderMarkAppendsSymbol, new MatchClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderMarkAppendsSymbol, new MatchClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderUnmarkSymbol, new MatchClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderUnmarkSymbol, new BindingFormClosure(0, env, globals)))).forceAllSolutions();
			
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderUnmarkSymbol, new BindingFormClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderUnmarkSymbol, new BindingFormClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderUnmarkSymbol, new BindingFormClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderFixAssignmentsSymbol, new SchemeMatchClosure(0, env, globals)))).forceAllSolutions();
			
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderFixAssignmentsSymbol, new SchemeMatchClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderChangeInvocationsSymbol, new SchemeMatchClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderChangeInvocationsSymbol, new SchemeMatchClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderChangeDotsSymbol, new RuleClosure(0, env, globals)))).forceAllSolutions();
			
			((Sexp)(env.defineVariable(RuleSymbols.StringBuilderChangeDotsSymbol, new RuleClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.UseStringBuilderSymbol, new RuleClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(RuleSymbols.UseStringBuilderSymbol, new RuleClosure(3, env, globals)))).forceAllSolutions();
			
			
			// Registration comes last: the closure handed to the manager captures env, which by
			// this point holds every rule symbol defined above. The argument list is built with
			// crossCons onto Compound.nil, giving the two-element list of the rule's display text
			// followed by the UseStringBuilderClosure with index 2. The call passes null in its
			// second slot.
			// The method always returns 1 once every step has been forced; it has no other return
			// path.
			return 1;
		}

		/// <summary>
		/// Returns the Flowable from applying the SegmentKeywordSymbol binding and leaves the
		/// forcing of that result to initialize. The repeated forceAllSolutions calls on
		/// Compound.nil pass nothing from env or globals. Only the three defineVariable calls and
		/// the final lookup touch the environment. DeffIndentationSymbol gets
		/// LiteralConstants.EmptyText, and EvalDepthFirstSymbol is defined twice, first with
		/// EvalClosure 0 and then with EvalClosure 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadPrelude(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
			
((Sexp)(env.defineVariable(RuleSymbols.DeffIndentationSymbol, LiteralConstants.EmptyText))).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)(env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, new EvalClosure(0, env, globals)))).forceAllSolutions();
((Sexp)(env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, new EvalClosure(1, env, globals)))).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
((Sexp)Compound.nil).forceAllSolutions();
			// SegmentKeywordSymbol is not defined in this file, so env must already resolve it
			// when this line runs. Its value is applied with Compound.nil as the argument list,
			// null in the second slot and globals in the third. The result of that call becomes
			// this method's return value.
			return env.lookupVariable(RuleSymbols.SegmentKeywordSymbol)
.apply(
Compound.nil,null,globals
);		}
	}
}
