/*
 * Builds one runtime list that pairs each of fifty SerializableMarker constants with a newly
 * constructed closure object, and puts those entries ahead of whatever CreateClosureBindings
 * returns. Each entry is the result of applying the procedure that env binds to
 * SymbolCatalog.ListStarSymbol to a two-element argument list made of a marker and a closure. The
 * shape of each entry therefore depends on that runtime binding, not on this code. Every closure
 * receives the env and globals passed to BuildMatrixProgram, plus a small integer. The method
 * reads no instance state directly; its inputs are its two parameters and the static markers.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	public partial class MatrixExpressionBuilder : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// The returned Flowable holds the entries in the same order as the source lines below. The
		/// AmbSequenceClosure entry built with 2 comes first, and the SecondRuleClosure entry built
		/// with 3 comes last before the tail. Thirteen closure kinds appear. AmbSequenceClosure
		/// appears only with 2 and 3, and each of the other twelve kinds appears with 0, 1, 2 and
		/// 3. That gives 2 + 12 × 4 = 50 entries, which matches the fifty closing parentheses at
		/// the end of the statement. Adding or removing an entry means changing that parenthesis
		/// count by exactly one.
		/// </summary>
		public Flowable BuildMatrixProgram(Environment env, Globals globals)
		{
			// Take the first line as an example.
			// SerializableMarker.z1244281.crossCons(closure.crossCons(Compound.nil)) builds the
			// nil-terminated argument list (marker closure). apply receives that list together
			// with a null second argument and globals. The outer crossCons then places the result
			// in front of everything built by the lines below. C# evaluates a call's receiver
			// before its argument, so the apply calls run top to bottom and CreateClosureBindings
			// runs last, after all fifty. env.lookupVariable is called again for every entry, so
			// each apply uses the binding current at its own call. The list ends in
			// CreateClosureBindings' result rather than in Compound.nil.
			return env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244281).crossCons(((Sexp) new AmbSequenceClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244287).crossCons(((Sexp) new AmbSequenceClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244296).crossCons(((Sexp) new AmbSelectClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244302).crossCons(((Sexp) new AmbSelectClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244308).crossCons(((Sexp) new AmbSelectClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244314).crossCons(((Sexp) new AmbSelectClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244322).crossCons(((Sexp) new ReductionClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244328).crossCons(((Sexp) new ReductionClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244334).crossCons(((Sexp) new ReductionClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244340).crossCons(((Sexp) new ReductionClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244349).crossCons(((Sexp) new ExpansionClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244355).crossCons(((Sexp) new ExpansionClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244361).crossCons(((Sexp) new ExpansionClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244367).crossCons(((Sexp) new ExpansionClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244376).crossCons(((Sexp) new ChoiceClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244382).crossCons(((Sexp) new ChoiceClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244388).crossCons(((Sexp) new ChoiceClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244394).crossCons(((Sexp) new ChoiceClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244403).crossCons(((Sexp) new SolutionClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244409).crossCons(((Sexp) new SolutionClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244415).crossCons(((Sexp) new SolutionClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244421).crossCons(((Sexp) new SolutionClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244429).crossCons(((Sexp) new AmbiguousListAtom(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244436).crossCons(((Sexp) new AmbiguousListAtom(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244442).crossCons(((Sexp) new AmbiguousListAtom(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244449).crossCons(((Sexp) new AmbiguousListAtom(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244457).crossCons(((Sexp) new AmbiguousPairAtom(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244463).crossCons(((Sexp) new AmbiguousPairAtom(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244469).crossCons(((Sexp) new AmbiguousPairAtom(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244476).crossCons(((Sexp) new AmbiguousPairAtom(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244484).crossCons(((Sexp) new SolveCollectClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244490).crossCons(((Sexp) new SolveCollectClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244496).crossCons(((Sexp) new SolveCollectClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244502).crossCons(((Sexp) new SolveCollectClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244511).crossCons(((Sexp) new SolveAllClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244517).crossCons(((Sexp) new SolveAllClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244523).crossCons(((Sexp) new SolveAllClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244530).crossCons(((Sexp) new SolveAllClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244538).crossCons(((Sexp) new RuleClosureTwo(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244544).crossCons(((Sexp) new RuleClosureTwo(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244550).crossCons(((Sexp) new RuleClosureTwo(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244556).crossCons(((Sexp) new RuleClosureTwo(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.m244564).crossCons(((Sexp) new RuleClosureOne(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244571).crossCons(((Sexp) new RuleClosureOne(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244577).crossCons(((Sexp) new RuleClosureOne(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244583).crossCons(((Sexp) new RuleClosureOne(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244591).crossCons(((Sexp) new SecondRuleClosure(0, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244597).crossCons(((Sexp) new SecondRuleClosure(1, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244603).crossCons(((Sexp) new SecondRuleClosure(2, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(((Sexp) SerializableMarker.z1244609).crossCons(((Sexp) new SecondRuleClosure(3, env, globals)).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(
				CreateClosureBindings(env, globals)
				))))))))))
				))))))))))
				))))))))))
				))))))))))
				))))))))));
		}
	}
}
