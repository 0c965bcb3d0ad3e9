/*
 * Rewrites a call with exactly one argument into the standard field-options function. That
 * function is applied first to a segment describing the Mask key with a string type, and then to
 * the argument bound by BindArgument.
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
public class MsMask_MaskedBox_Mask : ClosureAtom {
	public MsMask_MaskedBox_Mask(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment lexenv = null;
		Flowable expStream = null;
		expStream = BindArgument(args, lexenv, globals);
		// The empty stream comes back for a missing argument or extra arguments, and either one
		// aborts the rewrite with an exception.
		if (expStream == KStream.theEmptyStream)
			throw new Exception("Map out the language");
		lexenv = env.adjoin((Frame) expStream.getHead());
		// Segment receives a two-element list: MappingSymbols.MaskKey followed by the result of
		// calling the StringType function with no arguments. This list is rebuilt on every call.
		return lexenv.lookupVariable(SymbolCatalog.StandardFieldOptions)
				.apply(lexenv.lookupVariable(SymbolCatalog.Segment)
				.apply(((Sexp) MappingSymbols.MaskKey).crossCons(
				lexenv.lookupVariable(SymbolCatalog.StringType)
				.apply(Compound.nil, null, globals)
				.crossCons(Compound.nil)), null, globals)
				.crossAppend(Compound.nil), null, globals)
				.apply(lexenv.lookupVariable(SymbolCatalog.ESymbol)
				.crossCons(Compound.nil), null, globals);
	} // End of MsMask_MaskedBox_Mask.apply(Compound, Flowable, Globals)
	
	public Flowable BindArgument(Compound exp, Environment env, Globals globals) {
		Frame cframe = PairFrame.nil;
		// For (a), E is bound to a; () or (a b) yields the empty stream.
		if (!((exp == Compound.nil) || (!(exp.cdr  == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
		} else return KStream.theEmptyStream;
		return cframe;
	}
}
}
