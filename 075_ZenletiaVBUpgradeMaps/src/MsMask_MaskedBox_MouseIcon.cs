/*
 * Rewrites a one-argument call into a call of the not-upgraded logging function. That function is
 * applied first to a segment built from MappingSymbols.MouseIconKey and then to the argument bound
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
public class MsMask_MaskedBox_MouseIcon : ClosureAtom {
	public MsMask_MaskedBox_MouseIcon(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment lexenv = null;
		Flowable expStream = null;
		expStream = BindArgument(args, lexenv, globals);
		// Any argument count other than one gives the empty stream, and the call is rejected with
		// an exception.
		if (expStream == KStream.theEmptyStream)
			throw new Exception("Map out the language");
		lexenv = env.adjoin((Frame) expStream.getHead());
		// The key list is created once and kept in MappingSymbols.MappingCache11, so every later
		// call passes the same Compound to Segment.
		return lexenv.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc)
				.apply(lexenv.lookupVariable(SymbolCatalog.Segment)
				.apply(MappingSymbols.MappingCache11 ??
				(MappingSymbols.MappingCache11 = new Compound(MappingSymbols.MouseIconKey,
				(Compound) Compound.nil)), null, globals)
				.crossAppend(Compound.nil), null, globals)
				.apply(lexenv.lookupVariable(SymbolCatalog.ESymbol)
				.crossCons(Compound.nil), null, globals);
	} // End of MsMask_MaskedBox_MouseIcon.apply(Compound, Flowable, Globals)
	
	public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// Accepts (a) and binds E to a; () and (a b) return the empty stream.
		if (!((exp == Compound.nil) || (!(exp.cdr  == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
		} else return KStream.theEmptyStream;
		return cframe;
	}
}
}
