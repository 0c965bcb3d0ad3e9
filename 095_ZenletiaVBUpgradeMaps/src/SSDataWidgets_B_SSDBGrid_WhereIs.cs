/*
 * Maps a use of the WhereIs member to a "was not upgraded" log call. apply accepts exactly one
 * argument and binds it to ESymbol. It then applies LogWasNotUpgradedFunc to the segmented WhereIs
 * name. The function that call returns is applied to a list holding the bound argument.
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
	public class SSDataWidgets_B_SSDBGrid_WhereIs : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public SSDataWidgets_B_SSDBGrid_WhereIs(Environment env ) : base(env) {}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Environment n = null;
	var match = BuildArgFrame(args, n, globals);
	// A wrong argument count throws an exception, so callers never get an empty result from this
	// map.
	if (match == KStream.theEmptyStream) { throw new System.Exception("Map out the language"); } else {
		n = env.adjoin((Frame)match.getHead());
var logFun = n.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc);
var segmentFun = n.lookupVariable(SymbolCatalog.SegmentSymbol);
// Lazily creates the one-element name list and caches it in UpgradeMappings.WhereIsArgs for later
// calls.
var nameArgs = UpgradeMappings.WhereIsArgs ?? (UpgradeMappings.WhereIsArgs = new Compound(UpgradeMappings.WhereIsName, Compound.nil));
		return logFun.apply(segmentFun.apply(nameArgs, null, globals).crossAppend(Compound.nil), null, globals).apply(n.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil), null, globals);}
}
public Flowable BuildArgFrame(Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
// Passes only a one-element list. For example, (a) binds E to a, while () or (a b) yields the
// empty stream.
if (!(exp == Compound.nil ? true : (exp.cdr != Compound.nil))) {
frame = frame.addBinding(new Binding(SymbolCatalog.ESymbol, exp.car));
return frame; } else {
return KStream.theEmptyStream;
}
}
}
}
