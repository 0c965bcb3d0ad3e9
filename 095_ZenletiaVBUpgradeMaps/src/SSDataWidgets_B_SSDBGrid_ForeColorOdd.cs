/*
 * Maps a call with exactly one argument to a color-property form. BindFirstArgument binds that
 * argument to ESymbol, and the frame is adjoined to the closure environment. The MapColorProp
 * function is then applied to a segment value, and the function it returns is applied to the
 * argument list (E).
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.Maps
{
[Serializable()]
public class SSDataWidgets_B_SSDBGrid_ForeColorOdd : ClosureAtom
{
 public SSDataWidgets_B_SSDBGrid_ForeColorOdd(Environment env) : base(env) {}
 public override Flowable apply(Compound args,Flowable exp,Globals globals)
 {
Environment aEnv = null;
 // Any argument count other than one gives the empty stream and throws, e.g. () or (a b); for (a)
 // the frame is {E → a}.
 Flowable tmpRes = BindFirstArgument(args,aEnv,globals);if (tmpRes == KStream.theEmptyStream )
 {
throw new Exception("Map out the language");
}aEnv = env.adjoin((Frame) tmpRes .getHead());return aEnv.lookupVariable(SymbolCatalog.MapColorProp).apply(aEnv.lookupVariable(SymbolCatalog.SegmentSymbol).apply(((Compound) (UpgradeMappings.z15583 == null? UpgradeMappings.z15583 = new Compound(UpgradeMappings.z11013,Compound.nil) : UpgradeMappings.z15583)),null,globals).crossAppend(Compound.nil),null,globals).apply(aEnv.lookupVariable(SymbolCatalog.ESymbol).crossCons(Compound.nil),null,globals);
}
public Flowable BindFirstArgument(Compound exp,Environment env,Globals globals)
 {
Frame cframe = PairFrame.nil;
    if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
   { //Variant
    cframe = cframe.addBinding(new Binding(SymbolCatalog.ESymbol,exp.car));
    return cframe;
   } //End Variant
     return KStream.theEmptyStream;
}}
}
