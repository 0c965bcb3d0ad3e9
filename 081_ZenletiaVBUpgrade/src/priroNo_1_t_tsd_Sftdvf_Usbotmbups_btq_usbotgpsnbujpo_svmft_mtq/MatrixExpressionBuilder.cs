/*
 * Loads a group of rule, query and logic closures into an evaluator environment and returns 1.
 * initialize runs in three steps. First it runs InstallGlobals. Next it binds a handful of symbols
 * straight into env with defineVariable. Last, unless the AspSymbol procedure answers FALSE, it
 * builds one long argument list that pairs marker names with new closure objects and hands it to
 * the procedure bound to IncludeValuesInTable. Every step reads and writes the same env and
 * globals. Because of this, AspSymbol, IncludeValuesInTable, MapsTable and ListStarSymbol must
 * already be bound in env before this method is called.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    [Serializable]
	public partial class MatrixExpressionBuilder : FileBase
	{
		/// <summary>
		/// The environment and globals passed in are handed, unchanged, to every closure created
		/// here. Each closure gets an index from 0 to 3 as its first constructor argument, except
		/// the QueryClosure2 bound to VbClassMarker, which gets 3. Each defineVariable result, and
		/// the final table call, has forceAllSolutions called on it as soon as it is produced. So
		/// the bindings are made one after another in the order they are written, and none is left
		/// pending. The same symbol is passed to defineVariable several times, with different
		/// closure indexes, in a fixed order. Keep that order if the list is edited.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			InstallGlobals(env, globals).forceAllSolutions();

			((Sexp)env.defineVariable(SymbolCatalog.VbClassMarker, (Flowable)new QueryClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ChangeReferencesRule, (Flowable)new PredicateProcedure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ChangeDotReferencesRule, (Flowable)new PredicateProcedure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ChangeDotReferencesRule, (Flowable)new PredicateProcedure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ChangeDotReferencesRule, (Flowable)new PredicateProcedure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.UndoChangeDotReferencesRule, (Flowable)new MatchClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.UndoChangeDotReferencesRule, (Flowable)new MatchClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.UndoChangeDotReferencesRule, (Flowable)new MatchClosure(2, env, globals))).forceAllSolutions();

			((object)env.lookupVariable(SymbolCatalog.AspSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == (object)Globals.FALSE
				? Globals.TRUE
				: env.lookupVariable(SymbolCatalog.IncludeValuesInTable).apply(
					env.lookupVariable(SymbolCatalog.MapsTable)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.MatchClosureName).crossCons(((Sexp)new MatchClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.BackwardRuleName0).crossCons(((Sexp)new BackwardRuleAtom(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.BackwardRuleName1).crossCons(((Sexp)new BackwardRuleAtom(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.BackwardRuleName2).crossCons(((Sexp)new BackwardRuleAtom(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.BackwardRuleName3).crossCons(((Sexp)new BackwardRuleAtom(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ForwardRuleName0).crossCons(((Sexp)new ForwardRuleAtom(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ForwardRuleName1).crossCons(((Sexp)new ForwardRuleAtom(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ForwardRuleName2).crossCons(((Sexp)new ForwardRuleAtom(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ForwardRuleName3).crossCons(((Sexp)new ForwardRuleAtom(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleBaseName0).crossCons(((Sexp)new RuleBaseClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleBaseName1).crossCons(((Sexp)new RuleBaseClosure(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleBaseName2).crossCons(((Sexp)new RuleBaseClosure(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleBaseName3).crossCons(((Sexp)new RuleBaseClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleAlternateName0).crossCons(((Sexp)new RuleAlternateClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleAlternateName1).crossCons(((Sexp)new RuleAlternateClosure(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleAlternateName2).crossCons(((Sexp)new RuleAlternateClosure(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.RuleAlternateName3).crossCons(((Sexp)new RuleAlternateClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveFirstName0).crossCons(((Sexp)new SolveFirstClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveFirstName1).crossCons(((Sexp)new SolveFirstClosure(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveFirstName2).crossCons(((Sexp)new SolveFirstClosure(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveFirstName3).crossCons(((Sexp)new SolveFirstClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveAllName0).crossCons(((Sexp)new SolveAllClosure2(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveAllName1).crossCons(((Sexp)new SolveAllClosure2(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveAllName2).crossCons(((Sexp)new SolveAllClosure2(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.SolveAllName3).crossCons(((Sexp)new SolveAllClosure2(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.DisjunctionName0).crossCons(((Sexp)new DisjunctionClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.DisjunctionName1).crossCons(((Sexp)new DisjunctionClosure(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.DisjunctionName2).crossCons(((Sexp)new DisjunctionClosure(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.DisjunctionName3).crossCons(((Sexp)new DisjunctionClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ConjunctionName0).crossCons(((Sexp)new ConjunctionClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ConjunctionName1).crossCons(((Sexp)new ConjunctionClosure(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ConjunctionName2).crossCons(((Sexp)new ConjunctionClosure(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.ConjunctionName3).crossCons(((Sexp)new ConjunctionClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.Conjunction3Name0).crossCons(((Sexp)new ConjunctionClosure3(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.Conjunction3Name1).crossCons(((Sexp)new ConjunctionClosure3(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.Conjunction3Name2).crossCons(((Sexp)new ConjunctionClosure3(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.Conjunction3Name3).crossCons(((Sexp)new ConjunctionClosure3(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.AllSolutionsName0).crossCons(((Sexp)new AllSolutionsClosure(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.AllSolutionsName1).crossCons(((Sexp)new AllSolutionsClosure(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.AllSolutionsName2).crossCons(((Sexp)new AllSolutionsClosure(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.AllSolutionsName3).crossCons(((Sexp)new AllSolutionsClosure(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryTwoName0).crossCons(((Sexp)new QueryClosureTwo(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryTwoName1).crossCons(((Sexp)new QueryClosureTwo(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryTwoName2).crossCons(((Sexp)new QueryClosureTwo(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryTwoName3).crossCons(((Sexp)new QueryClosureTwo(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryOneName0).crossCons(((Sexp)new QueryClosureOne(0, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryOneName1).crossCons(((Sexp)new QueryClosureOne(1, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryOneName2).crossCons(((Sexp)new QueryClosureOne(2, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp)SerializableMarker.QueryOneName3).crossCons(((Sexp)new QueryClosureOne(3, env, globals)).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(BuildRuleList(env, globals))
					))))))))))))))))))))))))))))))))))))))))))))))))),
					(Flowable)null, globals)).forceAllSolutions();
			// The method returns 1 whichever branch the AspSymbol test took, so the caller cannot
			// tell from this value whether the table entries were added. It reaches this line only
			// if every defineVariable, lookupVariable, apply and forceAllSolutions call above
			// completed without throwing.
			return 1;
		}
	}
}
