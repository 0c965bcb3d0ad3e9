/*
 * Rewrites a one-argument call into a call of the not-upgraded logging function. That function is
 * applied first to a segment built from MappingSymbols.OleDragKey and then to the argument bound
 * by BindArgument.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
[Serializable]
public class MsMask_MaskedBox_OLEDrag : ClosureAtom {
	public MsMask_MaskedBox_OLEDrag(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment lexenv = null;
		Flowable expStream = null;
		expStream = BindArgument(args, lexenv, globals);
		// The empty stream comes back for a missing argument or extra arguments, and then the
		// rewrite throws.
		if (expStream == KStream.theEmptyStream)
			throw new Exception("Map out the language");
		lexenv = env.adjoin((Frame) expStream.getHead());
		// The key list is created on the first call and kept in MappingSymbols.MappingCache12, and
		// each later call reuses it.
		return lexenv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc)
				.apply(lexenv.lookupVariable(SymbolCatalog.Segment)
				.apply(MappingSymbols.MappingCache12 ??
				(MappingSymbols.MappingCache12 = new Compound(MappingSymbols.OleDragKey,
				(Compound) Compound.nil)), null, globals)
				.crossAppend(Compound.nil), null, globals)
				.apply(lexenv.lookupVariable(SymbolCatalog.ESymbol)
				.crossCons(Compound.nil), null, globals);
	} // End of MsMask_MaskedBox_OLEDrag.apply(Compound, Flowable, Globals)
	
	public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// (a) binds E to a; () or (a b) returns the empty stream.
		if (!((exp == Compound.nil) || (!(exp.cdr  == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
		} else return KStream.theEmptyStream;
		return cframe;
	}
}
}
