/*
 * Builds a type-map entry from a call whose argument is checked only for count. apply requires
 * exactly one argument, then looks up extend, epair and :constructor in the closure's environment
 * and calls extend on two epair results. The first pairs ACTIVEXTOINTRINSIC with the
 * ToolStripDropDown type name. The second pairs TYPEMAPS with what :constructor returns for that
 * same type name. Both fixed argument lists are built on the first call and kept in static
 * Literals slots, so later calls reuse the same objects.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.VBUpgrade.Maps.Symbols;

namespace Zenletia.VBUpgrade
{
using Zenletia.VBUpgrade.Maps;
namespace Maps
{
[System.Serializable()]
public class ActiveToolBars_ISSMenu : ClosureAtom {

public  ActiveToolBars_ISSMenu ( Environment env ) : base(env) {
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment patternEnv= null;
Flowable value1 = this.CheckSingleArgument( args, patternEnv, globals );
if (value1 == KStream.theEmptyStream) {
    throw new System.Exception ("Map out the language");
}
else {
    // The adjoined frame is the empty PairFrame.nil, so the argument itself is never bound or
    // read.
    patternEnv = env.adjoin ((Frame) value1.getHead ());
}
Flowable extend = patternEnv.lookupVariable ( SymbolAtoms.ExtendSymbol );
Flowable epair = patternEnv.lookupVariable ( SymbolAtoms.EpairSymbol );
Compound activeXPair;
// Fills Literals.CachedCompound02 lazily with (ACTIVEXTOINTRINSIC
// "System.Windows.Forms.ToolStripDropDown"). Because the slot is static, every instance shares it.
if (Literals.CachedCompound02 != null) {
    activeXPair = Literals.CachedCompound02;
}
else {
    activeXPair = new Compound ((Sexp) Literals.ActiveXToIntrinsicName, new Compound ((Sexp) Literals.ToolStripDropDownTypeName, (Compound) Compound.nil));
    Literals.CachedCompound02 = activeXPair;
}
Flowable activeXEntry = epair.apply ( activeXPair, null, globals );
Flowable typeMapsPair = patternEnv.lookupVariable ( SymbolAtoms.EpairSymbol );
StringAtom typeMaps = Literals.TypeMapsName;
Flowable constructor = patternEnv.lookupVariable ( SymbolAtoms.ConstructorKeyword );
Compound constructorArgs;
// Same lazy pattern for the one-element list ("System.Windows.Forms.ToolStripDropDown") that
// :constructor receives.
if (Literals.CachedCompound01 != null) {
    constructorArgs = Literals.CachedCompound01;
}
else {
    constructorArgs = new Compound ((Sexp) Literals.ToolStripDropDownTypeName, (Compound) Compound.nil);
    Literals.CachedCompound01 = constructorArgs;
}
return extend.apply ( activeXEntry.crossCons ( typeMapsPair.apply ( ((Sexp) typeMaps).crossCons ( constructor.apply ( constructorArgs, null, globals ).crossCons ( (Flowable) Compound.nil ) ), null, globals ).crossCons ( (Flowable) Compound.nil ) ), null, globals );
}
public Flowable CheckSingleArgument( Compound exp, Environment env, Globals globals ) {
Frame value2 = PairFrame.nil;
if (exp != Compound.nil && (exp.cdr == Compound.nil)) {
return value2;
} else {
return KStream.theEmptyStream;
} 
}
}
}
}
