/*
 * Defines a type constructor for forms made of a handle followed by any number of items, plus the
 * closure bodies installed for it. match binds the first element as HandleName and the remainder
 * as an Outputlist segment. While the environment is uninitialized, execbody binds GetStr, Lprint
 * and ToRes to SequenceClosure ids 0, 1 and 2. Those bodies read the bindings through the closure
 * environment, and each accepts only an empty argument list.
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
public class SegmentFormConstructor : TypeConstructor {
  public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
   {  return env.defineVariable(functor, new SegmentFormConstructor(env,globals)); }
  public override void execbody(Environment env, Globals globals) {
   if (!env.IsInitialized()) { 
   env.defineMethod(VbSymbols.GetStr, 
   new SequenceClosure(0,env,globals)); 
   env.defineMethod(VbSymbols.Lprint, 
   new SequenceClosure(1,env,globals)); 
   env.defineMethod(VbSymbols.ToRes, 
   new SequenceClosure(2,env,globals)); 
  }
  }
  /// <summary>
  /// For (w a b) HandleName is w and Outputlist is a segment over (a b); an empty list yields the
  /// empty stream.
  /// </summary>
  public override Flowable match(Compound exp, Environment env, Globals globals) {
  Frame frame = PairFrame.nil;
  if(exp != Compound.nil) {
  frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
  exp = exp.cdr; }
  else {  return KStream.theEmptyStream; }
  return AddSegmentBinding(exp, exp, frame, env, globals);
  }
  public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(VbSymbols.Outputlist, new SegmentAtom(exp,Compound.nil))); 
  return cframe; }
  /// <summary>
  /// Registers itself under VbPredefinedStatement in e, in addition to the functor binding that
  /// Install makes.
  /// </summary>
  public SegmentFormConstructor(Environment e, Globals g) : base(VbSymbols.AmpWidth) {
   env = e; globals = g;
   type = VbSymbols.VbPredefinedStatement;
   e.defineVariable(VbSymbols.VbPredefinedStatement, this);
  }
}

[System.Serializable]
public class SequenceClosure : ClosureAtom {
   public int closureid = 0;
   public SequenceClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
  /// <summary>
  /// Builds the ColonVbWidth call from two ForceType results. The first forces HandleName to the
  /// AmpLong type. The second receives the AmpLong result followed by the Outputlist items, so for
  /// (w a b) it gets that type and then a and b.
  /// </summary>
  public Flowable BuildNestedSequence(Environment env, Globals globals) { 
  return env.lookupVariable(VbSymbols.ColonVbWidth).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil,null,globals).crossCons( env.lookupVariable(VbSymbols.HandleName).crossCons( Compound.nil)),null,globals).crossCons( env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Compound.nil,null,globals).crossCons( env.lookupVariable(VbSymbols.Outputlist).crossAppend( Compound.nil)),null,globals).crossAppend( Compound.nil)),null,globals); }
  public Flowable ListResult(Environment env, Globals globals) { 
  return VbKeywordAtoms.WidthKeyword; }
  public Flowable NilResult(Environment env, Globals globals) { 
  return VbKeywordAtoms.EmptyString; }

  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   Flowable expression = null; Flowable value = null;
   switch(closureid) {
   case 2: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = BuildNestedSequence(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
   case 1: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = ListResult(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
   case 0: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = NilResult(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
  }
  // With a non-empty argument list, a Callxoperator call yields the empty stream, a symbol exp
  // comes back as the result and anything else raises OutOfTheLanguageException.
  if(value == KStream.theEmptyStream) 
  { if(exp == VbSymbols.Callxoperator)
  { expression = KStream.theEmptyStream; }
  else if(exp is SymbolAtom) { expression = exp; }
  else throw new OutOfTheLanguageException(exp); }
  return expression;
  }
  /// <summary>
  /// The copy keeps closureid and takes the new environment; globals is passed as null, which the
  /// constructor does not keep.
  /// </summary>
  public override ClosureAtom getcopy(Environment env) {
   return new SequenceClosure(closureid, env, null);
  }
}
}
