/*
 * Builds a fixed, ordered chain of fifty entries and places it in front of the result of
 * BuildMatrixProgram. Each entry is made the same way: the value bound to
 * SymbolCatalog.ListStarSymbol in the supplied environment is applied to a two-item argument list,
 * and that result is cast to Flowable. The first item of that argument list is a
 * SerializableMarker field, and the second is a newly created closure object. The env and globals
 * given to BuildRuleList are passed to every closure constructor, to every apply call and to
 * BuildMatrixProgram. No state is kept between calls, so each call creates new closure instances
 * and a new chain.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	using System;

	public partial class MatrixExpressionBuilder : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns a Flowable whose first fifty elements come from the ListStarSymbol applications,
		/// in source order, and whose tail is BuildMatrixProgram(env, globals). The closure classes
		/// appear in blocks: RuleClosureB, RuleClosureA, ScopedQueryClosureAlt, ScopedQueryClosure,
		/// SolveRuleAtom, SolveClauseAtom, ArgSelector7, ArgSelector8, PairBindingClosure,
		/// ListBindingClosure, AssertClosureAtom and RuleClosureAtom2 are each built with the
		/// integer arguments 0, 1, 2 and 3. AmbSequenceClosure is built only with 0 and 1. That
		/// makes 12 × 4 + 2 = 50 entries. Each entry pairs one distinct marker with one closure
		/// instance, so moving a line changes that element's position in the returned chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// C# evaluates the receiver of each crossCons before its argument, so the fifty
			// lookups and applications run from top to bottom. BuildMatrixProgram runs only after
			// all of them have finished. The variable is looked up again for every entry instead
			// of once. Each entry's argument list is marker, then closure, then Compound.nil: for
			// example, the first entry passes SerializableMarker.z1243947 followed by new
			// RuleClosureB(0, env, globals). The null passed to apply is the same for every entry.
			// If an application returns something that is not a Flowable, the cast throws
			// InvalidCastException and no list is returned.
			return
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1243947).crossCons(new RuleClosureB((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m243954).crossCons(new RuleClosureB((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m243960).crossCons(new RuleClosureB((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m243966).crossCons(new RuleClosureB((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1243975).crossCons(new RuleClosureA((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1243981).crossCons(new RuleClosureA((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m243988).crossCons(new RuleClosureA((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m243994).crossCons(new RuleClosureA((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244002).crossCons(new ScopedQueryClosureAlt((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244008).crossCons(new ScopedQueryClosureAlt((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244014).crossCons(new ScopedQueryClosureAlt((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244020).crossCons(new ScopedQueryClosureAlt((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244028).crossCons(new ScopedQueryClosure((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244034).crossCons(new ScopedQueryClosure((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244040).crossCons(new ScopedQueryClosure((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244046).crossCons(new ScopedQueryClosure((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244054).crossCons(new SolveRuleAtom((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244060).crossCons(new SolveRuleAtom((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244067).crossCons(new SolveRuleAtom((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244073).crossCons(new SolveRuleAtom((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244081).crossCons(new SolveClauseAtom((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244088).crossCons(new SolveClauseAtom((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244094).crossCons(new SolveClauseAtom((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244100).crossCons(new SolveClauseAtom((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244109).crossCons(new ArgSelector7((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244115).crossCons(new ArgSelector7((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244122).crossCons(new ArgSelector7((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244128).crossCons(new ArgSelector7((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244136).crossCons(new ArgSelector8((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244143).crossCons(new ArgSelector8((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244149).crossCons(new ArgSelector8((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244155).crossCons(new ArgSelector8((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244163).crossCons(new PairBindingClosure((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244169).crossCons(new PairBindingClosure((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244175).crossCons(new PairBindingClosure((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244181).crossCons(new PairBindingClosure((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244189).crossCons(new ListBindingClosure((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244195).crossCons(new ListBindingClosure((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244201).crossCons(new ListBindingClosure((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244207).crossCons(new ListBindingClosure((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244215).crossCons(new AssertClosureAtom((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244221).crossCons(new AssertClosureAtom((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244227).crossCons(new AssertClosureAtom((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244233).crossCons(new AssertClosureAtom((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.z1244241).crossCons(new RuleClosureAtom2((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244248).crossCons(new RuleClosureAtom2((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244254).crossCons(new RuleClosureAtom2((Int32)2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244260).crossCons(new RuleClosureAtom2((Int32)3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244268).crossCons(new AmbSequenceClosure((Int32)0, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply((SerializableMarker.m244274).crossCons(new AmbSequenceClosure((Int32)1, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
				BuildMatrixProgram(env, globals))
				)))))))))))))))))))))))))))))))))))))))))))))))));
		
		}
	}
}
