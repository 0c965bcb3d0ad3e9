/*
 * Implements a closure whose apply picks one of four pattern-matching clauses by closureid. It
 * matches the argument list into a binding frame, then evaluates that clause's body in the closure
 * environment extended with the frame. Matchers return either a Frame or KStream.theEmptyStream.
 * Continuations built as GenericInternalFunction or GenericPromise carry a numeric label and
 * captured state back into call, which dispatches on the label to resume the match or run a body.
 * Clauses 0 and 1 split a string argument into a prefix segment and a fixed four-atom suffix;
 * clause 2 needs a first argument that passes IsString, and clause 3 needs a single typelib
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using SexpressionAtoms = Zenletia.VBUpgrade.Sexpressions.SexpressionAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_lpquj_ibti_mtq
{
 [Serializable]
public class MatchClosure2: ClosureAtom 
{
 /// <summary>
 /// Succeeds only when args holds exactly one element that AMHelper.isType accepts as
 /// TvbsldVbTypelib, returning a fresh frame that binds PTypelib to it. Zero or several arguments,
 /// or a type mismatch, give the empty stream.
 /// </summary>
 public Flowable MatchSingle (Compound exp, Environment env, Globals globals)
 {
  Frame cframe = PairFrame.nil;
  if(!(exp == Compound.nil || exp.cdr != Compound.nil))
  {
  if(AMHelper.isType(LispSymbolCatalog.TvbsldVbTypelib, exp.car, env, globals))
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PTypelib,exp.car));
  else
  return KStream.theEmptyStream;
  return cframe;
  }
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// Body of clause 3, run in env already extended with PTypelib. Both defineVariable steps must
 /// come before the return, because the final call looks up the two names they define.
 /// </summary>
 public Flowable BindAndCollect (Environment env, Globals globals)
 {
  env.defineVariable(LispSymbolCatalog.CompleteTypeName, MUtils.the_sexecuting(LispSymbolCatalog.KGetName, env.lookupVariable(LispSymbolCatalog.PTypelib))
   .apply(Compound.nil, null, globals)).forceAllSolutions();
  // TypelibHash is applied to the two-item list (TypelibHashGetValue, PTypelib), and its result
  // becomes the only argument of CreateMultipleHashtable.
  env.defineVariable(LispSymbolCatalog.MultipleHashtable, env.lookupVariable(LispSymbolCatalog.CreateMultipleHashtable)
   .apply(env.lookupVariable(LispSymbolCatalog.TypelibHash)
   .apply(env.lookupVariable(LispSymbolCatalog.TypelibHashGetValue)
   .crossCons(env.lookupVariable(LispSymbolCatalog.PTypelib)
   .crossCons(Compound.nil)), null, globals)
   .crossCons(Compound.nil), null, globals)).forceAllSolutions();
  // The result is Epair applied to the two values just defined, CompleteTypeName first and
  // MultipleHashtable second.
  return env.lookupVariable(LispSymbolCatalog.Epair).apply(env.lookupVariable(LispSymbolCatalog.CompleteTypeName)
  .crossCons(env.lookupVariable(LispSymbolCatalog.MultipleHashtable).crossCons(Compound.nil)), null, globals);
 }
 /// <summary>
 /// Clause 2 matcher: binds StrProp to the first argument and keeps that frame where ValidateMatch
 /// does not answer FALSE. Continuation label 7 then needs exactly one remaining argument, bound as
 /// MTypeInfo. An empty argument list fails at once.
 /// </summary>
 public Flowable MatchSequenceRest (Compound exp, Environment env, Globals globals)
 {
  Frame cframe = PairFrame.nil;
  if(!(exp == Compound.nil))
  return ApplyMatchResult(BindDatum(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7,exp.cdr, env, globals));
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// Accepts only a one-element remainder, so clause 2 takes exactly two arguments in all; the
 /// binding goes onto the frame from the first step, which already holds StrProp.
 /// </summary>
 public Flowable BindSingleItem (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  if(!(exp == Compound.nil || exp.cdr != Compound.nil))
  {
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.MTypeInfo,exp.car));
  return cframe;
  }
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// matchresult must be a Frame or the empty stream, since it is cast to Frame. A single answer
 /// keeps the frame unless it is Globals.FALSE. A stream of several answers is flatmapped with
 /// label 6, which yields the frame once per non-FALSE answer; for example, answers FALSE then any
 /// other value keep it once.
 /// </summary>
 public Flowable ApplyMatchResult (Flowable matchresult, Environment env, Globals globals)
 {
  if(matchresult == KStream.theEmptyStream)
  return KStream.theEmptyStream;
  Flowable qr;
  qr = null;
  qr = ValidateMatch(env.adjoin((Frame)matchresult), globals);
  if(qr == KStream.theEmptyStream)
  qr = KStream.theEmptyStream;
  else
  if(qr.isSingletonStream())
  if(qr != Globals.FALSE)
  qr = matchresult;
  else
  qr = KStream.theEmptyStream;
  else
  qr = qr.flatmap(new GenericInternalFunction(this, 6,matchresult));
  return qr;
 }
 /// <summary>
 /// Tests the bound StrProp value with the IsString function looked up in env.
 /// </summary>
 public Flowable ValidateMatch (Environment env, Globals globals)
 {
  return env.lookupVariable(LispSymbolCatalog.IsString)
  .apply(env.lookupVariable(LispSymbolCatalog.StrProp).crossCons(Compound.nil), null, globals);
 }
 /// <summary>
 /// Never fails: no check is made on exp here, because the string test happens afterwards in
 /// ApplyMatchResult.
 /// </summary>
 public Flowable BindDatum (Sexp exp, Frame cframe, Environment env, Globals globals)
 {
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.StrProp,exp));
  return cframe;
 }
 /// <summary>
 /// Clause 2 body: TypeInfoHashGetValue2 applied to (StrProp, MTypeInfo).
 /// </summary>
 public Flowable ExtendWithPair (Environment env, Globals globals)
 {
  return env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue2)
  .apply(env.lookupVariable(LispSymbolCatalog.StrProp)
  .crossCons(env.lookupVariable(LispSymbolCatalog.MTypeInfo).crossCons(Compound.nil)), null, globals);
 }
 /// <summary>
 /// Clause 1 matcher: the first argument must be a string whose character list ends in the suffix
 /// checked by MatchQuadruple; label 4 then needs exactly one more argument, bound as MTypeInfo.
 /// </summary>
 public Flowable MatchTail (Compound exp, Environment env, Globals globals)
 {
  Frame cframe = PairFrame.nil;
  if(!(exp == Compound.nil))
  return MatchStringAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4,exp.cdr, env, globals));
  else
  return KStream.theEmptyStream;
 }
 public Flowable BindTrailItem (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  if(!(exp == Compound.nil || exp.cdr != Compound.nil))
  {
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.MTypeInfo,exp.car));
  return cframe;
  }
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// A non-string argument fails here instead of raising an error; a string is passed on as a list
 /// of character atoms.
 /// </summary>
 public Flowable MatchStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
 {
  if(exp is StringAtom)
  return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// Starts the split search with an empty segment whose start and end are both the head of the
 /// list.
 /// </summary>
 public Flowable MatchCharList (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  return MatchSegment(exp, exp, cframe, env, globals);
 }
 /// <summary>
 /// PropName is bound once to seg, whose end setEnd moves forward as exp advances, so it spans the
 /// characters before exp. The first position where MatchQuadruple succeeds returns that frame,
 /// interleaved with a GenericPromise (label 3) that resumes one element later from pframe.
 /// Example: for six characters whose last four match, positions 0 and 1 fail (remainders of 6 and
 /// 5), and position 2 succeeds with a two-character segment.
 /// </summary>
 public Flowable MatchSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
  Frame pframe = cframe;
  Flowable ys = null;
  SegmentAtom seg = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PropName,seg));
 while(exp != Compound.nil)
 {
  if((ys = MatchQuadruple(exp, cframe, env, globals)) != KStream.theEmptyStream)
  return ys.interleave(new GenericPromise(this, 3,exp, iseg, pframe, env, globals));
  exp = exp.cdr;
  seg.setEnd(exp);
 }
  // Last attempt, with the remainder left after the loop has consumed the whole list.
  return MatchQuadruple(exp, cframe, env, globals);
 }
 /// <summary>
 /// Succeeds only when the remainder has exactly four elements equal, in order, to TildeAtom,
 /// LetterSAtom, LetterEAtom and LetterTAtom. It adds no binding and returns cframe as given. Only
 /// a length-4 remainder can pass, so at most one split position per list matches.
 /// </summary>
 public Flowable MatchQuadruple (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  if(exp.Length() == 4)
  {
  if(!exp.car.equalp(SexpressionAtoms.TildeAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  if(!exp.car.equalp(SexpressionAtoms.LetterSAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  if(!exp.car.equalp(SexpressionAtoms.LetterEAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  if(!exp.car.equalp(SexpressionAtoms.LetterTAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  return cframe;
  }
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// Clause 1 body: TypeInfoHashGetValue2 applied to StringName applied to the PropName segment,
 /// then MTypeInfo, then SetAtom.
 /// </summary>
 public Flowable ExpandSegment (Environment env, Globals globals)
 {
  return env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue2)
  .apply(env.lookupVariable(LispSymbolCatalog.StringName)
  .apply(env.lookupVariable(LispSymbolCatalog.PropName).crossAppend(Compound.nil), null, globals)
  .crossCons(env.lookupVariable(LispSymbolCatalog.MTypeInfo).crossCons(SexpressionAtoms.SetAtom.crossCons(Compound.nil))), null, globals);
 }
 /// <summary>
 /// Clause 0 matcher, built like MatchTail but checking the suffix with MatchSegmentCheck and
 /// resuming through labels 0 and 1.
 /// </summary>
 public Flowable MatchSubstitution (Compound exp, Environment env, Globals globals)
 {
  Frame cframe = PairFrame.nil;
  if(!(exp == Compound.nil))
  return MatchAtomText(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1,exp.cdr, env, globals));
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// Fails unless exactly one argument follows the string.
 /// </summary>
 public Flowable BindLeadItem (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  if(!(exp == Compound.nil || exp.cdr != Compound.nil))
  {
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.MTypeInfo,exp.car));
  return cframe;
  }
  else
  return KStream.theEmptyStream;
 }
 public Flowable MatchAtomText (Sexp exp, Frame cframe, Environment env, Globals globals)
 {
  if(exp is StringAtom)
  return MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
  else
  return KStream.theEmptyStream;
 }
 public Flowable MatchCharSequence (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  return MatchSegmentTail(exp, exp, cframe, env, globals);
 }
 /// <summary>
 /// Same split search as MatchSegment, resumed through GenericPromise label 0.
 /// </summary>
 public Flowable MatchSegmentTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
  Frame pframe = cframe;
  Flowable ys = null;
  SegmentAtom seg = new SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new Binding(LispSymbolCatalog.PropName,seg));
 while(exp != Compound.nil)
 {
  if((ys = MatchSegmentCheck(exp, cframe, env, globals)) != KStream.theEmptyStream)
  return ys.interleave(new GenericPromise(this, 0,exp, iseg, pframe, env, globals));
  exp = exp.cdr;
  seg.setEnd(exp);
 }
  return MatchSegmentCheck(exp, cframe, env, globals);
 }
 /// <summary>
 /// Differs from MatchQuadruple only in its second atom, LetterLAtom instead of LetterSAtom.
 /// </summary>
 public Flowable MatchSegmentCheck (Compound exp, Frame cframe, Environment env, Globals globals)
 {
  if(exp.Length() == 4)
  {
  if(!exp.car.equalp(SexpressionAtoms.TildeAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  if(!exp.car.equalp(SexpressionAtoms.LetterLAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  if(!exp.car.equalp(SexpressionAtoms.LetterEAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  if(!exp.car.equalp(SexpressionAtoms.LetterTAtom))
  return KStream.theEmptyStream;
  exp = exp.cdr;
  return cframe;
  }
  else
  return KStream.theEmptyStream;
 }
 /// <summary>
 /// Clause 0 body: same call as ExpandSegment but with LetAtom as the third argument.
 /// </summary>
 public Flowable ExpandSubstitution (Environment env, Globals globals)
 {
  return env.lookupVariable(LispSymbolCatalog.TypeInfoHashGetValue2)
  .apply(env.lookupVariable(LispSymbolCatalog.StringName)
  .apply(env.lookupVariable(LispSymbolCatalog.PropName).crossAppend(Compound.nil), null, globals)
  .crossCons(env.lookupVariable(LispSymbolCatalog.MTypeInfo).crossCons(SexpressionAtoms.LetAtom.crossCons(Compound.nil))), null, globals);
 }
 /// <summary>
 /// label selects the step. state holds the values given after the label when the continuation was
 /// built, in the same order. arg is the stream element being mapped: a frame, or a ValidateMatch
 /// answer for label 6. An unlisted label returns null.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg)
 {
  Flowable qr = null;
 switch (label)
 {
 case 8:
  // Labels 8, 5 and 2 run a clause body for each solution frame, extending the closure's own env.
  // The extended environment passes through the static InternalFunction.addjoinresult, so every
  // user of that field shares it.
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  qr = ExtendWithPair(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
 case 7:
  qr = BindSingleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
  break;
 case 6:
  // Filter step for ApplyMatchResult: state[0] is the candidate frame, kept only when the answer
  // is not FALSE.
  if(arg != Globals.FALSE)
  qr = (Flowable)state[0];
  else
  return KStream.theEmptyStream;
  break;
 case 5:
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  qr = ExpandSegment(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
 case 4:
  qr = BindTrailItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
  break;
 case 3:
  // Resumes the split search one element past the last success, with the original start iseg and
  // the frame from before PropName was bound.
  qr = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
  break;
 case 2:
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  qr = ExpandSubstitution(InternalFunction.addjoinresult, (Globals)state[0]);
  break;
 case 1:
  qr = BindLeadItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
  break;
 case 0:
  qr = MatchSegmentTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
  break;
 }
  return qr;
 }

 /// <summary>
 /// Picks which clause apply runs, 0 to 3; any other value makes apply return null.
 /// </summary>
 public int closureid = 0;
 /// <summary>
 /// globals is not stored, so getcopy can pass null.
 /// </summary>
 public MatchClosure2 (int cid, Environment env, Globals globals):base(env) 
 {
  closureid = cid;
 }
 /// <summary>
 /// With exp equal to CallXOperator, clauses 0 to 2 send every solution frame through a labelled
 /// continuation into the body. Otherwise, and always in clause 3, only the first frame from
 /// getHead is used.
 /// </summary>
 public override Flowable apply (Compound args, Flowable exp, Globals globals)
 {
  Flowable qr = null;
  Flowable result = null;
switch(closureid)
{
case 3:
result = MatchSingle(args, env, globals);
if(result != KStream.theEmptyStream)
  qr = BindAndCollect(env.adjoin((Frame)result.getHead()), globals);
break;
case 2:
result = MatchSequenceRest(args, env, globals);
if(result != KStream.theEmptyStream)
if(exp != LispSymbolCatalog.CallXOperator)
  qr = ExtendWithPair(env.adjoin((Frame)result.getHead()), globals);
else
 qr = result.flatmap(new GenericInternalFunction(this, 8,globals));
break;
case 1:
result = MatchTail(args, env, globals);
if(result != KStream.theEmptyStream)
if(exp != LispSymbolCatalog.CallXOperator)
  qr = ExpandSegment(env.adjoin((Frame)result.getHead()), globals);
else
 qr = result.flatmap(new GenericInternalFunction(this, 5,globals));
break;
case 0:
result = MatchSubstitution(args, env, globals);
if(result != KStream.theEmptyStream)
if(exp != LispSymbolCatalog.CallXOperator)
  qr = ExpandSubstitution(env.adjoin((Frame)result.getHead()), globals);
else
 qr = result.flatmap(new GenericInternalFunction(this, 2,globals));
break;
}
  // On a failed match, CallXOperator gets the empty stream, a SymbolAtom exp is returned as the
  // result, and any other exp raises OutOfTheLanguageException.
  if(result == KStream.theEmptyStream)
  if(exp == LispSymbolCatalog.CallXOperator)
  qr = KStream.theEmptyStream;
  else
  if(exp is SymbolAtom)
  return exp;
  else
  throw new OutOfTheLanguageException(exp);
  return qr;
 }
 /// <summary>
 /// Binds the same clause to another environment.
 /// </summary>
 public override ClosureAtom getcopy (Environment env)
 {
  return new MatchClosure2(this.closureid,env,null);
 }
}

}
