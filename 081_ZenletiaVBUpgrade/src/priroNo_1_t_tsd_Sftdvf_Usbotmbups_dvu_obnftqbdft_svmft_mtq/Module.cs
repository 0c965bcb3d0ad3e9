using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq
{
	using SymbolCatalog = global::SymbolCatalog;

	/// <summary>
	/// Registers the namespace-cutting rules of this folder, as mainclass's
	/// CutNamespacesRules.Module line asks. The globals these rules read and nothing else defines
	/// start empty (the namespace lists, extended by add-namespace-to-cut), TRUE (the first-time
	/// flag, as the reset clause and the exists check leave it) or FALSE (*avoid-cut-namespaces*,
	/// set TRUE only for ASP pages or while interfaces are mapped, then restored; *generating-rescue*,
	/// TRUE only while the result is turned into resources). The latest clause registered under a
	/// name is tried first, so within a name the catch-all is registered first and the guarded or
	/// specific clauses after it; that way each one can be reached.
	/// </summary>
	[Serializable]
	public class Module : Zenletia.Kablok.Runtime.utils.FileBase {
		public int initialize(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.ListOfNamespacesToUseSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ListOfNamespacesToUseReversedSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ListOfNamespacesWithAliasSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExistsSymbolInPrjFirstTimeSymbol, Globals.TRUE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AvoidCutNamespacesSymbol, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GeneratingRescueSymbol, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReverseStringsSymbol, new QueryClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReverseStringsSymbol, new QueryClosure2(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReverseStringsSymbol, new RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReturnNamespaceSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReturnNamespaceSymbol, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ReturnNamespaceSymbol, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CheckAliasNamespaceSymbol, new AmbFormClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceTypeSymbol, new AmbFormClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceTypeSymbol, new AmbFormClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceIdSymbol, new StreamQueryClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceIdSymbol, new StreamQueryClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceIdSymbol, new StreamQueryClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceSymbol, new CutNamespaceRules(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceSymbol, new CutNamespaceRules(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutNamespaceSymbol, new StreamQueryClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CutUnsecureNamespaceSymbol, new AmbFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExistsSymbolInPrjSymbol, new CutNamespaceRules(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExistsSymbolInPrjSymbol, new CutNamespaceRules(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExistsSymbolInCurrentClassSymbol, new CutNamespacesRuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ValidNamespaceSymbol, new CutNamespacesRuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ValidNamespaceSymbol, new CutNamespacesRuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddNamespaceToCutSymbol, new CutNamespacesRuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.LoadCustomNamespacesSymbol, new QueryClosure(3, env, globals))).forceAllSolutions();
			return 1;
		}
	}
}
