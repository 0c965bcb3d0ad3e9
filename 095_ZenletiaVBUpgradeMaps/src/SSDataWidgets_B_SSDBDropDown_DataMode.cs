/*
 * Maps a DataMode use to a call that logs it as not upgraded. apply requires exactly one argument,
 * binds it to EMarkerSymbol through BindSingleArgument and throws otherwise. It then applies
 * LogWasNotUpgradedFunc to the DataMode segment and applies the function that comes back to a list
 * holding the argument.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
[Serializable]
public class SSDataWidgets_B_SSDBDropDown_DataMode : ClosureAtom {
   public SSDataWidgets_B_SSDBDropDown_DataMode(Environment env) : base(env) {
    
    }
public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
    Environment envTarget = null;
    Flowable envTarget2 = BindSingleArgument(args, envTarget, globals);if (envTarget2 == KStream.theEmptyStream)
    {
    
    // No argument or more than one leaves no frame, so the mapping stops here.
    throw new System.Exception("Map out the language");}
    
    // The binding is adjoined to the closure's own env field, because envTarget is still null at
    // this point.
    envTarget = env.adjoin(((Frame) (envTarget2.getHead())));
    // There are two applications: the first yields a function, and the second passes it the bound
    // argument wrapped in a list.
    return envTarget.lookupVariable(SymbolCatalog.LogWasNotUpgradedFuncSymbol).apply(envTarget.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound19 ?? (UltraGridSexpressionLibrary.GridMappingCompound19 = new Compound(UltraGridSexpressionLibrary.DataMode, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(envTarget.lookupVariable(SymbolCatalog.EMarkerSymbol).crossCons(Compound.nil), null, globals);
    }
    
    
    
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {
    Frame cframe = PairFrame.nil;
    // True only for a one-element list, since nil fails the first test and (a b) fails the second.
    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
    {
    
    cframe = cframe.addBinding(new Binding(SymbolCatalog.EMarkerSymbol, (Flowable)exp.car));
    
    return cframe;
    }
    
    
    return KStream.theEmptyStream;
    }
    
}
}
