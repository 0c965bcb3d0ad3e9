/*
 * Maps a use of the UseExactRowCount member to a "was not upgraded" log call. apply requires
 * exactly one argument and binds it to ESymbol. It then passes the segmented member name to the
 * LogWasNotUpgradedFunc function. The function that call returns is applied to a one-element list
 * holding the bound argument.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps {
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_UseExactRowCount : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public SSDataWidgets_B_SSDBGrid_UseExactRowCount(Environment env ) : base(env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Environment n = null;
	var match = BuildArgFrame(args, n, globals);
	// Any argument count other than one throws instead of returning an empty result.
	if (match == KStream.theEmptyStream) { throw new System.Exception("Map out the language"); } else {
		// Adjoins onto the closure's captured env, not onto n, which is still null here.
		n = env.adjoin((Frame)match.getHead());
var logFun = n.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
var segmentFun = n.lookupVariable(SymbolCatalog.SegmentSymbol);
// The name list is created on first use and stored in UpgradeMappings, so later calls reuse the
// same Compound.
var nameArgs = UpgradeMappings.UseExactRowCountArgs ?? (UpgradeMappings.UseExactRowCountArgs = new Compound(UpgradeMappings.UseExactRowCountName, Compound.nil));
		return logFun.apply(segmentFun.apply(nameArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(n.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);}
}
public Flowable BuildArgFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// True only for a non-empty list with an empty tail. For example, (x) binds E to x, while () and
// (x y) give the empty stream.
if (!(exp == Compound.nil ? true : (exp.cdr != Compound.nil))) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
return frame; } else {
return KStream.theEmptyStream;
}
}
}
}
