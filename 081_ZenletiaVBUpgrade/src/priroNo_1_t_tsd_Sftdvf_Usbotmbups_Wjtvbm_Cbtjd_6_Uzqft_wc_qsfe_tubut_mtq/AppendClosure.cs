/*
 * Implements the bodies behind a closure atom and picks one of three by closureid. Id 2 builds a
 * form by calling functions from the environment, id 1 returns the assert keyword atom and id 0
 * returns the empty-string atom. Each of these ids accepts only an empty argument list and runs
 * its body in the closure environment extended by an empty frame. Any other argument list goes to
 * the shared fallback in apply, and getcopy rebuilds the closure with the same id over another
 * environment.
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
public class AppendClosure : ClosureAtom {
   public int closureid = 0;
   public AppendClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
  /// <summary>
  /// Calls AmpBoolean with no arguments and puts its result before the Params value in a
  /// two-element list. That list goes to ForceTypes, and the elements of the ForceTypes result
  /// become the argument list of ColonVbAssert.
  /// </summary>
  public Flowable BuildPairs(Environment env, Globals globals) { 
  return env.lookupVariable(VbSymbols.ColonVbAssert).apply(env.lookupVariable(VbSymbols.ForceTypes).apply(env.lookupVariable(VbSymbols.AmpBoolean).apply(Compound.nil,null,globals).crossCons( env.lookupVariable(VbSymbols.Params).crossCons( Compound.nil)),null,globals).crossAppend( Compound.nil),null,globals); }
  public Flowable FirstResult(Environment env, Globals globals) { 
  return VbKeywordAtoms.AssertKeyword; }
  public Flowable EmptyResult(Environment env, Globals globals) { 
  return VbKeywordAtoms.EmptyString; }

  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
   Flowable expression = null; Flowable value = null;
   switch(closureid) {
   case 2: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = BuildPairs(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
   case 1: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = FirstResult(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
   case 0: {
  if(args == Compound.nil)
  {  value = PairFrame.nil; expression = EmptyResult(env.adjoin((Frame)value.getHead()), globals); }
  else { value = KStream.theEmptyStream; }
   break; }
  }
  if(value == KStream.theEmptyStream) 
  { if(exp == VbSymbols.Callxoperator)
  { expression = KStream.theEmptyStream; }
  else if(exp is SymbolAtom) { expression = exp; }
  else throw new OutOfTheLanguageException(exp); }
  return expression;
  }
  public override ClosureAtom getcopy(Environment env) {
   return new AppendClosure(closureid, env, null);
  }
}
}
