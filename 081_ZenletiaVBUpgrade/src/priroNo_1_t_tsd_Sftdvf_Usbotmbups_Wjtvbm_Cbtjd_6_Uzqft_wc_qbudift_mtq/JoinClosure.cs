/*
 * Four fixed argument patterns are recognised, chosen by the closure id, and each turns a matching
 * call into a call of a function looked up in the environment. apply matches the arguments against
 * the chosen pattern to get a binding frame. It then either evaluates the target call once in the
 * environment extended by the first frame or, when the caller passes Symbols.CallXOperator,
 * flatmaps over the frame stream through call, whose label picks the matching continuation. Id 3
 * uses label 4, id 2 label 3, id 1 label 2 and id 0 label 0, while label 1 is the inner step of
 * the id 1 match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq{
[Serializable]
public class JoinClosure : ClosureAtom {
#region BindHeadThenDispatch
  /// <summary>
  /// Matches a list of exactly two elements: the first is bound to X, and the second must be a
  /// PercentTodo form whose arguments become the segment bound to Comment. For (a (PercentTodo b
  /// c)) the frame holds X = a and Comment = segment (b c); an empty list, a single element or
  /// three elements give the empty stream.
  /// </summary>
  public Flowable BindHeadThenDispatch(Compound exp, Environment env, Globals globals)
  {Frame acc = PairFrame.nil;
bool test1146817 = exp == Compound.nil; if (!test1146817){

    acc = acc.addBinding(new Binding(Symbols.X, exp.car));

    exp = exp.cdr;}else{return KStream.theEmptyStream;
}
// Once the head is consumed, exactly one element must remain; nil or a longer tail rejects the
// match.
test1146817 = exp == Compound.nil || exp.cdr != Compound.nil; if (!test1146817){return DispatchFunctorTail(exp.car,acc,env,globals);
}else{return KStream.theEmptyStream;
}
}



  public Flowable DispatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals){
// WfeHelper returns null when the functor check fails; otherwise the result is cast to Compound
// and its cdr, the form's arguments, is carried forward.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentTodo)) != null){return BindSegmentFrame(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;
}
}



  public Flowable BindSegmentFrame(Compound exp,Frame cframe,Environment env,Globals globals){
return AddSegmentBinding(exp,exp,cframe,env,globals);
}



  /// <summary>
  /// The extended frame itself is returned as the result stream, so a successful match yields a
  /// single binding frame.
  /// </summary>
  public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
return cframe = cframe.addBinding(new Binding(Symbols.Comment, new SegmentAtom(exp,Compound.nil)));
}



  /// <summary>
  /// Expects an environment already extended with the matched frame; the Comment segment is passed
  /// through crossAppend with nil and handed as the argument list to the function bound to
  /// PercentTodo, with a null expression argument.
  /// </summary>
  public Flowable ApplyWithEmptySegment(Environment env,Globals globals){
return env.lookupVariable(Symbols.PercentTodo).apply(env.lookupVariable(Symbols.Comment).crossAppend(Compound.nil),null,globals);
}
#endregion

#region BindHeadThenDispatchTwo
  /// <summary>
  /// Same two-element match as BindHeadThenDispatch, but the second element must be a
  /// PercentSlashSlash form.
  /// </summary>
  public Flowable BindHeadThenDispatchTwo(Compound exp, Environment env, Globals globals)
  {Frame acc = PairFrame.nil;
bool test1146844 = exp == Compound.nil; if (!test1146844){

    acc = acc.addBinding(new Binding(Symbols.X, exp.car));

    exp = exp.cdr;}else{return KStream.theEmptyStream;
}
test1146844 = exp == Compound.nil || exp.cdr != Compound.nil; if (!test1146844){return DispatchFunctorTailTwo(exp.car,acc,env,globals);
}else{return KStream.theEmptyStream;
}
}



  public Flowable DispatchFunctorTailTwo(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentSlashSlash)) != null){return BindSegmentFrameTwo(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;
}
}



  public Flowable BindSegmentFrameTwo(Compound exp,Frame cframe,Environment env,Globals globals){
return AddSegmentBindingTwo(exp,exp,cframe,env,globals);
}



  public Flowable AddSegmentBindingTwo(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
return cframe = cframe.addBinding(new Binding(Symbols.Comment, new SegmentAtom(exp,Compound.nil)));
}



  public Flowable ApplyWithEmptySegmentTwo(Environment env,Globals globals){
// The matching step checks for PercentSlashSlash, while the call target here is the function bound
// to PercentRem.
return env.lookupVariable(Symbols.PercentRem).apply(env.lookupVariable(Symbols.Comment).crossAppend(Compound.nil),null,globals);
}
#endregion

#region FlatMapOverRest
  /// <summary>
  /// Matches a list whose first element is a bare Nop form and whose rest holds one more element.
  /// The head check runs first on an empty frame, then each frame it yields is passed with the rest
  /// list to AddHeadBinding through label 1 of call.
  /// </summary>
  public Flowable FlatMapOverRest(Compound exp, Environment env, Globals globals)
  {Frame acc = PairFrame.nil;
if (exp != Compound.nil){Flowable evframe1146838 = this.DispatchFunctorHead (exp.car,acc,env,globals);return evframe1146838.flatmap(new GenericInternalFunction(this,1,new object[] { exp.cdr, env, globals }));
}else{return KStream.theEmptyStream;
}
}



  /// <summary>
  /// Continuation of FlatMapOverRest: the remaining list must hold exactly one element, which is
  /// bound to X in the incoming frame; otherwise the empty stream.
  /// </summary>
  public Flowable AddHeadBinding(Compound exp,Frame cframe,Environment env,Globals globals){
bool test1146836 = exp == Compound.nil || exp.cdr != Compound.nil; if (!test1146836){

    cframe = cframe.addBinding(new Binding(Symbols.X, exp.car));

    return cframe;}else{return KStream.theEmptyStream;
}
}



  public Flowable DispatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Nop)) != null){return ReturnFrameIfEmpty(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;
}
}



  /// <summary>
  /// A Nop form with any arguments is rejected; only the bare form passes the frame on.
  /// </summary>
  public Flowable ReturnFrameIfEmpty(Compound exp,Frame cframe,Environment env,Globals globals){
if (exp == Compound.nil){return cframe;}else{return KStream.theEmptyStream;
}
}



  /// <summary>
  /// Calls the function bound to Nop with an empty argument list; X is reachable only through the
  /// extended environment, not as an argument.
  /// </summary>
  public Flowable ApplyWithNoArgs(Environment env,Globals globals){
return env.lookupVariable(Symbols.Nop).apply(Compound.nil,null,globals);
}
#endregion

#region BindHeadThenDispatchThird
  public Flowable BindHeadThenDispatchThird(Compound exp, Environment env, Globals globals)
  {Frame acc = PairFrame.nil;
bool test1146829 = exp == Compound.nil; if (!test1146829){

    acc = acc.addBinding(new Binding(Symbols.X, exp.car));

    exp = exp.cdr;}else{return KStream.theEmptyStream;
}
test1146829 = exp == Compound.nil || exp.cdr != Compound.nil; if (!test1146829){return DispatchFunctorTailThird(exp.car,acc,env,globals);
}else{return KStream.theEmptyStream;
}
}



  public Flowable DispatchFunctorTailThird(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Todo)) != null){return BindSegmentFrameThird(((Compound)exp).cdr,cframe,env,globals);}else{return KStream.theEmptyStream;
}
}



  public Flowable BindSegmentFrameThird(Compound exp,Frame cframe,Environment env,Globals globals){
return AddSegmentBindingThird(exp,exp,cframe,env,globals);
}



  public Flowable AddSegmentBindingThird(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
return cframe = cframe.addBinding(new Binding(Symbols.Comment, new SegmentAtom(exp,Compound.nil)));
}



  public Flowable ApplyWithEmptySegmentThird(Environment env,Globals globals){
return env.lookupVariable(Symbols.Todo).apply(env.lookupVariable(Symbols.Comment).crossAppend(Compound.nil),null,globals);
}
#endregion

#region Dispatch
  /// <summary>
  /// Selects which of the four patterns apply uses; getcopy carries it over.
  /// </summary>
  public int closureid = 0;
  public JoinClosure(int cid, Environment env, Globals globals) : base(env)
  { this.closureid = cid; }

  /// <summary>
  /// Continuation entry used by the flatmaps. Labels 0, 2, 3 and 4 extend the closure's environment
  /// with the frame at the head of arg, also stored in InternalFunction.addjoinresult, and take
  /// Globals from state[0]. Label 1 instead reads the rest list, environment and Globals from
  /// state[0..2] and treats arg as the frame. Any other label returns null.
  /// </summary>
  public override Flowable call(int label, Object[] state, Sexp arg)
  {Flowable retval = null;
switch(label){
case 4:
retval=ApplyWithEmptySegment(InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()),(Globals)state[0]);break;
case 3:
retval=ApplyWithEmptySegmentTwo(InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()),(Globals)state[0]);break;
case 2:
retval=ApplyWithNoArgs(InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()),(Globals)state[0]);break;
case 1:
retval=AddHeadBinding((Compound)state[0],(Frame) arg,(Environment)state[1],(Globals)state[2]);break;
case 0:
retval=ApplyWithEmptySegmentThird(InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead()),(Globals)state[0]);break;}
return retval;
}

  /// <summary>
  /// exp acts as a mode flag: Symbols.CallXOperator asks for every frame to be processed lazily
  /// through call, and any other value evaluates only against the head frame of the match.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {Flowable retVal = null, retOutput = null; bool test = true;
switch(this.closureid){
case 3:
retOutput = BindHeadThenDispatch(args,env,globals);
// Any non-empty match result goes on to the call step; only the empty stream falls through to the
// handling below.
test = retOutput == KStream.theEmptyStream; 
if (!test) {
              test = exp == Symbols.CallXOperator;
              if (!test) {retVal = ApplyWithEmptySegment(env.adjoin((Frame)retOutput.getHead()), globals);}
              else{retVal = retOutput.flatmap(new GenericInternalFunction(this,4,new object[] { globals }));}}
break;
case 2:
retOutput = BindHeadThenDispatchTwo(args,env,globals);
test = retOutput == KStream.theEmptyStream; 
if (!test) {
              test = exp == Symbols.CallXOperator;
              if (!test) {retVal = ApplyWithEmptySegmentTwo(env.adjoin((Frame)retOutput.getHead()), globals);}
              else{retVal = retOutput.flatmap(new GenericInternalFunction(this,3,new object[] { globals }));}}
break;
case 1:
retOutput = FlatMapOverRest(args,env,globals);
test = retOutput == KStream.theEmptyStream; 
if (!test) {
              test = exp == Symbols.CallXOperator;
              if (!test) {retVal = ApplyWithNoArgs(env.adjoin((Frame)retOutput.getHead()), globals);}
              else{retVal = retOutput.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));}}
break;
case 0:
retOutput = BindHeadThenDispatchThird(args,env,globals);
test = retOutput == KStream.theEmptyStream; 
if (!test) {
              test = exp == Symbols.CallXOperator;
              if (!test) {retVal = ApplyWithEmptySegmentThird(env.adjoin((Frame)retOutput.getHead()), globals);}
              else{retVal = retOutput.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));}}
break;
}
// Runs only when no frame matched. With CallXOperator the result is the empty stream; a SymbolAtom
// exp is returned unchanged; any other exp, including null, raises OutOfTheLanguageException. An
// id outside 0 to 3 leaves retOutput null, which skips this block, so null is returned.
test = retOutput != KStream.theEmptyStream;
if (!test){
test = exp != Symbols.CallXOperator;
if (!test){
retVal = KStream.theEmptyStream;}
else{
test = !(exp is SymbolAtom);
if (!test){retVal = exp;}
else{
throw new OutOfTheLanguageException(exp);}}
}
return retVal;
}
#endregion

  /// <summary>
  /// The copy keeps the id but binds to the given environment; the constructor ignores Globals, so
  /// null is passed.
  /// </summary>
  public override ClosureAtom getcopy(Environment env)
  {
  return new JoinClosure(this.closureid,env,null);
  }
}
}
