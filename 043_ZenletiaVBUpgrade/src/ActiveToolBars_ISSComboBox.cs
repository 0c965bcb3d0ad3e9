/*
 * Sends a one-argument call on to another map. apply requires exactly one argument and binds it
 * under --expr in a new frame adjoined to the closure's environment. It then calls whatever
 * standard-no-map is bound to there, passing the --expr value crossCons'd onto Compound.nil. Any
 * other argument count throws before anything is looked up.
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
public class ActiveToolBars_ISSComboBox : ClosureAtom {

public  ActiveToolBars_ISSComboBox ( Environment env ) : base(env) {
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment patternEnv= null;
Flowable value3 = this.BindSingleArgument( args, patternEnv, globals );
if (value3 == KStream.theEmptyStream) {
    throw new System.Exception ("Map out the language");
}
else {
    patternEnv = env.adjoin ((Frame) value3.getHead ());
}
return patternEnv.lookupVariable ( SymbolAtoms.StandardNoMapSymbol ).apply ( patternEnv.lookupVariable ( SymbolAtoms.ExpressionSymbol ).crossCons ( (Flowable) Compound.nil ), null, globals );
}
public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals ) {
Frame value4 = PairFrame.nil;
// Exactly one element means a non-nil list whose cdr is nil. (x) yields a frame binding --expr to
// x, while () or (x y) yield theEmptyStream, which apply turns into the exception.
if (exp != Compound.nil && (exp.cdr == Compound.nil)) {
value4 = value4.addBinding ( new Binding ( SymbolAtoms.ExpressionSymbol, (Flowable) exp.car ) );
return value4;
} else {
return KStream.theEmptyStream;
} 
}
}
}
}
