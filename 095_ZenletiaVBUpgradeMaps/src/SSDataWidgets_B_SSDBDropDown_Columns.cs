/*
 * Rewrites a drop-down Columns access into a chain of grid-member calls. apply matches its
 * arguments against the ExpressionSymbol pattern and passes the resulting environment to
 * ExpandColumns. ExpandColumns has CollectColumnBindings check the bound expression and
 * AddPairBindings bind its two operands to XMarkerSymbol and YMarkerSymbol. From those bindings it
 * builds a nested Dot/Id/ValInArray call, or returns Compound.nil when the expression does not
 * fit.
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
public class SSDataWidgets_B_SSDBDropDown_Columns : ClosureAtom {
   public SSDataWidgets_B_SSDBDropDown_Columns(Environment env) : base(env) {
    
    }
public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
    Environment envTarget = null;
    // ExpandColumns reads ExpressionSymbol back out of the environment this match produces.
    envTarget = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
    return ExpandColumns(envTarget, globals);
    }
    
    
    
    public Flowable ExpandColumns(Environment env, Globals globals)
    {
    Sexp var = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
    Flowable envTarget2 = null;
    Frame cframe = PairFrame.nil;
    // An empty stream means the expression was not a DotMarkerSymbol form with exactly two
    // operands; any other result carries the frame built by AddPairBindings.
    if ((envTarget2 = CollectColumnBindings(var, cframe, env, globals)) != KStream.theEmptyStream)
    {
    env = env.adjoin(((Frame) (envTarget2.getHead())));
    
    // Read inside out: Dot joins Id(DisplayLayout) with Id(Bands), ValInArray indexes that with
    // ZeroValue, a second Dot joins the result with Id(Columns), and the outer Dot puts
    // ResultArrow of X in front. Each GridMappingCompound is created on first use and then reused.
    return env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResultArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XMarkerSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ValInArraySymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound23 ?? (UltraGridSexpressionLibrary.GridMappingCompound23 = new Compound(UltraGridSexpressionLibrary.DisplayLayoutName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound22 ?? (UltraGridSexpressionLibrary.GridMappingCompound22 = new Compound(UltraGridSexpressionLibrary.Bands, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(UltraGridSexpressionLibrary.ZeroValue.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(UltraGridSexpressionLibrary.GridMappingCompound20 ?? (UltraGridSexpressionLibrary.GridMappingCompound20 = new Compound(UltraGridSexpressionLibrary.ColumnsName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
    }
    
    {
    envTarget2 = PairFrame.nil;
    // A non-matching expression yields Compound.nil here instead of an exception.
    return Compound.nil;
    }
    
    }
    
    
    public Flowable CollectColumnBindings(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
    // A non-null result is taken as a DotMarkerSymbol form, and its cdr holds the operands.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotMarkerSymbol)) != null)
    {
    
    return AddPairBindings(((Compound) (exp)).cdr, cframe, env, globals);
    }
    
    
    return KStream.theEmptyStream;
    }
    
    
    public Flowable AddPairBindings(Compound exp, Frame cframe, Environment env, Globals globals)
    {
    // Only two operands are accepted. For (a b), XMarkerSymbol is bound to a and YMarkerSymbol to
    // b, while one or three operands give the empty stream.
    if (exp.Length() == 2)
    {
    
    cframe = cframe.addBinding(new Binding(SymbolCatalog.XMarkerSymbol, (Flowable)exp.car));
    exp = exp.cdr;
    
    cframe = cframe.addBinding(new Binding(SymbolCatalog.YMarkerSymbol, (Flowable)exp.car));
    exp = exp.cdr;
    return cframe;
    }
    
    
    return KStream.theEmptyStream;
    }
    
}
}
