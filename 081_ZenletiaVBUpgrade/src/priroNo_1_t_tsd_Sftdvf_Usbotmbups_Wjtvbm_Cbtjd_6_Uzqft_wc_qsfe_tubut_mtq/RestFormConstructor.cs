/*
 * Defines a type constructor for forms made of a leading handle followed by any number of items,
 * plus the closure that renders them. match binds the first element as HandleName and the rest as
 * an Outputlist segment. execbody binds GetStr, Lprint and ToRes to ConditionalClosure ids 0, 1
 * and 2, but only while the environment is not yet initialized. Id 2 can map id 3 over the items,
 * so both classes read the HandleName, Outputlist and Param bindings through the environment
 * chain.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

[System.Serializable]
public class RestFormConstructor : TypeConstructor {
  public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
   {  return env.defineVariable(functor, new RestFormConstructor(env,globals)); }
  public override void execbody(Environment env, Globals globals) {
   if (!env.IsInitialized()) { 
   env.defineMethod(VbSymbols.GetStr, 
   new ConditionalClosure(0,env,globals)); 
   env.defineMethod(VbSymbols.Lprint, 
   new ConditionalClosure(1,env,globals)); 
   env.defineMethod(VbSymbols.ToRes, 
   new ConditionalClosure(2,env,globals)); 
  }
  }
  /// <summary>
  /// An empty list gives the empty stream. Otherwise (h a b) binds HandleName to h and Outputlist
  /// to a segment over (a b), and (h) binds Outputlist to an empty segment.
  /// </summary>
  public override Flowable match(Compound exp, Environment env, Globals globals) {
  Frame frame = PairFrame.nil;
  if(exp != Compound.nil) {
  frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
  exp = exp.cdr; }
  else {  return KStream.theEmptyStream; }
  return AddRestBinding(exp, exp, frame, env, globals);
  }
  public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(VbSymbols.Outputlist, new SegmentAtom(exp,Compound.nil))); 
  return cframe; }
  public RestFormConstructor(Environment e, Globals g) : base(VbSymbols.AmpInput) {
   env = e; globals = g;
   type = VbSymbols.VbPredefinedStatement;
   e.defineVariable(VbSymbols.VbPredefinedStatement, this);
  }
}

[System.Serializable]
public class ConditionalClosure : ClosureAtom {
   public int closureid = 0;
   public ConditionalClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
  public Flowable EvaluateTest(Environment env, Globals globals) { 
  // NewOutputlist is the Outputlist unchanged when GenerateCsharp is FALSE. Otherwise MapSegment
  // runs a fresh id 3 closure, sharing this environment, over the items.
  env.defineVariable(VbSymbols.NewOutputlist,((env.lookupVariable(VbSymbols.GenerateCsharp).getHead() == Globals.FALSE)?env.lookupVariable(VbSymbols.Outputlist):env.lookupVariable(VbSymbols.MapSegment).apply(new ConditionalClosure(3,env,globals).crossCons( env.lookupVariable(VbSymbols.Outputlist).crossCons( Compound.nil)),null,globals))).forceAllSolutions();
  // The first argument to ColonVbInput is HandleName forced to the AmpLong type, followed by the
  // elements that ArrowRes returns for NewOutputlist.
  return env.lookupVariable(VbSymbols.ColonVbInput).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil,null,globals).crossCons( env.lookupVariable(VbSymbols.HandleName).crossCons( Compound.nil)),null,globals).crossCons( env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.NewOutputlist).crossCons( Compound.nil),null,globals).crossAppend( Compound.nil)),null,globals); }
  /// <summary>
  /// Matches only a one-element list and binds that element to Param; an empty or longer list gives
  /// the empty stream, which sends apply to its fallback.
  /// </summary>
  public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
  Frame frame = PairFrame.nil;
  if(exp != Compound.nil && exp.cdr == Compound.nil) {
  frame = frame.addBinding(new Binding(VbSymbols.Param, exp.car));
  return frame; }
  else {  return KStream.theEmptyStream; }
  }
  public Flowable EvaluateBranch(Environment env, Globals globals) { 
  // ParamType comes from GetTypeSymbol run against the SymbolTableName value for Param. The nested
  // test that follows leaves ParamType as it is when IsVbPrimitiveType accepts it. Otherwise it
  // replaces ParamType with the result of AmpObject, so any non-primitive type is passed on as
  // that object type.
  env.defineVariable(VbSymbols.ParamType,(MUtils.the_sexecuting(VbSymbols.GetTypeSymbol, env.lookupVariable(VbSymbols.SymbolTableName)).apply(env.lookupVariable(VbSymbols.Param).crossCons( Compound.nil),null,globals))).forceAllSolutions();
    ((((env.lookupVariable(VbSymbols.IsVbPrimitiveType).apply(env.lookupVariable(VbSymbols.ParamType).crossCons( Compound.nil),null,globals).getHead() == Globals.FALSE)?((Flowable)Globals.TRUE):Globals.FALSE)).getHead() == Globals.FALSE?((Flowable)Globals.TRUE):env.setVariable(VbSymbols.ParamType, env.lookupVariable(VbSymbols.AmpObject).apply(Compound.nil, null, globals))).forceAllSolutions();
  return env.lookupVariable(VbSymbols.MakeParamByref).apply(env.lookupVariable(VbSymbols.Param).crossCons( env.lookupVariable(VbSymbols.ParamType).crossCons( Globals.FALSE.crossCons( Compound.nil))),null,globals); }
  public Flowable TrueResult(Environment env, Globals globals) { 
  return VbKeywordAtoms.InputKeyword; }
  public Flowable EmptyResult(Environment env, Globals globals) { 
  return VbKeywordAtoms.EmptyString; }

  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   Flowable expression = null; Flowable value = null;
   switch(closureid) {
   case 3: {
  value = BindSingleElement(args, env,globals);
  if(value != KStream.theEmptyStream)
  { expression = EvaluateBranch(env.adjoin((Frame)value.getHead()), globals); }
   break; }
   case 2: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = EvaluateTest(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
   case 1: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = TrueResult(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
   case 0: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = EmptyResult(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
  }
  // When no body matched, a call through Callxoperator gets the empty stream, a symbol in exp is
  // returned unchanged, and any other exp raises OutOfTheLanguageException.
  if(value == KStream.theEmptyStream) 
  { if(exp == VbSymbols.Callxoperator)
  { expression = KStream.theEmptyStream; }
  else if(exp is SymbolAtom) { expression = exp; }
  else throw new OutOfTheLanguageException(exp); }
  return expression;
  }
  public override ClosureAtom getcopy(Environment env) {
   return new ConditionalClosure(closureid, env, null);
  }
}
}
