/*
 * Defines a one-argument form that binds its single argument to Handle and installs three
 * DispatchClosure methods on an environment. DefineForm binds a new instance under the given
 * functor. The constructor also binds it under RescueVbExpression, the same name FirstArgumentForm
 * uses. Handle, the name match binds, is the name DispatchClosure.InvokeChained looks up.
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
[System.Serializable]public class SecondArgumentForm:TypeConstructor{
public static Flowable DefineForm(SymbolAtom functor, Environment env, Globals globals){
  return (env.defineVariable(functor,(Flowable)new SecondArgumentForm(env,globals)));
}public override void execbody(Environment env, Globals globals){
  // The DispatchClosure ids follow the method order. Id 0, for ExpressionType, runs InvokeNullary;
  // id 1, for LPrint, returns the default value; id 2, for ResTo, runs InvokeChained. Nothing is
  // defined when env already reports it is initialized.
  if (!env.IsInitialized()){
    env.defineMethod(VbSymbolRegistry.ExpressionType,((Flowable)new DispatchClosure(((int)0),env,globals)));
    env.defineMethod(VbSymbolRegistry.LPrint,((Flowable)new DispatchClosure(((int)1),env,globals)));
    env.defineMethod(VbSymbolRegistry.ResTo,((Flowable)new DispatchClosure(((int)2),env,globals)));

  }

}public override Flowable match(Compound exp, Environment env, Globals globals){
  { Frame restFrame=PairFrame.nil;Frame cframe=restFrame;
    // Exactly one element is accepted. For (h) the frame gains Handle bound to h, while nil or (h
    // k) give the empty stream.
    if (((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
      return KStream.theEmptyStream;
    } else {
      {
        cframe=(cframe.addBinding(new Binding(VbSymbolRegistry.Handle,((Flowable)exp.car))));

      }

      return cframe;

    }
  }
}public SecondArgumentForm(Environment e, Globals g):base(VbSymbolRegistry.VbEof){
env=e;
globals=g;
type=VbSymbolRegistry.RescueVbExpression;
e.defineVariable(VbSymbolRegistry.RescueVbExpression,(Flowable)(this));
}
}

}
