/*
 * Defines a one-argument form that binds its single argument to FileName and installs three
 * SequenceClosure methods on an environment. DefineForm binds a new instance under the given
 * functor, and the constructor also binds it under RescueVbExpression, so an instance made through
 * DefineForm is bound twice. execbody keys the methods for ExpressionType, LPrint and ResTo to
 * SequenceClosure ids 0, 1 and 2.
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
[System.Serializable]public class FirstArgumentForm:TypeConstructor{
public static Flowable DefineForm(SymbolAtom functor, Environment env, Globals globals){
  return (env.defineVariable(functor,(Flowable)new FirstArgumentForm(env,globals)));
}public override void execbody(Environment env, Globals globals){
  // When env already reports it is initialized, nothing is defined, so running the body again on
  // that environment leaves the existing methods in place.
  if (!env.IsInitialized()){
    env.defineMethod(VbSymbolRegistry.ExpressionType,((Flowable)new SequenceClosure(((int)0),env,globals)));
    env.defineMethod(VbSymbolRegistry.LPrint,((Flowable)new SequenceClosure(((int)1),env,globals)));
    env.defineMethod(VbSymbolRegistry.ResTo,((Flowable)new SequenceClosure(((int)2),env,globals)));

  }

}public override Flowable match(Compound exp, Environment env, Globals globals){
  { Frame restFrame=PairFrame.nil;Frame cframe=restFrame;
    // Accepts exactly one element, while nil and any list with a second element fail. For (a) the
    // frame gains FileName bound to a, and for (a b) the empty stream is returned.
    if (((exp==Compound.nil)||(exp.cdr!=Compound.nil))){
      return KStream.theEmptyStream;
    } else {
      {
        cframe=(cframe.addBinding(new Binding(VbSymbolRegistry.FileName,((Flowable)exp.car))));

      }

      return cframe;

    }
  }
}public FirstArgumentForm(Environment e, Globals g):base(VbSymbolRegistry.VbExist){
env=e;
globals=g;
// type and the RescueVbExpression binding use one name, the same name SecondArgumentForm registers
// under.
type=VbSymbolRegistry.RescueVbExpression;
e.defineVariable(VbSymbolRegistry.RescueVbExpression,(Flowable)(this));
}
}

}
