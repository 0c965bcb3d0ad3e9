/*
 * Matches a two-operand Dot expression, binds its operands to X and Y, and builds a replacement
 * expression from X and fixed constants; an expression that does not match yields nil. apply
 * stores the arguments under ExpressionSymbol. EvaluateGroupHeaders then checks them through
 * ParseGroupHeaderArgs and BindGroupHeaderPair and adjoins the resulting frame before building the
 * result.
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
public class SSDataWidgets_B_SSDBGrid_GroupHeaders : ClosureAtom
{
 public SSDataWidgets_B_SSDBGrid_GroupHeaders(Environment env) : base(env) {}
 public override Flowable apply(Compound args,Flowable exp,Globals globals)
 {
Environment aEnv = null;
aEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,env);
return EvaluateGroupHeaders(aEnv,globals);
}
public Flowable EvaluateGroupHeaders(Environment env,Globals globals)
 {
    Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead( );
    Flowable buf;
    Frame cframe = PairFrame.nil;
      if ((buf = ParseGroupHeaderArgs(exp,cframe,env,globals)) != KStream.theEmptyStream)
       {
        env = env.adjoin((Frame) buf.getHead( ));
        // The result has the form Dot(ToResult(X), Dot(ValInArray(Dot(Id(c1), Id(c2)), c3),
        // Id(c4))), with c1 to c4 being constants from UpgradeMappings. Each one-element list is
        // built on first use and cached in its static field, so later calls reuse the same
        // Compound.
        return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((Compound) (UpgradeMappings.z15457 == null? UpgradeMappings.z15457 = new Compound(UpgradeMappings.z1613,Compound.nil) : UpgradeMappings.z15457)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((Compound) (UpgradeMappings.m5458 == null? UpgradeMappings.m5458 = new Compound(UpgradeMappings.m654,Compound.nil) : UpgradeMappings.m5458)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(((Sexp) UpgradeMappings.z1461).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(((Compound) (UpgradeMappings.m5608 == null? UpgradeMappings.m5608 = new Compound(UpgradeMappings.z15607,Compound.nil) : UpgradeMappings.m5608)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
       } else
       {
        return Compound.nil;
       }
}
public Flowable ParseGroupHeaderArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
 {
// A null from wfeFunctorCheckExpression means exp is not a Dot form, and the match is rejected
// with the empty stream.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotModifier)) != null)
{
Compound newExp = ((Compound)exp);
return BindGroupHeaderPair(newExp.cdr,cframe,env,globals);
}
   return KStream.theEmptyStream;
}
public Flowable BindGroupHeaderPair(Compound exp,Frame cframe,Environment env,Globals globals)
 {
  // Dot(a, b) binds X to a and Y to b, while a Dot with one or three operands rejects the match.
  if (exp.Length() == 2)
  { //Variant
    cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,exp.car));
   return cframe;
  } //End Variant
     return KStream.theEmptyStream;
}}
}
