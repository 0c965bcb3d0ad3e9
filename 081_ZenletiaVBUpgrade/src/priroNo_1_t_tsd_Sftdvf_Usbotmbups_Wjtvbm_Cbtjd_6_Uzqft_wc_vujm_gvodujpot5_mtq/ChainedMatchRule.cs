/*
 * Two Property rules that accept an expression only when a function found in the environment
 * agrees with it. Each constructor stores the environment and globals, sets the type to
 * SymbolCatalog.m55926 and defines that name in the environment as the new rule. In smatch, the
 * input goes into a fresh frame under SymbolCatalog.m49676. That frame is adjoined to the
 * environment, and the function bound to SymbolCatalog.m55906 (ChainedMatchRule) or
 * SymbolCatalog.m55898 (SequenceMatchRule) is applied to the bound value. Its result stream is
 * turned back into either the binding frame or the empty stream: Globals.FALSE rejects, and any
 * other value accepts. Both classes have the same shape and differ only in the looked-up function.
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
public class ChainedMatchRule:Property {
  public ChainedMatchRule(Environment e, Globals g) {
    env=e;
    globals=g;type=SymbolCatalog.m55926;
    env.defineVariable(SymbolCatalog.m55926,this);
  } //constructor


  public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals) {
    Flowable result;

  // An empty stream means no match, so the function is never called for it.
  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
  result = null;
  // Adjoining the frame lets the function see the m49676 binding made in AddMatchBinding.
  result = 
  ApplyNextRule(env.adjoin((Frame)matchresult),globals);
  // An empty result stays empty, so the function yielding nothing also rejects the input.
  if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
  else if (result.isSingletonStream()) { 
    // For one value, only Globals.FALSE rejects; any other value, boolean or not, accepts, and the
    // frame is returned in place of that value.
    result=(result==Globals.FALSE)?KStream.theEmptyStream:matchresult;
   } else {
    // For several values, each one goes through call with label 0 and the frame in state[0]. Each
    // FALSE becomes the empty stream and each other value becomes the frame.
    result = result.flatmap(new GenericInternalFunction( this, 0, 
	new Object[] { matchresult })); 
  } 
  return result;
  }


  /// <summary>
  /// Label 0 is the only case handled; any other label returns null.
  /// </summary>
  public override Flowable call(int label, Object[] state, Sexp arg) {
  Flowable result=null;

  switch(label) {
  case 0:
    if (arg == Globals.FALSE) return KStream.theEmptyStream;
    result = (Flowable) state[0];
    break;
  }
  return result;
  } //call


  /// <summary>
  /// The value bound to m49676 is crossCons'd onto Compound.nil and passed as the argument list,
  /// with null as the second argument to apply.
  /// </summary>
  public Flowable ApplyNextRule(Environment env, Globals globals) {
  return env.lookupVariable(SymbolCatalog.m55906)
	.apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil),
	       null, globals);
  }


  /// <summary>
  /// Starting from PairFrame.nil means the frame holds only the single m49676 binding.
  /// </summary>
  public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
  Flowable result=null;
  Frame cframe = PairFrame.nil;
  result = ProcessMatchResult(AddMatchBinding(exp,cframe,env,globals),env,globals);
  return result;
  }//smatch


  public Flowable AddMatchBinding(Sexp exp, Frame cframe,
		  Environment env, Globals globals) {
  // The frame returned by addBinding is kept, not the one passed in.
  cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676,(Flowable)exp));
  return cframe;
  } //AddMatchBinding
} //ChainedMatchRule




/// <summary>
/// Same flow as ChainedMatchRule, but the accepting function is looked up under m55898.
/// </summary>
[Serializable]
public class SequenceMatchRule:Property {
  public SequenceMatchRule(Environment e, Globals g) {
    env=e;
    globals=g;type=SymbolCatalog.m55926;
    env.defineVariable(SymbolCatalog.m55926,this);
  } //constructor


  public Flowable ProcessSequenceResult(Flowable matchresult, Environment env, Globals globals) {
    Flowable result;

  if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
  result = null;
  result = 
  ApplySequenceChain(env.adjoin((Frame)matchresult),globals);
  if (result == KStream.theEmptyStream) result = KStream.theEmptyStream;
  else if (result.isSingletonStream()) { 
    result=(result==Globals.FALSE)?KStream.theEmptyStream:matchresult;
   } else {
    // Each FALSE element drops out; every other element maps to the match frame through call label
    // 0.
    result = result.flatmap(new GenericInternalFunction( this, 0, 
	new Object[] { matchresult })); 
  } 
  return result;
  }


  public override Flowable call(int label, Object[] state, Sexp arg) {
  Flowable result=null;

  switch(label) {
  case 0:
    if (arg == Globals.FALSE) return KStream.theEmptyStream;
    result = (Flowable) state[0];
    break;
  }
  return result;
  } //call


  public Flowable ApplySequenceChain(Environment env, Globals globals) {
  return env.lookupVariable(SymbolCatalog.m55898)
	.apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil),
	       null, globals);
  }


  public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
  Flowable result=null;
  Frame cframe = PairFrame.nil;
  result = ProcessSequenceResult(AddSequenceBinding(exp,cframe,env,globals),env,globals);
  return result;
  }//smatch


  public Flowable AddSequenceBinding(Sexp exp, Frame cframe,
		  Environment env, Globals globals) {
  cframe = cframe.addBinding(new Binding(SymbolCatalog.m49676,(Flowable)exp));
  return cframe;
  } //AddSequenceBinding
} //SequenceMatchRule
}
