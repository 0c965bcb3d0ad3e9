/*
 * Maps a call with exactly one argument: the argument is bound to e, the environment's segment
 * function is applied to a pattern of Globals.TRUE followed by the segment pattern symbol, and
 * that result feeds the collection-reference mapping function. The function this returns is then
 * applied to the argument. The pattern is built once and kept in CachedPatterns for later calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps{
[Serializable ]public class MSComctlLib_IPanels_Item : ClosureAtom{public MSComctlLib_IPanels_Item(Environment env):base(env){
;}
public override Flowable apply(Compound args,Flowable exp,Globals globals){
Environment lEnv = null;
// lEnv is still null here, and BindSingleArgument does not use its env parameter.
Flowable bindings = BindSingleArgument(args,lEnv,globals);
if (bindings == KStream.theEmptyStream) {
throw new Exception("Map out the language");
}
lEnv = env.adjoin((Frame) bindings.getHead());
Flowable m = lEnv.lookupVariable(LanguageSymbols.GenerateCollectionReferenceMappingFunction);
Flowable s = lEnv.lookupVariable(LanguageSymbols.SegmentSymbol);
Compound pattern;
if (CachedPatterns.TrueSegmentPattern != null)
	pattern = CachedPatterns.TrueSegmentPattern;
else {
	pattern = new Compound(Globals.TRUE, new Compound(CachedPatterns.SegmentPatternSymbol, (Compound) Compound.nil));
	CachedPatterns.TrueSegmentPattern = pattern;
}
return m.apply(s.apply(pattern, (Flowable) null, globals).crossAppend(Compound.nil), (Flowable) null, globals).apply(lEnv.lookupVariable(LanguageSymbols.ESymbol).crossCons(Compound.nil), (Flowable) null, globals);}
public Flowable BindSingleArgument(Compound exp,Environment env,Globals globals){
Frame lEnv = PairFrame.nil;
// For the argument list (a) the frame binds e to a; for an empty list or (a b) the empty stream
// comes back and apply throws.
if (exp == Compound.nil || exp.cdr != Compound.nil) {
return KStream.theEmptyStream;
}
lEnv = lEnv.addBinding(new Binding(LanguageSymbols.ESymbol, (Flowable) exp.car));
return lEnv;}
 }}
