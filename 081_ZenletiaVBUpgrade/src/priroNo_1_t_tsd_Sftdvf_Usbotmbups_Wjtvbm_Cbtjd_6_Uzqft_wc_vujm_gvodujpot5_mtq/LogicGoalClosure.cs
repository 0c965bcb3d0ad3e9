/*
 * Implements four numbered logic goals as one serializable closure whose id chooses which goal
 * runs. apply() first binds the caller's arguments into a frame, then evaluates the chosen goal
 * body in the closure environment extended by that frame. Goals 0 and 1 call the procedure bound
 * to m50148 and destructure its result with a lazy, backtracking pattern matcher. That matcher
 * builds streams of candidate frames through flatmap and interleave. Those combinators re-enter
 * this object through call() with numeric labels and positional state arrays, so labels and array
 * layouts must stay in step with the GenericInternalFunction and GenericPromise constructions
 * below.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
/// <summary>
/// Closure whose behaviour is chosen entirely by closureid, so that one class can serve several
/// compiled goals.
/// </summary>
[System.Serializable]
public class LogicGoalClosure : ClosureAtom {
 /// <summary>
 /// Selects the branch taken in apply(); the ids handled are 0 to 3.
 /// </summary>
 public int closureid=0;
 /// <summary>
 /// The globals argument is not stored; apply() receives globals on every call instead.
 /// </summary>
 public LogicGoalClosure(int cid,Environment env, Globals globals):
  base(env)
  {
   closureid=cid;
  }
 /// <summary>
 /// Each branch yields either a frame stream or KStream.theEmptyStream; only the head frame of a
 /// successful match is adjoined before the goal body runs.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals){
  Flowable res = null;
  Flowable frame=null;
  switch(this.closureid){
      case 3: {
    frame = this.MatchArgsOfGoal3(args, env, globals);
    if(frame != KStream.theEmptyStream) {
      res = EvaluateGoal3(env.adjoin((Frame)frame.getHead()) ,globals);
    }
    break;
  }
      case 2: {
    frame = this.MatchArgsOfGoal2(args, env, globals);
    if(frame != KStream.theEmptyStream) {
      res = EvaluateGoal2(env.adjoin((Frame)frame.getHead()) ,globals);
    }
    break;
  }
      case 1: {
    frame = this.MatchArgsOfGoal1(args, env, globals);
    if(frame != KStream.theEmptyStream) {
      res = EvaluateGoal1(env.adjoin((Frame)frame.getHead()) ,globals);
    }
    break;
  }
      case 0: {
    frame = this.MatchArgsOfGoal0(args, env, globals);
    if(frame != KStream.theEmptyStream) {
      res = EvaluateGoal0(env.adjoin((Frame)frame.getHead()) ,globals);
    }
    break;
  }
  }
  // No argument match: the end marker yields an empty stream and a bare symbol is passed back
  // unchanged. Any other expression is outside the goal's language and raises an exception.
  if(frame==KStream.theEmptyStream){
   if(exp==SymbolCatalog.EndMarker) {
    res = KStream.theEmptyStream;
   }else{
    if(exp is SymbolAtom){
     res = exp;
    }else{
     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
   }
  }
  return res;
 }
 /// <summary>
 /// Rebinds the same goal id to a different environment; globals is passed as null because the
 /// constructor ignores it.
 /// </summary>
 public override ClosureAtom getcopy(Environment env){
  return new LogicGoalClosure(closureid, env, null);
 }
 /// <summary>
 /// Continuation dispatcher for the matcher. Labels 0 to 2 serve goal 0 and labels 3 to 5 serve
 /// goal 1, mirroring each other, and arg is the frame produced by the preceding stream step.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg){
  Flowable res = null;
  switch(label){
   case 5:
    res = CheckGoal1Key((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break;
   case 4:
    // Resumes the segment scan one position later: state holds the current position, the segment
    // start and the frame as it was before the prefix was bound.
    res = MatchGoal1Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    break;
   case 3:
    res = MatchGoal1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break;
   case 2:
    res = CheckGoal0Key((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break;
   case 1:
    res = MatchGoal0Prefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
    break;
   case 0:
    res = MatchGoal0Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
    break;
  }
  return res;
 }
 /// <summary>
 /// Succeeds only for exactly one argument: nil fails the first test and two or more fail the cdr
 /// test.
 /// </summary>
 public Flowable MatchArgsOfGoal3(Compound exp, Environment env, Globals globals) {
  Frame bindings = PairFrame.nil;
  if(exp==Compound.nil || exp.cdr!=Compound.nil) {}else {
    bindings= bindings.addBinding(new Binding(SymbolCatalog.m49676, exp.car)) ;
    return bindings;
   }
   return KStream.theEmptyStream;
 }public Flowable EvaluateGoal3(Environment env, Globals globals) {
  // The argument is bound but unused; this goal always evaluates to FALSE.
  return Globals.FALSE;
 }public Flowable MatchArgsOfGoal2(Compound exp, Environment env, Globals globals) {
  Frame bindings = PairFrame.nil;
  // Same one-argument rule as goal 3, binding the value under z150513 instead.
  if(exp==Compound.nil || exp.cdr!=Compound.nil) {}else {
    bindings= bindings.addBinding(new Binding(SymbolCatalog.z150513, exp.car)) ;
    return bindings;
   }
   return KStream.theEmptyStream;
 }public Flowable EvaluateGoal2(Environment env, Globals globals) {
  // The four steps must run in this order: each later definition reads a variable defined by the
  // step before it. forceAllSolutions drains each define's stream at once.
  env.defineVariable(SymbolCatalog.z155425, Globals.FALSE).forceAllSolutions();
  env.defineVariable(SymbolCatalog.z150019, MUtils.the_sexecuting(SymbolCatalog.m49784, env.lookupVariable(SymbolCatalog.z149785)).apply(
 env.lookupVariable(SymbolCatalog.z150513).crossCons(Compound.nil)
, null, globals)).forceAllSolutions();
  env.defineVariable(SymbolCatalog.m55426, MUtils.the_sexecuting(SymbolCatalog.z150103, env.lookupVariable(SymbolCatalog.z149785)).apply(
 env.lookupVariable(SymbolCatalog.z150019).crossCons(Compound.nil)
, null, globals)).forceAllSolutions();
  // Overwrites the FALSE placeholder with the result of applying m55426 to the single keyword
  // argument, and that value is returned.
  env.setVariable(SymbolCatalog.z155425, env.lookupVariable(SymbolCatalog.ApplySymbol).apply(
 env.lookupVariable(SymbolCatalog.m55426).crossCons(
Keywords.z155427
.crossCons(Compound.nil))
, null, globals)).forceAllSolutions();
  return env.lookupVariable(SymbolCatalog.z155425);
 }public Flowable MatchArgsOfGoal1(Compound exp, Environment env, Globals globals) {
  Frame bindings = PairFrame.nil;
  // Exactly two arguments are required; the first is m55370 and the second z155371.
  if(exp.Length()==2) {
bindings = bindings.addBinding(new Binding(SymbolCatalog.m55370, exp.car));
exp = exp.cdr;
bindings= bindings.addBinding(new Binding(SymbolCatalog.z155371, exp.car)) ;
exp = exp.cdr;
    return bindings;
   }
   return KStream.theEmptyStream;
 }public Flowable EvaluateGoal1(Environment env, Globals globals) {
  return EvaluateGoal1Body(env,  globals);
 }public Flowable EvaluateGoal1Body(Environment env, Globals globals) {
  // Calls the procedure in m50148 on both arguments and keeps only the first solution as the value
  // to destructure.
  Sexp matched= env.lookupVariable(SymbolCatalog.m50148).apply(
  env.lookupVariable(SymbolCatalog.m55370).crossCons(
  env.lookupVariable(SymbolCatalog.z155371).crossCons(Compound.nil))
  ,null, globals).getHead();
Flowable result=null;
Frame emptyFrame = PairFrame.nil;
// A match yields a frame binding z150153 (elements before the found entry) and m50158 (elements
// after it). The body applies z149699 to their concatenation, which drops the found entry.
if((result = MatchGoal1Pattern(matched,  emptyFrame, env,  globals))!=KStream.theEmptyStream) {
 env = env.adjoin((Frame)result.getHead());
 return env.lookupVariable(SymbolCatalog.z149699).apply(
  env.lookupVariable(SymbolCatalog.z150153).crossAppend(
  env.lookupVariable(SymbolCatalog.m50158).crossAppend(Compound.nil))
  ,null, globals);
}else{
 // With no match, the empty frame is adjoined and the first argument is returned unchanged.
 result = PairFrame.nil;
 env = env.adjoin((Frame)result.getHead());
 return env.lookupVariable(SymbolCatalog.m55370);
}
 }public Flowable MatchGoal1Pattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // The value must be a form headed by m50148; otherwise the stream is empty.
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50148))!=null){
   return MatchGoal1PatternArgs(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
 }public Flowable MatchGoal1PatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
  if(exp!=Compound.nil){
   // The first pattern argument must be a segment to scan; every frame found there is then checked
   // against the remaining arguments through label 5.
   return MatchGoal1Segment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,5, exp.cdr,env,globals));
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable CheckGoal1Key(Compound exp, Frame cframe, Environment env, Globals globals) {
  // Requires exactly one argument after the segment, and it must be equalp to the key bound from
  // the found entry.
  if(exp!=Compound.nil && exp.cdr==Compound.nil && cframe.getBinding(SymbolCatalog.z155377).firstValue().equalp(exp.car))
  {
   return cframe ;
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable MatchGoal1Segment(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // Non-segment values cannot be scanned, so they fail immediately.
  if(exp is SegmentAtom){
   return MatchGoal1SegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable MatchGoal1SegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
  return MatchGoal1Prefix(exp, exp, cframe, env, globals);
 }public Flowable MatchGoal1Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  // Keeps the unextended frame so that retries at later positions start without this call's prefix
  // binding.
  Frame frame = cframe;
  Flowable matchstatus = null;
  // The prefix segment runs from iseg up to exp; it is empty on the first call because both are
  // the same list.
  SegmentAtom obj = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(SymbolCatalog.z150153, obj));
  while(exp!=Compound.nil) {
   if((matchstatus = MatchGoal1Element( exp, cframe, env, globals))!=KStream.theEmptyStream) {
    // Returns this position's solutions interleaved with a lazy retry from the next position, so
    // matches at every position are produced fairly.
    return matchstatus.interleave(new GenericPromise(this,4, exp,iseg,frame,env,globals));
   }
   exp = exp.cdr;
   // Mutates the segment already bound in cframe, so the prefix binding grows with the scan. For a
   // segment [e0 e1 e2] that first matches at e1, z150153 covers [e0].
   obj.setEnd(exp);
  }
  // Here exp is nil, so this returns the empty stream.
  return MatchGoal1Element( exp, cframe, env, globals);
 }public Flowable MatchGoal1Element(Compound exp, Frame cframe, Environment env, Globals globals) {
  if(exp!=Compound.nil){
   // Matches one entry at the head of exp, then label 3 binds the elements after it as the suffix.
   return MatchGoal1Entry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3, exp.cdr,env,globals));
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable MatchGoal1Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
  return BindGoal1Rest(exp, exp, cframe, env, globals);
 }public Flowable BindGoal1Rest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  // Binds m50158 to everything from exp to the end. In the [e0 e1 e2] example it covers [e2].
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158, new SegmentAtom(exp,Compound.nil)));
 }public Flowable MatchGoal1Entry(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z154755))!=null){
   return MatchGoal1EntryArgs(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
 }public Flowable MatchGoal1EntryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
  // An entry needs at least two arguments: the key goes to z155377, the value to m55376 and any
  // remainder to z151845. Fewer arguments give an empty stream.
  if(exp==Compound.nil) {
   return KStream.theEmptyStream;
  }
   cframe = cframe.addBinding(new Binding(SymbolCatalog.z155377, exp.car));
   exp = exp.cdr;
  if(exp==Compound.nil) {
   return KStream.theEmptyStream;
  }
   cframe = cframe.addBinding(new Binding(SymbolCatalog.m55376, exp.car));
   exp = exp.cdr;
  return BindGoal1EntryRest( exp, exp, cframe, env, globals);
 }public Flowable BindGoal1EntryRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.z151845, new SegmentAtom(exp,Compound.nil)));
 }public Flowable MatchArgsOfGoal0(Compound exp, Environment env, Globals globals) {
  Frame bindings = PairFrame.nil;
  // Exactly three arguments: m55370, z155371 and a fallback value m55394.
  if(exp.Length()==3) {
bindings = bindings.addBinding(new Binding(SymbolCatalog.m55370, exp.car));
exp = exp.cdr;
bindings = bindings.addBinding(new Binding(SymbolCatalog.z155371, exp.car));
exp = exp.cdr;
bindings= bindings.addBinding(new Binding(SymbolCatalog.m55394, exp.car)) ;
exp = exp.cdr;
    return bindings;
   }
   return KStream.theEmptyStream;
 }public Flowable EvaluateGoal0(Environment env, Globals globals) {
  Flowable test=null;
// The flag is inverted. A non-FALSE predicate result sets test to FALSE, which selects the lookup,
// while a FALSE result sets TRUE and returns the fallback directly.
if(env.lookupVariable(SymbolCatalog.z151283).apply(
 env.lookupVariable(SymbolCatalog.m55370).crossCons(Compound.nil)
, null, globals).getHead()!=Globals.FALSE) {
 test= Globals.FALSE;
}else test= Globals.TRUE;
  return test.getHead()==Globals.FALSE?EvaluateGoal0Lookup(env, globals):env.lookupVariable(SymbolCatalog.m55394);
 }public Flowable EvaluateGoal0Lookup(Environment env, Globals globals) {
  Sexp matched= env.lookupVariable(SymbolCatalog.m50148).apply(
  env.lookupVariable(SymbolCatalog.m55370).crossCons(
  env.lookupVariable(SymbolCatalog.z155371).crossCons(Compound.nil))
  ,null, globals).getHead();
Flowable result=null;
Frame emptyFrame = PairFrame.nil;
if((result = MatchGoal0Pattern(matched,  emptyFrame, env,  globals))!=KStream.theEmptyStream) {
 env = env.adjoin((Frame)result.getHead());
 // Returns the value part of the entry whose key matched.
 return env.lookupVariable(SymbolCatalog.m55376);
}else{
 result = PairFrame.nil;
 env = env.adjoin((Frame)result.getHead());
 // With no matching entry, the third argument serves as the default result.
 return env.lookupVariable(SymbolCatalog.m55394);
}
 }public Flowable MatchGoal0Pattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // The matcher from here down mirrors goal 1 step for step, using labels 0 to 2 in place of 3 to
  // 5.
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m50148))!=null){
   return MatchGoal0PatternArgs(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
 }public Flowable MatchGoal0PatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
  if(exp!=Compound.nil){
   return MatchGoal0Segment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2, exp.cdr,env,globals));
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable CheckGoal0Key(Compound exp, Frame cframe, Environment env, Globals globals) {
  if(exp!=Compound.nil && exp.cdr==Compound.nil && cframe.getBinding(SymbolCatalog.z155377).firstValue().equalp(exp.car))
  {
   return cframe ;
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable MatchGoal0Segment(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if(exp is SegmentAtom){
   return MatchGoal0SegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable MatchGoal0SegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
  return MatchGoal0Prefix(exp, exp, cframe, env, globals);
 }public Flowable MatchGoal0Prefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  Frame frame = cframe;
  Flowable matchstatus = null;
  SegmentAtom obj = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(SymbolCatalog.z150153, obj));
  while(exp!=Compound.nil) {
   if((matchstatus = MatchGoal0Element( exp, cframe, env, globals))!=KStream.theEmptyStream) {
    // Label 1 resumes this scan at exp.cdr with the pre-prefix frame, as label 4 does for goal 1.
    return matchstatus.interleave(new GenericPromise(this,1, exp,iseg,frame,env,globals));
   }
   exp = exp.cdr;
   obj.setEnd(exp);
  }
  return MatchGoal0Element( exp, cframe, env, globals);
 }public Flowable MatchGoal0Element(Compound exp, Frame cframe, Environment env, Globals globals) {
  if(exp!=Compound.nil){
   return MatchGoal0Entry(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0, exp.cdr,env,globals));
  }else{
   return KStream.theEmptyStream;
  }
 }public Flowable MatchGoal0Rest(Compound exp, Frame cframe, Environment env, Globals globals) {
  return BindGoal0Rest(exp, exp, cframe, env, globals);
 }public Flowable BindGoal0Rest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  // Suffix binding for goal 0; the lookup does not read it, but the frame still records it.
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.m50158, new SegmentAtom(exp,Compound.nil)));
 }public Flowable MatchGoal0Entry(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.z154755))!=null){
   return MatchGoal0EntryArgs(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
 }public Flowable MatchGoal0EntryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
  // Same at-least-two-arguments rule as the goal 1 entry matcher.
  if(exp==Compound.nil) {
   return KStream.theEmptyStream;
  }
   cframe = cframe.addBinding(new Binding(SymbolCatalog.z155377, exp.car));
   exp = exp.cdr;
  if(exp==Compound.nil) {
   return KStream.theEmptyStream;
  }
   cframe = cframe.addBinding(new Binding(SymbolCatalog.m55376, exp.car));
   exp = exp.cdr;
  return BindGoal0EntryRest( exp, exp, cframe, env, globals);
 }public Flowable BindGoal0EntryRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  // Captures any entry arguments after the value; nothing in this closure reads z151845
  // afterwards.
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.z151845, new SegmentAtom(exp,Compound.nil)));
 }
}
}
