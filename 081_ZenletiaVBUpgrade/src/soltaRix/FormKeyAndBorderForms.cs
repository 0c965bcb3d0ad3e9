/*
 * Defines four expression forms for the Kablok runtime, each as a pair: a TypeConstructor that
 * matches the form's argument list and binds its parts, and a ClosureAtom that serves as the
 * form's methods. A constructor's Define binds it under the functor, and its own constructor also
 * binds it under a category symbol. When the environment is not yet initialized, execbody installs
 * closures under ExpressionType and ResTo. Each closure's apply matches its call arguments, then
 * evaluates a body that looks up a result function in the environment and applies it to bound
 * values. On a failed match it returns the empty stream or the expression symbol, or throws; for
 * CallxOperator the border and colour closures instead flatmap their frames through a callback
 * into call.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.soltaRix{
/// <summary>
/// Serves as the ExpressionType method (closureid 0) or the ResTo method (closureid 1) of a
/// FormGetLastKey form, and both accept only an empty argument list.
/// </summary>
[System.Serializable]
public class FormGetLastKeyClosure : ClosureAtom{
 /// <summary>
 /// Applies the function bound to FormGetLastKeyResult to an empty list, so the result depends only
 /// on that binding in env.
 /// </summary>
 public Flowable EvaluateResTo(Environment env, Globals globals){
  return  env.lookupVariable(SymbolCatalog.FormGetLastKeyResult).apply(Compound.nil,  null, globals);
 }

 /// <summary>
 /// Gets the expression type by applying whatever ObjectTypeKey names in env to no arguments.
 /// </summary>
 public Flowable EvaluateExpressionType(Environment env, Globals globals){
  return  env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil,  null, globals);
 }

 /// <summary>
 /// Chooses which body apply runs; it is set once by the constructor and carried over by getcopy.
 /// </summary>
 public int closureid = 0;
 /// <summary>
 /// globals is accepted but not stored; the closure keeps only env through the base class.
 /// </summary>
 public FormGetLastKeyClosure(int cid, Environment env, Globals globals):base(env){
 closureid = cid;
 }
 /// <summary>
 /// Returns the body's result on a match; a closureid other than 0 or 1 leaves frames and result
 /// null, so null is returned.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals){
 Flowable result = null;
 Flowable frames = null;
 bool test;
 switch (closureid)
 {
  case 1:
   // Reference comparison: only the shared Compound.nil instance counts as no arguments, so a call
   // with (k) fails to match.
   test = (!((object) args ==(object) Compound.nil));
   if (!test)
   {
    // The body runs in env adjoined with the head of PairFrame.nil, so no argument is bound.
    frames = PairFrame.nil;
    result = EvaluateResTo(env.adjoin((Frame)(object) frames.getHead()), globals);
   }
   else
   {
    // Marks the failed match; the check after the switch turns it into the return value.
    frames = KStream.theEmptyStream;
   }
   break;
  case 0:
   test = (!((object) args ==(object) Compound.nil));
   if (!test)
   {
    frames = PairFrame.nil;
    result = EvaluateExpressionType(env.adjoin((Frame)(object) frames.getHead()), globals);
   }
   else
   {
    frames = KStream.theEmptyStream;
   }
   break;
 }
 // Failure handling: for CallxOperator the empty stream is returned, a SymbolAtom expression is
 // returned as is, and anything else, null included, throws OutOfTheLanguageException.
 test = (!((object) frames ==(object) KStream.theEmptyStream));
 if (!test)
 {
   test = (!((object) exp ==(object) SymbolCatalog.CallxOperator));
   if (!test)
   {
    result = KStream.theEmptyStream;
   }
   else
   {
    test = (!(exp is SymbolAtom));
    if (!test)
    {
     result = exp;
    }
    else
    {
     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
   }
  }
  return result;
 }

 /// <summary>
 /// Rebinds the same method to another environment; the copy keeps closureid, so it runs the same
 /// body.
 /// </summary>
 public override ClosureAtom getcopy(Environment env){
  return new FormGetLastKeyClosure(this.closureid, env, null);
 }
}
/// <summary>
/// Recognizes a FormGetLastKey form with no arguments and installs its methods in an environment
/// not yet initialized.
/// </summary>
[System.Serializable]
public class FormGetLastKeyConstructor : TypeConstructor{
/// <summary>
/// Binds the new constructor under functor in env and returns whatever defineVariable returns.
/// </summary>
public static Flowable Define(SymbolAtom functor, Environment env, Globals globals){
return env.defineVariable(functor, new FormGetLastKeyConstructor(env, globals));
}

 /// <summary>
 /// The IsInitialized check keeps the two closures from being defined again in an environment
 /// already set up.
 /// </summary>
 public override void execbody(Environment env, Globals globals){
  if (!env.IsInitialized())
  {
   env.defineMethod(SymbolCatalog.ExpressionType, (Flowable) new FormGetLastKeyClosure(0, env, globals));
   env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormGetLastKeyClosure(1, env, globals));
  }
 }
 /// <summary>
 /// A match on the empty list yields an empty frame; any argument at all gives the empty stream,
 /// meaning no match.
 /// </summary>
 public override Flowable match(Compound exp, Environment env, Globals globals){
  Frame frame = PairFrame.nil;
  if (((object)(exp))==((object)(Compound.nil))){ return frame; }
 return KStream.theEmptyStream;
 }

 /// <summary>
 /// Besides storing env and globals, it records RObjectExpression as its type and binds itself to
 /// that symbol in e, so building one changes e.
 /// </summary>
 public FormGetLastKeyConstructor(Environment e, Globals g):base(SymbolCatalog.FormGetLastKey){
  env = e;
  globals = g;
  type = SymbolCatalog.RObjectExpression;
  e.defineVariable(SymbolCatalog.RObjectExpression, this);
 }
}
/// <summary>
/// Has the same two methods as the last-key closure, except that ResTo passes on the key bound by
/// the constructor's match.
/// </summary>
[System.Serializable]
public class FormGetKeycodeClosure : ClosureAtom{
 public Flowable EvaluateResTo(Environment env, Globals globals){
  // Builds a one-element list from KeyName's value and applies FormGetKeycodeResult to it; if
  // match bound KeyName to 27, the call receives (27).
  return  env.lookupVariable(SymbolCatalog.FormGetKeycodeResult).apply(env.lookupVariable(SymbolCatalog.KeyName).crossCons(Compound.nil),  null, globals);
 }

 public Flowable EvaluateExpressionType(Environment env, Globals globals){
  return  env.lookupVariable(SymbolCatalog.ObjectTypeKey).apply(Compound.nil,  null, globals);
 }

 public int closureid = 0;
 public FormGetKeycodeClosure(int cid, Environment env, Globals globals):base(env){
 closureid = cid;
 }
 public override Flowable apply(Compound args, Flowable exp, Globals globals){
 Flowable result = null;
 Flowable frames = null;
 bool test;
 switch (closureid)
 {
  case 1:
   test = (!((object) args ==(object) Compound.nil));
   if (!test)
   {
    frames = PairFrame.nil;
    result = EvaluateResTo(env.adjoin((Frame)(object) frames.getHead()), globals);
   }
   else
   {
    frames = KStream.theEmptyStream;
   }
   break;
  case 0:
   test = (!((object) args ==(object) Compound.nil));
   if (!test)
   {
    frames = PairFrame.nil;
    result = EvaluateExpressionType(env.adjoin((Frame)(object) frames.getHead()), globals);
   }
   else
   {
    frames = KStream.theEmptyStream;
   }
   break;
 }
 test = (!((object) frames ==(object) KStream.theEmptyStream));
 if (!test)
 {
   test = (!((object) exp ==(object) SymbolCatalog.CallxOperator));
   if (!test)
   {
    result = KStream.theEmptyStream;
   }
   else
   {
    test = (!(exp is SymbolAtom));
    if (!test)
    {
     result = exp;
    }
    else
    {
     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
   }
  }
  return result;
 }

 public override ClosureAtom getcopy(Environment env){
  return new FormGetKeycodeClosure(this.closureid, env, null);
 }
}
/// <summary>
/// Accepts exactly one argument and binds it to KeyName for the closures.
/// </summary>
[System.Serializable]
public class FormGetKeycodeConstructor : TypeConstructor{
public static Flowable Define(SymbolAtom functor, Environment env, Globals globals){
return env.defineVariable(functor, new FormGetKeycodeConstructor(env, globals));
}

 public override void execbody(Environment env, Globals globals){
  if (!env.IsInitialized())
  {
   env.defineMethod(SymbolCatalog.ExpressionType, (Flowable) new FormGetKeycodeClosure(0, env, globals));
   env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormGetKeycodeClosure(1, env, globals));
  }
 }
 public override Flowable match(Compound exp, Environment env, Globals globals){
  Frame frame = PairFrame.nil;
  // Rejects both an empty list and a list whose cdr is not nil: (k) matches, while () and (k m)
  // return the empty stream.
  if ((((object)(exp))==((object)(Compound.nil))) ||(! ((object)(exp).cdr ==((object) Compound.nil)))){ return KStream.theEmptyStream;}
  // The argument itself, exp.car, is bound, not the list that holds it.
  frame = frame.addBinding(new Binding(SymbolCatalog.KeyName, (Flowable) exp.car));
  return frame;
 }

 public FormGetKeycodeConstructor(Environment e, Globals g):base(SymbolCatalog.FormGetKeycode){
  env = e;
  globals = g;
  type = SymbolCatalog.RObjectExpression;
  e.defineVariable(SymbolCatalog.RObjectExpression, this);
 }
}
/// <summary>
/// ResTo method for FormBorderType (closureid 0 only); it accepts any argument list and passes it
/// on after the border type.
/// </summary>
[System.Serializable]
public class FormBorderTypeClosure : ClosureAtom{
 /// <summary>
 /// Never rejects the arguments: the whole list, empty included, is bound to Object.
 /// </summary>
 public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
  Frame frame = PairFrame.nil;
  return  MatchSegment(exp, exp, frame, env, globals);
 }

 public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
  // iseg, env and globals go unused; the frame gets one binding of Object to a segment over exp
  // that ends at nil.
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, (Flowable) new SegmentAtom(exp,  Compound.nil)));
 }

 public Flowable EvaluateResTo(Environment env, Globals globals){
  // Conses Type's value onto Object's value appended to nil and applies FormBorderTypeResult; with
  // Type bound to 2, the argument list starts with 2 and continues with Object's segment.
  return  env.lookupVariable(SymbolCatalog.FormBorderTypeResult).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.Object).crossAppend(Compound.nil)),  null, globals);
 }

 /// <summary>
 /// Callback reached through GenericInternalFunction during flatmap; label 0 is the only case, and
 /// state[0] carries the globals captured in apply.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg){
  Flowable switchResult = null;
  switch (label)
  {
   case 0:
    // The adjoined environment passes through the static InternalFunction.addjoinresult field,
    // shared by every caller, before it is used.
    InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
    switchResult = EvaluateResTo(InternalFunction.addjoinresult, (Globals) state[0]);
    break;
   default:
    break;
  }
  return switchResult;
 }

 public int closureid = 0;
 public FormBorderTypeClosure(int cid, Environment env, Globals globals):base(env){
 closureid = cid;
 }
 /// <summary>
 /// Direct calls evaluate against the first frame only; a CallxOperator call maps the body over
 /// every frame in the stream and combines the results with flatmap.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals){
 Flowable result = null;
 Flowable frames = null;
 bool test;
 switch (closureid)
 {
  case 0:
   Flowable stream;
   FormBorderTypeClosure target;
   int label;
   object[] state = new object[1];
   frames = MatchArguments(args, env, globals);
   test = ((object) frames ==(object) KStream.theEmptyStream);
   if (!test)
   {
     test = ((object) exp ==(object) SymbolCatalog.CallxOperator);
     if (!test)
     {
      result = EvaluateResTo(env.adjoin((Frame)(object) frames.getHead()), globals);
     }
     else
     {
      stream = frames;
      target = this;
      label = 0;
      state[0] = globals;
      // The closure itself, label 0 and the globals in state are packed together so flatmap can
      // call back into call for each frame.
      result = stream.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) target, label, state));
     }
    }
    break;
  default:
   break;
 }
 // A closureid other than 0 leaves frames null, which skips this block and returns null.
 test = (!((object) frames ==(object) KStream.theEmptyStream));
 if (!test)
 {
   test = (!((object) exp ==(object) SymbolCatalog.CallxOperator));
   if (!test)
   {
    result = KStream.theEmptyStream;
   }
   else
   {
    test = (!(exp is SymbolAtom));
    if (!test)
    {
     result = exp;
    }
    else
    {
     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
   }
 }
  return result;
 }

 /// <summary>
 /// Copies keep closureid 0 and take the new env; globals is not carried, since the constructor
 /// does not store it.
 /// </summary>
 public override ClosureAtom getcopy(Environment env){
  return new FormBorderTypeClosure(this.closureid, env, null);
 }
}
/// <summary>
/// Recognizes a one-argument FormBorderType property declaration and binds that argument to Type.
/// </summary>
[System.Serializable]
public class FormBorderTypeConstructor : TypeConstructor{
public static Flowable Define(SymbolAtom functor, Environment env, Globals globals){
return env.defineVariable(functor, new FormBorderTypeConstructor(env, globals));
}

 public override void execbody(Environment env, Globals globals){
  if (!env.IsInitialized())
  {
   // Only ResTo is installed for this form; it has no ExpressionType method.
   env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormBorderTypeClosure(0, env, globals));
  }
 }
 public override Flowable match(Compound exp, Environment env, Globals globals){
  Frame frame = PairFrame.nil;
  if ((((object)(exp))==((object)(Compound.nil))) ||(! ((object)(exp).cdr ==((object) Compound.nil)))){ return KStream.theEmptyStream;}
  frame = frame.addBinding(new Binding(SymbolCatalog.Type, (Flowable) exp.car));
  return frame;
 }

 public FormBorderTypeConstructor(Environment e, Globals g):base(SymbolCatalog.FormBorderType){
  env = e;
  globals = g;
  // Registers as an RPropDeclaration, not an RObjectExpression as the key forms do.
  type = SymbolCatalog.RPropDeclaration;
  e.defineVariable(SymbolCatalog.RPropDeclaration, this);
 }
}
/// <summary>
/// Follows the border-type closure step for step, but passes X and applies
/// FormBackDisplayColorResult.
/// </summary>
[System.Serializable]
public class FormBackDisplayColorClosure : ClosureAtom{
 public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
  Frame frame = PairFrame.nil;
  return  MatchSegment(exp, exp, frame, env, globals);
 }

 public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.Object, (Flowable) new SegmentAtom(exp,  Compound.nil)));
 }

 public Flowable EvaluateResTo(Environment env, Globals globals){
  // With X bound to 5, FormBackDisplayColorResult gets a list that starts with 5 and continues
  // with Object's segment of the call arguments.
  return  env.lookupVariable(SymbolCatalog.FormBackDisplayColorResult).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Object).crossAppend(Compound.nil)),  null, globals);
 }

 /// <summary>
 /// Flatmap callback for the CallxOperator path; state[0] holds the globals captured in apply.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg){
  Flowable switchResult = null;
  switch (label)
  {
   case 0:
    InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
    switchResult = EvaluateResTo(InternalFunction.addjoinresult, (Globals) state[0]);
    break;
   default:
    break;
  }
  return switchResult;
 }

 public int closureid = 0;
 public FormBackDisplayColorClosure(int cid, Environment env, Globals globals):base(env){
 closureid = cid;
 }
 /// <summary>
 /// Same control flow as the border-type apply: direct evaluation on the first frame, or a flatmap
 /// over the frames for CallxOperator.
 /// </summary>
 public override Flowable apply(Compound args, Flowable exp, Globals globals){
 Flowable result = null;
 Flowable frames = null;
 bool test;
 switch (closureid)
 {
  case 0:
   Flowable stream;
   FormBackDisplayColorClosure target;
   int label;
   object[] state = new object[1];
   frames = MatchArguments(args, env, globals);
   test = ((object) frames ==(object) KStream.theEmptyStream);
   if (!test)
   {
     test = ((object) exp ==(object) SymbolCatalog.CallxOperator);
     if (!test)
     {
      result = EvaluateResTo(env.adjoin((Frame)(object) frames.getHead()), globals);
     }
     else
     {
      stream = frames;
      target = this;
      label = 0;
      state[0] = globals;
      result = stream.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((DelayedCallInterface) target, label, state));
     }
    }
    break;
  default:
   break;
 }
 test = (!((object) frames ==(object) KStream.theEmptyStream));
 if (!test)
 {
   test = (!((object) exp ==(object) SymbolCatalog.CallxOperator));
   if (!test)
   {
    result = KStream.theEmptyStream;
   }
   else
   {
    test = (!(exp is SymbolAtom));
    if (!test)
    {
     result = exp;
    }
    else
    {
     throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
   }
 }
  return result;
 }

 public override ClosureAtom getcopy(Environment env){
  return new FormBackDisplayColorClosure(this.closureid, env, null);
 }
}
/// <summary>
/// Matches exactly one argument, binds it to X and installs only the ResTo method.
/// </summary>
[System.Serializable]
public class FormBackDisplayColorConstructor : TypeConstructor{
public static Flowable Define(SymbolAtom functor, Environment env, Globals globals){
return env.defineVariable(functor, new FormBackDisplayColorConstructor(env, globals));
}

 public override void execbody(Environment env, Globals globals){
  if (!env.IsInitialized())
  {
   env.defineMethod(SymbolCatalog.ResTo, (Flowable) new FormBackDisplayColorClosure(0, env, globals));
  }
 }
 public override Flowable match(Compound exp, Environment env, Globals globals){
  Frame frame = PairFrame.nil;
  // (c) matches with X bound to c, while () and (c d) return the empty stream.
  if ((((object)(exp))==((object)(Compound.nil))) ||(! ((object)(exp).cdr ==((object) Compound.nil)))){ return KStream.theEmptyStream;}
  frame = frame.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car));
  return frame;
 }

 public FormBackDisplayColorConstructor(Environment e, Globals g):base(SymbolCatalog.FormBackDisplayColor){
  env = e;
  globals = g;
  // Shares the RPropDeclaration category with the border-type constructor and binds itself to that
  // symbol in e.
  type = SymbolCatalog.RPropDeclaration;
  e.defineVariable(SymbolCatalog.RPropDeclaration, this);
 }
}
}
