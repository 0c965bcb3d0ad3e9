/*
 * Sets up an evaluator environment by binding a fixed series of symbols to argument streams,
 * matching closures, rule closures, segment expansions and computed values. Each definition is
 * forced with forceAllSolutions right away, so it is in place before later steps look symbols up.
 * WarmUpStream runs first, and its returned segment application is forced before any other
 * definition. A one-element compound is cached in a shared static field and reused on later runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dpn_wjtjcmf_mtq {

	[System.Serializable]
	public class StartupFile : FileBase {
		/// <summary>
		/// Runs the definitions in the fixed order written below and returns 1 once all of them
		/// have been forced.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			WarmUpStream(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.AddAdditionalComInfoSymbol, new ArgumentStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.AddAdditionalComInfoSymbol, new ArgumentStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.CheckComVisibleSymbol, new ArgumentStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.CheckComVisibleSymbol, new ArgumentStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.HasTransactionAttributeSymbol, new MatchingClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.IsConvertingComVisibleSymbol, new MatchingClosure(1, env, globals))).forceAllSolutions();

			// These lookups read from env, so they must come after the definitions above.
			Flowable attributeList = env.lookupVariable(ClassSymbols.AttributeListKeywordSymbol);
			Flowable attribute = env.lookupVariable(ClassSymbols.AttributeKeywordSymbol);
			Flowable id = env.lookupVariable(ClassSymbols.IdKeywordSymbol);
			// On the first run this builds (ComVisibleAtom . nil) and stores it in the static
			// cache. Later runs reuse that same compound.
			Compound attributeArgs = ComAttributeAtoms.CachedCompound2;
			if (attributeArgs == null) {
				attributeArgs = new Compound((Sexp)ComAttributeAtoms.ComVisibleAtom, Compound.nil);
				ComAttributeAtoms.CachedCompound2 = attributeArgs;
			}
			// The id keyword is applied to the cached argument list.
			Flowable idValue = id.apply(attributeArgs, null, globals);
			// The true keyword is applied to an empty argument list.
			Flowable trueValue = env.lookupVariable(ClassSymbols.TrueKeywordSymbol).apply(Compound.nil, null, globals);
			// crossCons builds the two-element list (idValue trueValue) onto nil. That list is
			// passed to the attribute keyword, and its result is then wrapped in a one-element
			// list for attributeList.
			Flowable attributeValue = attribute.apply(idValue.crossCons(trueValue.crossCons((Flowable)Compound.nil)), null, globals);
			((Sexp)env.defineVariable(ClassSymbols.ComVisibleAttributeSymbol, attributeList.apply(attributeValue.crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();

			((Sexp)env.defineVariable(ClassSymbols.AdditionalComAttrsSymbol, env.lookupVariable(ClassSymbols.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.AddComplusGlobalSymbol, env.lookupVariable(ClassSymbols.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)new SegmentForm(env, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.PackageKeywordSymbol, new MatchingClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.InterfaceKeywordSymbol, new MatchingClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.ArtificialClassSymbol, new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.AddComplusSymbol, new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.AddComplusSymbol, new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.ClassKeywordSymbol, new RuleClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.ClassKeywordSymbol, new SegmentExpansionClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ClassSymbols.ClassKeywordSymbol, new SegmentExpansionClosure(1, env, globals))).forceAllSolutions();
			// No path inside this method returns any other value.
			return 1;
		}

		/// <summary>
		/// Forces nil several times, binds DeffIdentationSymbol to the empty-string atom, and
		/// forces nil a few more times. It then returns the segment keyword applied to nil, which
		/// initialize forces.
		/// </summary>
		public Flowable WarmUpStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			ForceEmpty(46);
			((Sexp)env.defineVariable(ClassSymbols.DeffIdentationSymbol, (Flowable)ComAttributeAtoms.EmptyString)).forceAllSolutions();
			ForceEmpty(1);
			ForceEmpty(6);
			return env.lookupVariable(ClassSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Calls forceAllSolutions on nil count times. A count of zero or less does nothing.
		/// </summary>
		private static void ForceEmpty(int count) {
			for (int i = 0; i < count; i++)
				((Sexp)Compound.nil).forceAllSolutions();
		}

		public StartupFile() {
		}
	}
}
