/*
 * Matches an expression against six keyword symbols as alternatives, accepting either the bare
 * symbol or a typed expression wrapping it. smatch starts from an empty frame, and
 * EvaluateWithPromise tries the AddressVbPoint check first, interleaving its result with a
 * GenericPromise labelled 4. call then walks labels 4 down to 0; each label runs one check and
 * interleaves it with a promise for the next lower label. The promise state holds exp, frame,
 * environment and globals in that order, and call casts them back by the same indices. A
 * successful check yields the frame unchanged, so every match carries no bindings.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Exceptions=Zenletia.Kablok.Runtime.exceptions;
using Parsing=Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures {
[System.Serializable]public class KeywordSequenceMatcher:Property{
public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals){
  Frame cnv=cframe;
  Flowable ret=null;
  ret=MatchSixthKeyword(exp,cframe,env,globals);
  // Label 4 starts the chain at MatchFifthKeyword. cnv is the same frame as cframe, stored so the
  // later checks start from it.
  return (((ret).interleave(new GenericPromise(this,4,(((object)exp)),((object)cnv),((object)env),((object)globals)))));
}public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
  // Succeeds when exp equals the keyword or is a typed expression whose inner expression equals
  // it. For a plain non-matching symbol both tests fail and the empty stream is returned. The
  // other five keyword checks apply the same rule with their own symbol.
  if ((!(exp.equalp(VbSymbolRegistry.AddressPoint))&&!((((exp.typedExpressionp())&&exp.getExpression().equalp(VbSymbolRegistry.AddressPoint)))))){
    return (KStream.theEmptyStream);
  }
  return (cframe);
}public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
  if ((!(exp.equalp(VbSymbolRegistry.AddressPointGs))&&!((((exp.typedExpressionp())&&exp.getExpression().equalp(VbSymbolRegistry.AddressPointGs)))))){
    return (KStream.theEmptyStream);
  }
  return (cframe);
}public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
  if ((!(exp.equalp(VbSymbolRegistry.AddressToGs))&&!((((exp.typedExpressionp())&&exp.getExpression().equalp(VbSymbolRegistry.AddressToGs)))))){
    return (KStream.theEmptyStream);
  }
  return (cframe);
}public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
  if ((!(exp.equalp(VbSymbolRegistry.AddressVbCircle))&&!((((exp.typedExpressionp())&&exp.getExpression().equalp(VbSymbolRegistry.AddressVbCircle)))))){
    return (KStream.theEmptyStream);
  }
  return (cframe);
}public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
  if ((!(exp.equalp(VbSymbolRegistry.AddressVb6Point))&&!((((exp.typedExpressionp())&&exp.getExpression().equalp(VbSymbolRegistry.AddressVb6Point)))))){
    return (KStream.theEmptyStream);
  }
  return (cframe);
}public Flowable MatchSixthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals){
  if ((!(exp.equalp(VbSymbolRegistry.AddressVbPoint))&&!((((exp.typedExpressionp())&&exp.getExpression().equalp(VbSymbolRegistry.AddressVbPoint)))))){
    return (KStream.theEmptyStream);
  }
  return (cframe);
}public override Flowable call(int label, object[] state, Sexp arg){
  Flowable ret=null;
  // Each label maps to one check: 4 to the fifth keyword, 3 to the fourth, 2 to the third, 1 to
  // the second and 0 to the first. The full order tried is therefore sixth, fifth, fourth, third,
  // second, first. Changing a label, or the promise a case creates, reorders or drops
  // alternatives.
  switch (label){case 4:
    {
      // The state is repacked in the same order into the next promise, so all six checks see the
      // same exp and starting frame.
      ret=((MatchFifthKeyword(((Sexp)state[((int)0)]),((Frame)state[((int)1)]),((Environment)state[((int)2)]),((Globals)state[((int)3)])))).interleave(new GenericPromise(this,3,((((Sexp)state[((int)0)]))),((((Frame)state[((int)1)]))),((((Environment)state[((int)2)]))),((((Globals)state[((int)3)])))));
      break;}
    case 3:
    {
      ret=((MatchFourthKeyword(((Sexp)state[((int)0)]),((Frame)state[((int)1)]),((Environment)state[((int)2)]),((Globals)state[((int)3)])))).interleave(new GenericPromise(this,2,((((Sexp)state[((int)0)]))),((((Frame)state[((int)1)]))),((((Environment)state[((int)2)]))),((((Globals)state[((int)3)])))));
      break;}
    case 2:
    {
      ret=((MatchThirdKeyword(((Sexp)state[((int)0)]),((Frame)state[((int)1)]),((Environment)state[((int)2)]),((Globals)state[((int)3)])))).interleave(new GenericPromise(this,1,((((Sexp)state[((int)0)]))),((((Frame)state[((int)1)]))),((((Environment)state[((int)2)]))),((((Globals)state[((int)3)])))));
      break;}
    case 1:
    {
      ret=((MatchSecondKeyword(((Sexp)state[((int)0)]),((Frame)state[((int)1)]),((Environment)state[((int)2)]),((Globals)state[((int)3)])))).interleave(new GenericPromise(this,((int)0),((((Sexp)state[((int)0)]))),((((Frame)state[((int)1)]))),((((Environment)state[((int)2)]))),((((Globals)state[((int)3)])))));
      break;}
    case 0:
    {
      // Label 0 ends the chain: the first-keyword check is returned without interleaving another
      // promise.
      ret=(MatchFirstKeyword(((Sexp)state[((int)0)]),((Frame)state[((int)1)]),((Environment)state[((int)2)]),((Globals)state[((int)3)])));
      break;}

  }
  return (ret);
}public KeywordSequenceMatcher(Environment e, Globals g){
env=e;
globals=g;
type=VbSymbolRegistry.GeometricStructure;
// Construction registers this instance under GeometricStructure, so a later instance built in e
// is tried before it.
e.defineVariable(VbSymbolRegistry.GeometricStructure,(Flowable)(this));
}
public override Flowable smatch(Sexp exp, Environment env, Globals globals){
  { Flowable result=null;
    Frame restFrame=PairFrame.nil;Frame cframe=restFrame;
    result=(EvaluateWithPromise(exp,cframe,env,globals));
    return result;

  }
}
}

}
