/*
 * A Property rule, registered under SymbolCatalog.m50184, that matches a list whose first element
 * is a marker symbol. smatch passes the input to WfeHelper.wfeCheckExpression, and a null result
 * means no match. For a non-empty list, MatchFirstElement interleaves the close-marker test with a
 * promise that runs the open-marker test later through call label 0. Every frame either test
 * yields is flatmapped through call label 1 into MatchSegment, which binds SegmentKey to the rest
 * of the list. For example, in (a b c) with a equal to z149879, the frame gains SegmentKey bound
 * to a SegmentAtom over (b c).
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

[Serializable]
public class ExpressionSequenceRule:Property {
  public ExpressionSequenceRule(Environment e, Globals g) {
    env=e;
    globals=g;type=SymbolCatalog.m50184;
    env.defineVariable(SymbolCatalog.m50184,this);
  } //constructor
  
  public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
    Flowable result=null;
    Frame cframe = PairFrame.nil;
    result = MatchExpression(exp,cframe,env,globals);

    return result;
  } //smatch

  public Flowable MatchExpression(Sexp exp, Frame cframe, 
				   Environment env, Globals globals) {
    // exp is replaced by the checked result, and the cast to Compound on the next line relies on
    // it.
    if ((exp = WfeHelper.wfeCheckExpression(exp))!=null) {
      return MatchSequenceTail(
      (Compound) exp,
      cframe,env,globals);
    } else return KStream.theEmptyStream;
   
  } //MatchExpression

  public Flowable MatchSequenceTail
  (Compound exp, Frame cframe, Environment env, Globals globals) {
    // The nil list gives the empty stream, so an empty list never matches.
    if (exp != Compound.nil) {
      // The state order {cdr, env, globals} must match what call case 1 reads from state[0],
      // state[1] and state[2]; the frame arrives as arg.
      return MatchFirstElement(exp.car,cframe,env,globals) 
	  .flatmap(
	      new GenericInternalFunction(
		this,1,
		new Object[] {exp.cdr, env, globals}));
    } else return KStream.theEmptyStream;
  } //MatchSequenceTail

  public Flowable MatchCloseMarker(
  Sexp exp, Frame cframe, Environment env, Globals globals) {
    // An element passes if it equals z149879 directly or is a typed expression wrapping z149879;
    // otherwise there is no match.
    if (! (exp.equalp(SymbolCatalog.z149879)
	   || (exp.typedExpressionp() &&
	       exp.getExpression().equalp(SymbolCatalog.z149879)))) 
	return KStream.theEmptyStream;
    return cframe;
  } //MatchCloseMarker


  public Flowable MatchOpenMarker
  (Sexp exp, Frame cframe, Environment env, Globals globals) {
    // Same test as MatchCloseMarker, but against z150127.
    if (! (exp.equalp(SymbolCatalog.z150127)
	   || (exp.typedExpressionp() &&
	       exp.getExpression().equalp(SymbolCatalog.z150127)))) 
	return KStream.theEmptyStream;

    return cframe;
  } //MatchOpenMarker

  public Flowable MatchFirstElement(Sexp exp, Frame cframe, 
				   Environment env, Globals globals) {
    // The promise captures cframe1, and call case 0 passes it to MatchOpenMarker as the starting
    // frame.
    Frame cframe1=cframe;
    Flowable result = null;
    
    // The close-marker result comes first, and interleave merges it with the deferred open-marker
    // result.
    result = MatchCloseMarker(exp,cframe,env,globals);
    return result 
    .interleave(
      new GenericPromise(
		this,0,
		new Object[] {exp, cframe1, env, globals}));
  } //MatchFirstElement

  public Flowable MatchSegment(Compound exp, Frame cframe, 
	  Environment env, Globals globals) {
  return BindSegment(exp,exp,cframe, env,globals);
  } //MatchSegment

  public Flowable BindSegment
    (Compound exp, Compound iseg, 
      Frame cframe, Environment env, Globals globals) {
  // The SegmentAtom is built from exp and Compound.nil, so it covers the whole remaining tail.
  cframe=cframe.addBinding(new Binding(SymbolCatalog.SegmentKey,new SegmentAtom(exp,Compound.nil))); 

  return cframe;
  } //BindSegment


  /// <summary>
  /// Label 1 is the continuation from MatchSequenceTail, and label 0 is the promise from
  /// MatchFirstElement; any other label returns null.
  /// </summary>
  public override Flowable call
  (int label, Object[] state, Sexp arg) {
  Flowable result=null;
  
  switch(label) {
  case 1:
    result = MatchSegment((Compound) state[0],
		      (Frame) arg, 
		      (Environment)state[1],
		      (Globals)state[2]);
    break;

  case 0:
    result=MatchOpenMarker(
		   (Sexp) state[0], // what to bind
		   (Frame) state[1], // the frame with bindings
		   (Environment)state[2],
		   (Globals)state[3]);
    break;
  } // switch
  return result;
  } //call
} //ExpressionSequenceRule
}
