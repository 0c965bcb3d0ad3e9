/*
 * Builds runtime values from closures and installs bindings in a Kablok environment. BuildForms
 * creates thirty-five closure objects, each with a small index and the caller's env and globals.
 * It wraps each one, with a SerializableMarker value, into an entry made by applying the env's
 * ListStarSymbol function, and links the entries into one list. InstallGlobals forces Compound.nil
 * in runs, defines DeffIdentationSymbol and EvalDepthFirstSymbol in env, and then calls the
 * SegmentSymbol function with no arguments, returning its result. Both methods look their
 * functions up in the env passed in, so ListStarSymbol or SegmentSymbol must resolve there when
 * the method is called.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	public partial class MatrixExpressionBuilder : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Returns a list with thirty-five entries. Indexes 0 to 3 are used for FirstSlotAccessor,
		/// SolveAllClosure3, SolveClosure, AltRuleClosure, RuleClosure3, ChainAltClosure,
		/// ChainClosure and ForceSolutionsAltClosure, and indexes 0 to 2 for ForceSolutionsClosure:
		/// 8 × 4 + 3 = 35. Every closure is given the same env and globals that are passed here.
		/// ListStarSymbol is looked up again for every entry rather than once, so each row gets
		/// whatever env binds at that moment. If the lookup or an apply fails partway, no list is
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each row has the same shape:
			// lookupVariable(ListStarSymbol).apply(marker.crossCons(closure.crossCons(nil)), null,
			// globals). The list* function receives a two-item argument list (marker closure), and
			// the value it returns becomes the receiver of crossCons, with the next row's value as
			// the argument. The last row's argument is Compound.nil, which ends the chain. C#
			// evaluates a receiver before its arguments, so the apply calls run from top to
			// bottom. For example, the first call receives (z1245999 FirstSlotAccessor(0)) and the
			// last receives (z1246223 ForceSolutionsClosure(2)). Adding or removing a row also
			// means adding or removing one closing parenthesis on the final line.
			return
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1245999).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new FirstSlotAccessor(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246005).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new FirstSlotAccessor(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246011).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new FirstSlotAccessor(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246017).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new FirstSlotAccessor(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246025).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveAllClosure3(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246031).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveAllClosure3(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246037).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveAllClosure3(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246043).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveAllClosure3(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246051).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveClosure(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246057).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveClosure(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246063).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveClosure(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246069).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new SolveClosure(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246077).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AltRuleClosure(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246084).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AltRuleClosure(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246090).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AltRuleClosure(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246096).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new AltRuleClosure(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246104).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246110).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246116).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246122).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new RuleClosure3(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246130).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainAltClosure(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246136).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainAltClosure(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246142).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainAltClosure(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246148).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainAltClosure(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246157).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainClosure(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246163).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainClosure(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246169).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainClosure(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246175).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ChainClosure(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246183).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsAltClosure(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246189).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsAltClosure(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246196).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsAltClosure(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246202).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsAltClosure(3,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246210).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsClosure(0,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.m246216).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsClosure(1,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.z1246223).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new ForceSolutionsClosure(2,env,globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))))))))))))))))))))))))))));
		}
		/// <summary>
		/// Runs its steps strictly in order and returns whatever the SegmentSymbol function yields.
		/// Each defineVariable result, and Compound.nil, is cast to Sexp before forceAllSolutions
		/// is called on it. A define that returns a non-Sexp object therefore throws
		/// InvalidCastException at that cast, and every later step is skipped, including the final
		/// call. The env and globals are not checked for null here; the first use of env would be
		/// the first defineVariable, after the forty-six forces of nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InstallGlobals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls forceAllSolutions on Compound.nil forty-six times before any binding is made.
			// After the loop, DeffIdentationSymbol is bound to marker m243330, nil is forced once
			// more, and EvalDepthFirstSymbol is defined twice under the same name: first with
			// QueryClosure2(0), then with QueryClosure2(1). Both closures capture this env and
			// globals. Which of the two values lookups see afterwards depends on how
			// defineVariable treats a name that has already been defined. Swapping the two lines
			// would change which one is defined last.
			for (int i = 0; i < 46; i++)
			{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.DeffIdentationSymbol,SerializableMarker.m243330)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirstSymbol,new QueryClosure2(0,env,globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirstSymbol,new QueryClosure2(1,env,globals))).forceAllSolutions();
			// Six more forces of Compound.nil follow the two EvalDepthFirstSymbol definitions.
			// Counting the single force between the defines, nil is forced 46 + 1 + 6 = 53 times
			// in total. Each defineVariable result is also forced right after its define, which is
			// three more calls of forceAllSolutions, for 56 in all. All of these happen before
			// SegmentSymbol is looked up, so changing the loop bounds or moving the loops changes
			// only what runs before the final call, not the call itself.
			for (int i = 0; i < 6; i++)
			{
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			}
			// SegmentSymbol is looked up only after every defineVariable call above has run, so
			// the function it resolves to is called with those definitions already made in env. It
			// receives Compound.nil as its argument list, meaning no arguments, null in the same
			// second slot that BuildForms uses, and the globals given to this method. Its Flowable
			// is returned as is, with no forcing here, unlike the defines above. If SegmentSymbol
			// does not resolve in env, this final step is where InstallGlobals fails, after all of
			// its definitions have already been made.
			return env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
	}
}
