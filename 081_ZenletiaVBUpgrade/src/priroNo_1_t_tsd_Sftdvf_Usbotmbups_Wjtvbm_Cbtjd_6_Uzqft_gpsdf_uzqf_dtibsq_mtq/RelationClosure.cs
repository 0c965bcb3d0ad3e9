/*
 * Implements a closure whose numeric id picks one of four argument patterns. Each pattern first
 * matches the argument list into a frame of bindings. It then runs a body in the closure
 * environment extended with the first matched frame. Ids 0 and 2 bind a single argument as X and
 * evaluate it, id 3 takes exactly three arguments and yields nil, and id 1 splits one compound
 * argument into functor and rest, evaluates the rest with id 2 closures and applies the evaluated
 * functor to them. A failed match is signalled by the empty stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq {

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



[System.Serializable]
public class RelationClosure: ClosureAtom
{
/// <summary>
/// Chooses the branch taken by apply; apply handles only the ids 0 to 3.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; every body receives globals again through apply or call.
/// </summary>
public RelationClosure (int cid, Environment env, Globals globals) : base (env){closureid = cid;}
/// <summary>
/// Each branch builds a frame, or a stream of frames, from args and runs its body only when that is
/// not the empty stream; exp decides both how many solutions id 1 returns and what a failed match
/// produces.
/// </summary>
public override Flowable apply ( Compound args, Flowable exp, Globals globals )  {
Flowable result = null;
Flowable tmpresult = null;
  switch (closureid) {
  case 2 : tmpresult = BindFirstArgument ( args,  env, globals);
  if (tmpresult != KStream.theEmptyStream)
  {
  result = InvokeRelation ( env.adjoin ((Frame)tmpresult.getHead()), globals );
  }break;
  case 3 : tmpresult = BuildTripleFrame ( args,  env, globals);
  if (tmpresult != KStream.theEmptyStream)
  {
  result = EmptyResult ( env.adjoin ((Frame)tmpresult.getHead()), globals );
  }break;
  case 1 : tmpresult = ProcessSingleArgument ( args,  env, globals);
  if (tmpresult != KStream.theEmptyStream)
  {
  // Outside a CallX call only the first solution's frame is used, so at most one query runs.
  if (exp != TranslationSymbols.CallXOperatorSymbol)
  {
  result = RunQuery ( env.adjoin ((Frame)tmpresult.getHead()), globals);
  }
  else
  {
  // Under CallX every frame in the stream is adjoined and queried through call with label 1, so
  // the result is a stream with one query result per solution.
  result =
  tmpresult.flatmap(
    new GenericInternalFunction (this, 1, new Object[]{globals})
  )
  ;
  }
  } break;
  case 0 : tmpresult = BindFirstArgumentAlt ( args,  env, globals);
  if (tmpresult != KStream.theEmptyStream)
  {
  result = RunSingleGoal ( env.adjoin ((Frame)tmpresult.getHead()), globals );
  }break;
  }
  // On a failed match a CallX call yields no solutions, a bare symbol evaluates to itself, and any
  // other expression is rejected.
  if (tmpresult == KStream.theEmptyStream)
  {
  if (exp == TranslationSymbols.CallXOperatorSymbol)
  {
  result = KStream.theEmptyStream;
  }
  else
  {
  if (exp is SymbolAtom)
  {
  result = exp;
  }
  else
  {
  throw new OutOfTheLanguageException ( exp );
  }
  }
  }
return result;
}
/// <summary>
/// Keeps the id and swaps in the new environment; globals are not needed because the constructor
/// ignores them.
/// </summary>
public override ClosureAtom getcopy (Environment env) {
    return new RelationClosure (closureid, env, null);
  }
/// <summary>
/// Needs exactly three arguments: for (a b c) the frame holds Type1 = a, Type2 = b and Expr = c;
/// any other length fails.
/// </summary>
public Flowable BuildTripleFrame ( Compound exp,Environment env, Globals globals ) {
Frame frame = PairFrame.nil;
if (exp.Length () == 3)
{
  frame = frame.addBinding ( new Binding ( TranslationSymbols.Type1Symbol, (Flowable)exp.car )  );
  exp = exp.cdr;
  frame = frame.addBinding ( new Binding ( TranslationSymbols.Type2Symbol, (Flowable)exp.car )  );
  exp = exp.cdr;
  frame = frame.addBinding ( new Binding ( TranslationSymbols.ExprSymbol, (Flowable)exp.car )  );
  exp = exp.cdr;
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable EmptyResult ( Environment env, Globals globals ) {
return Compound.nil;
}
public Flowable ProcessSingleArgument ( Compound exp,Environment env, Globals globals ) {
Frame frame = PairFrame.nil;
// Passes only a list of exactly one element: (f) matches, while () and (f g) give the empty
// stream.
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
return FlatMapSolutions ( exp.car ,  frame, env, globals );
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Turns the single argument into a stream of frames, then has call with label 0 add the original
/// argument to each frame as OriginalStructure.
/// </summary>
public Flowable FlatMapSolutions ( Sexp    exp, Frame   cframe, Environment env, Globals globals ) {
Flowable    closure = null;
closure = CheckAndDispatch (exp, cframe, env, globals);
  return closure.flatmap(
    new GenericInternalFunction (this, 0, new Object[]{exp, env,  globals})
  )
  ;
}
public Flowable AddBindingFrame ( Sexp    exp, Frame   cframe, Environment env, Globals globals ) {
cframe = cframe.addBinding ( new Binding ( TranslationSymbols.OriginalStructureSymbol, (Flowable)exp )  );
return cframe;
}
public Flowable CheckAndDispatch ( Sexp    exp, Frame   cframe, Environment env, Globals globals ) {
// The argument goes on only if wfeCheckExpression returns a non-null expression, which is then
// treated as a compound.
if ((exp = WfeHelper.wfeCheckExpression ( exp ))!=null)
{
return ProcessCompound ( (Compound)exp,  cframe, env, globals );
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable ProcessCompound ( Compound exp,Frame   cframe, Environment env, Globals globals ) {
if (exp != Compound.nil)
{
// For (plus 1 2) the frame gets Functor = plus, and the remaining list (1 2) becomes the Rest
// segment; an empty compound fails.
cframe = cframe.addBinding ( new Binding ( TranslationSymbols.FunctorSymbol, (Flowable)exp.car )  );
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
  return BuildSegmentFrame (exp, exp, cframe, env, globals);
}
public Flowable BuildSegmentFrame ( Compound   exp, Compound   iseg, Frame   cframe, Environment env, Globals globals ) {
return cframe = cframe.addBinding ( new Binding ( TranslationSymbols.RestSymbol, new SegmentAtom ( exp, Compound.nil )  )  );
}
/// <summary>
/// First maps an id 2 closure over the Rest segment through MapSegment, which evaluates each
/// argument depth-first into NewRest; then applies Eval to the functor and the optimized
/// environment and applies what that returns to the NewRest list, storing the value as Result.
/// </summary>
public Flowable RunQuery (  Environment env, Globals globals ) {
((Sexp)env.defineVariable ( TranslationSymbols.NewRestSymbol, env.lookupVariable ( TranslationSymbols.MapSegmentSymbol ).apply (new RelationClosure (2,env, globals).crossCons ( env.lookupVariable ( TranslationSymbols.RestSymbol ).crossCons ( Compound.nil )  ), (Flowable)null, globals ) )).forceAllSolutions ();
((Sexp)env.defineVariable ( TranslationSymbols.ResultSymbol, env.lookupVariable ( TranslationSymbols.EvalSymbol ).apply (  env.lookupVariable ( TranslationSymbols.FunctorSymbol ).crossCons ( ((Sexp)env.optimize ()).crossCons ( Compound.nil )  ), (Flowable)null, globals ).apply (  env.lookupVariable ( TranslationSymbols.NewRestSymbol ).crossAppend ( Compound.nil ), (Flowable)null, globals ) )).forceAllSolutions ();
return env.lookupVariable ( TranslationSymbols.ResultSymbol );
}
public Flowable BindFirstArgument ( Compound exp,Environment env, Globals globals ) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
frame = frame.addBinding ( new Binding ( TranslationSymbols.XSymbol, (Flowable)exp.car )  );
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable InvokeRelation (  Environment env, Globals globals ) {
// Applies the environment's EvalDepthFirst to a one-element list holding the bound X.
return env.lookupVariable ( TranslationSymbols.EvalDepthFirstSymbol ).apply (  env.lookupVariable ( TranslationSymbols.XSymbol ).crossCons ( Compound.nil )  , null, globals );
}
public Flowable BindFirstArgumentAlt ( Compound exp,Environment env, Globals globals ) {
  Frame   frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
frame = frame.addBinding ( new Binding ( TranslationSymbols.XSymbol, (Flowable)exp.car )  );
return frame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Evaluates the bound X with Eval in the optimized environment, defines the value as Result, and
/// returns it by lookup.
/// </summary>
public Flowable RunSingleGoal ( Environment env, Globals globals ) {
((Sexp)env.defineVariable ( TranslationSymbols.ResultSymbol, env.lookupVariable ( TranslationSymbols.EvalSymbol ).apply (  env.lookupVariable ( TranslationSymbols.XSymbol ).crossCons ( ((Sexp)env.optimize ()).crossCons ( Compound.nil )  ), (Flowable)null, globals ) )).forceAllSolutions ();
return env.lookupVariable ( TranslationSymbols.ResultSymbol );
}
  /// <summary>
  /// Callback for the stream flatmaps: label 0 receives state [exp, env, globals] and a frame,
  /// label 1 receives state [globals] and a stream element whose head is a frame.
  /// </summary>
  public override Flowable call (int label, Object[] state, Sexp arg) {
  Flowable result = null;
  switch(label){
    // The adjoined environment is written to a static field on InternalFunction, so it is shared
    // by every caller rather than local to this call.
    case 1: InternalFunction.addjoinresult =
    env.adjoin ((Frame)arg.getHead());
    result = RunQuery (InternalFunction.addjoinresult, (Globals)state[0]);
    break;
    case 0: result =
    AddBindingFrame ((Sexp)state[0], (Frame)(Object)arg, (Environment)state[1], (Globals)state[2]);
	break;
  }
  return result;
  }
}

}
