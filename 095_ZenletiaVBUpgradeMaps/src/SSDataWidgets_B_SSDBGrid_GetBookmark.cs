/*
 * Matches an expression shaped Call(Dot(x, y), ParamList(row), rest...) and, on a match, returns
 * ToResult applied to the row argument; otherwise it returns nil. Each matching stage either
 * rejects with the empty stream or returns a frame of bindings. flatmap feeds every frame into
 * call, which picks the next stage by label. The bindings X, Y, RowIndexExpr and F pile up in one
 * frame, which is adjoined to the environment at the end.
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
public class SSDataWidgets_B_SSDBGrid_GetBookmark : ClosureAtom
{
 public SSDataWidgets_B_SSDBGrid_GetBookmark(Environment env) : base(env) {}
 public override Flowable apply(Compound args,Flowable exp,Globals globals)
 {
Environment aEnv = null;
// EvaluateBookmarkQuery reads the arguments back as the head of ExpressionSymbol in the
// environment mmpat returns.
aEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol,args,env);
return EvaluateBookmarkQuery(aEnv,globals);
}
public Flowable EvaluateBookmarkQuery(Environment env,Globals globals)
 {
    Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead( );
    Flowable buf;
    Frame cframe = PairFrame.nil;
      // Only the first matching frame is used; an empty stream means no match, and nil is returned
      // instead of an exception.
      if ((buf = ParseBookmarkArgs(exp,cframe,env,globals)) != KStream.theEmptyStream)
       {
        env = env.adjoin((Frame) buf.getHead( ));
        return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.RowIndexExpr).crossCons(Compound.nil),null,globals);
       } else
       {
        return Compound.nil;
       }
}
public Flowable ParseBookmarkArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
 {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.CallModifier)) != null)
{
Compound newExp = ((Compound)exp);
return MapBookmarkArgs(newExp.cdr,cframe,env,globals);
}
   return KStream.theEmptyStream;
}
public Flowable MapBookmarkArgs(Compound exp,Frame cframe,Environment env,Globals globals)
 {
      if (exp != Compound.nil)
       {
        // The first argument must be a two-operand Dot form; each frame it yields goes, with the
        // remaining arguments, to the label-1 continuation.
        Flowable res = MatchTwoArgumentCall(exp.car,cframe,env,globals);
        return res.flatmap(new GenericInternalFunction( this,1,exp.cdr,env,globals));
       }
       return KStream.theEmptyStream;
}
public Flowable ProcessSegmentHead(Compound exp,Frame cframe,Environment env,Globals globals)
 {
      if (exp != Compound.nil)
       {
        Flowable res = MatchSingleArgumentCall(exp.car,cframe,env,globals);
        // Label 0 binds whatever follows the parameter list, so extra trailing arguments do not
        // cause a mismatch.
        return res.flatmap(new GenericInternalFunction( this,0,exp.cdr,env,globals));
       }
       return KStream.theEmptyStream;
}
public Flowable BindSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
 {
  return AddSegmentBinding(exp,exp,cframe,env,globals);
}
public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
 {
// For Call(Dot(a, b), ParamList(i)) the rest is nil, so F is bound to an empty segment.
return cframe = cframe.addBinding(new Binding(SymbolCatalog.FSymbol,new SegmentAtom(exp,Compound.nil)));
}
public Flowable MatchSingleArgumentCall(Sexp exp,Frame cframe,Environment env,Globals globals)
 {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ParamListModifier)) != null)
{
Compound newExp = ((Compound)exp);
return BindSingleArgument(newExp.cdr,cframe,env,globals);
}
   return KStream.theEmptyStream;
}
public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
 {
      // ParamList(i) binds RowIndexExpr to i, while ParamList() or ParamList(i, j) rejects the
      // match.
      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
       { //Variant
        cframe = cframe.addBinding(new Binding(SymbolCatalog.RowIndexExpr,exp.car));
        return cframe;
       } //End Variant
     return KStream.theEmptyStream;
}
public Flowable MatchTwoArgumentCall(Sexp exp,Frame cframe,Environment env,Globals globals)
 {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotModifier)) != null)
{
Compound newExp = ((Compound)exp);
return BindTwoArguments(newExp.cdr,cframe,env,globals);
}
   return KStream.theEmptyStream;
}
public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals)
 {
  if (exp.Length() == 2)
  { //Variant
    cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,exp.car));
   return cframe;
  } //End Variant
     return KStream.theEmptyStream;
}
/// <summary>
/// flatmap calls back here: state holds the remaining arguments, environment and globals passed to
/// GenericInternalFunction, and arg is the frame from the previous stage.
/// </summary>
public override Flowable call(int label,Object[] state,Sexp arg)
{
Flowable res = null;
switch (label)
{
case 1:
 res = ProcessSegmentHead((Compound)state[0] ,(Frame )arg ,(Environment)state[1] ,(Globals)state[2]);break;
case 0:
 res = BindSegmentTail((Compound)state[0] ,(Frame )arg ,(Environment)state[1] ,(Globals)state[2]);break;
}
return res;
}
}
}
