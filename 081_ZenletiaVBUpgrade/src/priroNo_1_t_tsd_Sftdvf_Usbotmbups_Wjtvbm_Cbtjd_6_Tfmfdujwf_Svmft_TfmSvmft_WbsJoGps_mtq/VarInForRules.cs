/*
 * Binds symbols in the given Environment to numbered closure objects and registers two selective
 * rules, VarInFor and VarInForEach, with a rules manager looked up from that same environment.
 * initialize drives the whole sequence: it runs DefineBaseSymbols, makes a first run of
 * definitions, calls DefineSelectiveRuleVarInFor, registers VarInFor, makes more definitions and
 * finally registers VarInForEach. Every definition, lookup and application yields a Flowable whose
 * forceAllSolutions is called. Most are forced where they are made, but the two helper methods
 * return their last Flowable unforced and initialize forces it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	
	/// <summary>
	/// Declares no fields of its own; each method works only on the Environment and Globals it
	/// receives.
	/// </summary>
	[System.Serializable]
	public class VarInForRules : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Symbols such as VarModifiedInCodeSymbol receive one defineVariable call per closure,
		/// three here with PatternClosureAtom indexes 1 to 3, issued in the order shown.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// DefineBaseSymbols returns its final Flowable unforced, so it is forced here before
			// any of the definitions that follow.
			this.DefineBaseSymbols(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.RemoveDeclSymbol,((Flowable)(new QueryClosure(3, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.RemoveDeclSymbol,((Flowable)(new SelectionClosure(0, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.SetCorrectTypeInForSymbol,((Flowable)(new SelectionClosure(1, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.RemoveForSymbol,((Flowable)(new SelectionClosure(2, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.RemoveForSymbol,((Flowable)(new SelectionClosure(3, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.FindIdSymbol,((Flowable)(new PatternClosure2(0, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.FindIdSymbol,((Flowable)(new PatternClosure2(1, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.FindComparationIdSymbol,((Flowable)(new PatternClosure2(2, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.FindComparationIdSymbol,((Flowable)(new PatternClosure2(3, env, globals))))).forceAllSolutions();
			// This binds SelectiveRuleVarInForSymbol twice, and the second definition comes back
			// unforced, so it is forced here.
			this.DefineSelectiveRuleVarInFor(env, globals).forceAllSolutions();
			// Looks up the rules manager from env, which this file never binds. It applies that
			// manager's RegisterRuleSymbol operation to a two-element list built with crossCons
			// onto nil: the VarInFor name string followed by SegmentMatchClosure(2). Indexes 0 and
			// 1 of that closure class were bound to SelectiveRuleVarInForSymbol on the previous
			// line, so this registration follows both of those definitions.
			MUtils.the_sexecuting(LispSymbols.RegisterRuleSymbol, env.lookupVariable(LispSymbols.SelectiveRulesManagerSymbol)).apply(((Sexp)LiteralAtoms.VarInForString).crossCons(((Sexp)new SegmentMatchClosure(2, env, globals)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.RemoveForEachSymbol,((Flowable)(new SegmentMatchClosure(3, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.ExtractForEachContentSymbol,((Flowable)(new PatternClosureAtom(0, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.VarModifiedInCodeSymbol,((Flowable)(new PatternClosureAtom(1, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.VarModifiedInCodeSymbol,((Flowable)(new PatternClosureAtom(2, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.VarModifiedInCodeSymbol,((Flowable)(new PatternClosureAtom(3, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.ChangeForEachSymbol,((Flowable)(new PatternRuleClosure(0, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.ChangeForEachSymbol,((Flowable)(new PatternRuleClosure(1, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.ChangeForEachTypeSymbol,((Flowable)(new PatternRuleClosure(2, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.ChangeForEachTypeSymbol,((Flowable)(new PatternRuleClosure(3, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.SelectiveRuleVarInForEachSymbol,((Flowable)(new PatternClosure(0, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.SelectiveRuleVarInForEachSymbol,((Flowable)(new PatternClosure(1, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.SelectiveRuleVarInForEachSymbol,((Flowable)(new PatternClosure(2, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.SelectiveRuleVarInForEachSymbol,((Flowable)(new PatternClosure(3, env, globals))))).forceAllSolutions();
			// Uses the same registration shape as the VarInFor rule, here pairing
			// VarInForEachString with RuleApplicationClosure(0). It runs after all four
			// PatternClosure definitions of SelectiveRuleVarInForEachSymbol above.
			MUtils.the_sexecuting(LispSymbols.RegisterRuleSymbol, env.lookupVariable(LispSymbols.SelectiveRulesManagerSymbol)).apply(((Sexp)LiteralAtoms.VarInForEachString).crossCons(((Sexp)new RuleApplicationClosure(0, env, globals)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// The result is a fixed 1; nothing produced by the definitions or registrations is
			// inspected.
			return 1;
		}
		
		/// <summary>
		/// Issues two definitions of SelectiveRuleVarInForSymbol, with SegmentMatchClosure indexes
		/// 0 and 1. It forces the first itself and leaves the second to the caller.
		/// </summary>
		public Flowable DefineSelectiveRuleVarInFor(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbols.SelectiveRuleVarInForSymbol,((Flowable)(new SegmentMatchClosure(0, env, globals))))).forceAllSolutions();
			return env.defineVariable(LispSymbols.SelectiveRuleVarInForSymbol,((Flowable)(new SegmentMatchClosure(1, env, globals))));
		}
		
		/// <summary>
		/// Between repeated forceAllSolutions calls on Compound.nil, this does three binding steps.
		/// It binds DeffIdentationSymbol to the EmptyString literal atom, then binds
		/// EvalDepthFirstSymbol twice, to QueryClosure indexes 0 and 1.
		/// </summary>
		public Flowable DefineBaseSymbols(Environment env, Globals globals)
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
			((Sexp)env.defineVariable(LispSymbols.DeffIdentationSymbol,((Flowable)(LiteralAtoms.EmptyString)))).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.EvalDepthFirstSymbol,((Flowable)(new QueryClosure(0, env, globals))))).forceAllSolutions();
			((Sexp)env.defineVariable(LispSymbols.EvalDepthFirstSymbol,((Flowable)(new QueryClosure(1, env, globals))))).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			// Looks up SegmentSymbol in env, which this file does not bind, and applies it to an
			// empty argument list with a null second argument. The resulting Flowable is returned
			// without forcing, and initialize forces it.
			return env.lookupVariable(LispSymbols.SegmentSymbol).apply(((Compound)Compound.nil), null, globals);
		}
	}
}
