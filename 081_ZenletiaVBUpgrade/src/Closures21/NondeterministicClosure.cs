/*
 * Implements four closure bodies, picked by closureid in apply. Each body first matches its
 * argument list into a frame of bindings. A failed match gives KStream.theEmptyStream, which apply
 * turns into an empty stream, the exp value itself, or an exception. Body 0 splits a string at
 * each dot character, producing one frame per split lazily through interleave and GenericPromise;
 * call resumes that search (label 0) or builds a result per frame (label 1). Bodies 1 and 3 copy a
 * single argument into a variable, and body 2 runs a check with no arguments.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using SBuilder=System.Text.StringBuilder;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures21{
[Serializable]
public class NondeterministicClosure : ClosureAtom {
  /// <summary>
  /// Succeeds only for exactly one argument (non-nil args with a nil tail), binding m67774 to it;
  /// for no arguments or two or more it returns the empty stream as the failure marker.
  /// </summary>
  public Flowable MakeFirstArgFrame(Compound exp, Environment env, Globals globals){
    Frame theframe = PairFrame.nil;
    if(!((exp==Compound.nil || (exp.cdr!=Compound.nil))))
    {
      theframe = theframe.addBinding(new Binding(Symbols.m67774,(Flowable)exp.car));
      return theframe;}
    else {
      return KStream.theEmptyStream;}
  }

  public Flowable AssignFirstArgument(Environment env, Globals globals){
    return env.setVariable(Symbols.m67996,env.lookupVariable(Symbols.m67774));
  }

  public Flowable EvaluateNegatedCheck(Environment env, Globals globals){
    MUtils.the_sexecuting(Symbols.z167767,(env.lookupVariable(Symbols.m67768))).apply((env.lookupVariable(Symbols.z167769)).crossCons(Compound.nil),null,globals).forceAllSolutions();
    // negated is FALSE when applying z167785 to m67716 and the result of calling m67786 gives a
    // non-false head, otherwise TRUE.
    Flowable negated = ((env.lookupVariable(Symbols.z167785))).apply(((env.lookupVariable(Symbols.m67716))).crossCons(((env.lookupVariable(Symbols.m67786))).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE?
      Globals.FALSE
     :
      Globals.TRUE;
    // So the result is TRUE when that check succeeded, and otherwise whatever applying m67696 to
    // z167701 returns.
    return negated.getHead()==Globals.FALSE?
      Globals.TRUE
     :
      ((env.lookupVariable(Symbols.m67696))).apply(((env.lookupVariable(Symbols.z167701))).crossCons(Compound.nil),null,globals);
  }

  /// <summary>
  /// Same one-argument match as MakeFirstArgFrame, but binds m67990.
  /// </summary>
  public Flowable MakeSecondArgFrame(Compound exp, Environment env, Globals globals){
    Frame theframe = PairFrame.nil;
    if(!((exp==Compound.nil || (exp.cdr!=Compound.nil))))
    {
      theframe = theframe.addBinding(new Binding(Symbols.m67990,(Flowable)exp.car));
      return theframe;}
    else {
      return KStream.theEmptyStream;}
  }

  public Flowable AssignSecondArgument(Environment env, Globals globals){
    return env.setVariable(Symbols.z167987,env.lookupVariable(Symbols.m67990));
  }

  /// <summary>
  /// cframe starts empty, so the split bindings are the only ones in each frame produced.
  /// </summary>
  public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals){
    Frame cframe = PairFrame.nil;
    if(!((exp==Compound.nil || (exp.cdr!=Compound.nil))))
    {
      return EvaluateStringAtom(exp.car,cframe,env,globals);}
    else {
      return KStream.theEmptyStream;}
  }

  public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals){
    // Arguments that are not strings fail the match with the empty stream.
    if(exp is StringAtom)
    {
      return EvaluateCharList(((StringAtom)exp).toCharList(),cframe,env,globals);}
    else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals){
    return InterleaveSegments(exp,exp,cframe,env,globals);
  }

  /// <summary>
  /// Scans exp for the next dot while iseg marks the start of the prefix. Example: for the chars
  /// a.b.c, the first frame binds m67960 to a and z167949 to b.c; the promise then resumes after
  /// that dot and yields a.b with c.
  /// </summary>
  public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // rframe keeps the frame without the prefix binding, so a resumed scan binds a fresh segment.
    Frame rframe = cframe;
    Flowable rhead = null;
    SegmentAtom newseg = new SegmentAtom(iseg,exp);
    // The frame holds newseg itself, so setEnd below lengthens the bound prefix as the scan
    // advances.
    cframe = cframe.addBinding(new Binding(Symbols.m67960,(Flowable)newseg));
    while(exp!=Compound.nil) {

      if((rhead = SkipKeywordAndEvaluate(exp,cframe,env,globals))!=KStream.theEmptyStream)
      {
        Flowable pred = rhead;
        Object[] state = new Object[5];
        state[0] = exp;
        state[1] = iseg;
        state[2] = rframe;
        state[3] = env;
        state[4] = globals;
        // Returns the first frame at once; the promise (label 0 in call) continues the scan only
        // when more solutions are pulled.
        return pred.interleave(new GenericPromise(this,0,state));}
      exp = exp.cdr;
      newseg.setEnd(exp);
    }
    // exp is nil here, so this yields the empty stream: no dot lies past the start position.
    return SkipKeywordAndEvaluate(exp,cframe,env,globals);
  }

  public Flowable SkipKeywordAndEvaluate(Compound exp, Frame cframe, Environment env, Globals globals){
    // Matches only when the current character equals DotCharAtom; the dot is left out of the
    // remainder.
    if(!((exp==Compound.nil || !exp.car.equalp((Sexp)SexpConstants.DotCharAtom))))
    {
      exp = exp.cdr;}
    else {
      return KStream.theEmptyStream;}
    return BindRemainingSegment(exp,exp,cframe,env,globals);
  }

public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
    // Binds z167949 to the segment from after the dot to the end of the list and returns the
    // extended frame as one solution.
    return cframe = cframe.addBinding(new Binding(Symbols.z167949,(Flowable)new SegmentAtom(exp,Compound.nil)));
}

  public Flowable BuildResultCombination(Environment env, Globals globals){
    // Each segment is turned into a list by crossAppend onto nil, passed through z167971, and both
    // results become the two arguments of z167783.
    return (env.lookupVariable(Symbols.z167783)).apply(((env.lookupVariable(Symbols.z167971))).apply(((env.lookupVariable(Symbols.m67960))).crossAppend(Compound.nil),null,globals).crossCons((env.lookupVariable(Symbols.z167971)).apply(((env.lookupVariable(Symbols.z167949))).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
  }

/// <summary>
/// Label 0 comes from the GenericPromise in InterleaveSegments and label 1 from the flatmap in
/// apply; other labels return null.
/// </summary>
public override Flowable call( int label , object[] state , Sexp arg){
 Flowable outcome = null;
switch(label)
{
case 1:
  InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
  outcome = BuildResultCombination(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
// Resumes one character past the dot that gave the previous solution, with the same prefix start
// and the frame without a prefix binding.
case 0:outcome = InterleaveSegments(((Compound)state[0]).cdr , (Compound)state[1] , (Frame)state[2] , (Environment)state[3] , (Globals)state[4]);  break;
default: break;}
return outcome;}
public int closureid = 0;
public NondeterministicClosure(int cid, Environment env, Globals globals):base(env){
closureid = cid;
}
public override Flowable apply( Compound args, Flowable exp, Globals globals){
 Flowable outcome = null;
 Flowable pred = null;
switch(closureid)
{
case 3:
  pred = MakeFirstArgFrame(args,env,globals);
  if(pred!=KStream.theEmptyStream)
  {
    outcome = AssignFirstArgument(env.adjoin((Frame)(object)pred.getHead()),globals);}
  break;
case 2:
  if(args==Compound.nil)
  {
    pred = PairFrame.nil;
    // An empty frame lets the body run with no new bindings and skips the failure handling below.
    outcome = EvaluateNegatedCheck(env.adjoin((Frame)(object)pred.getHead()),globals);}
  else {
    pred = KStream.theEmptyStream;}
  break;
case 1:
  pred = MakeSecondArgFrame(args,env,globals);
  if(pred!=KStream.theEmptyStream)
  {
    outcome = AssignSecondArgument(env.adjoin((Frame)(object)pred.getHead()),globals);}
  break;
case 0:
  pred = EvaluateFirstArgument(args,env,globals);
  if(pred!=KStream.theEmptyStream)
  {
    // m67636 in exp asks for all solutions, mapped lazily through call label 1; any other exp uses
    // only the first frame.
    if(exp!=Symbols.m67636)
    {
      outcome = BuildResultCombination(env.adjoin((Frame)(object)pred.getHead()),globals);}
    else {
      Object[] state = new Object[1];
      state[0] = globals;
      outcome = pred.flatmap((InternalFunction)new GenericInternalFunction(this,1,state));}
  }
  break;
default: break;
}
// On a failed match exp decides the result: m67636 gives an empty stream, another symbol is
// returned unchanged, and anything else throws.
if(pred==KStream.theEmptyStream)
{
  if(exp==Symbols.m67636)
  {
    outcome = KStream.theEmptyStream;}
  else if(exp is SymbolAtom)
  {
    outcome = exp;}
  else {
    throw new OutOfTheLanguageException(exp);}
}
return outcome;
}
public override ClosureAtom getcopy(Environment env){
// Rebinds the same body to another environment; null globals is fine because the constructor does
// not store it.
return new NondeterministicClosure(closureid, env, null);}
}
}
