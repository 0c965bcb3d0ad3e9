/*
 * Registers a type-constructor atom in an environment and lets it match single-argument compounds.
 * Define builds an instance, whose constructor binds it under VbOperation, then binds it again
 * under the given functor. execbody installs five method closures only when the environment
 * reports itself uninitialized, then rebinds Type on every call. match yields a one-binding frame
 * for a one-element compound and the empty stream otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.Rules {
  using Object=System.Object;using env=Zenletia.Kablok.Runtime.evaluator.environments.Environment;using gdata=Zenletia.Kablok.Runtime.evaluator.Globals;using fbind=Zenletia.Kablok.Runtime.evaluator.environments.Binding;using str=Zenletia.Kablok.Runtime.evaluator.streams;using strg=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;using sat=Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using scmp=Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using kutl=Zenletia.Kablok.Runtime.utils;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  [System.Serializable]
  public class VariableTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
    /// <summary>
    /// Returns whatever defineVariable gives back; by then the constructor has already bound the
    /// same instance under VbOperation in env.
    /// </summary>
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals
    ){
      return env.defineVariable(functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new VariableTypeConstructor(env,globals));
    }
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals
    ){
      // The guard keeps these methods from being redefined on later runs; the four OrClosure
      // instances differ only by the integer 0 to 3, and all five share the same env and globals.
      if(!env.IsInitialized())
      {
        env.defineMethod(CommonSymbols.SetType,new OrClosure(0,env,globals));
        env.defineMethod(CommonSymbols.GetType,new OrClosure(1,env,globals));
        env.defineMethod(CommonSymbols.GetStr,new OrClosure(2,env,globals));
        env.defineMethod(CommonSymbols.ConstExpression,new OrClosure(3,env,globals));
        env.defineMethod(CommonSymbols.ToRes,new AndClosure(0,env,globals));
      }
      // This sits outside the guard, so Type is bound on every execbody call, whether or not the
      // environment was already initialized.
      env.defineVariable(CommonSymbols.Type,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AtomConstants.m68434);
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals
    ){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The test passes only when exp is non-nil and its cdr is nil, that is, a list of exactly
      // one element: (x) binds Param to x, while () or (x y) fall through.
      if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil||exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Param,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return frame;
      }
      // The empty stream signals no match, in contrast to the frame returned above.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Construction has a side effect: it sets type to VbOperation and binds this instance under
    /// that symbol in e, so merely creating one changes e.
    /// </summary>
    public VariableTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(CommonSymbols.AmpNot){
      env=e;
      globals=g;
      type=CommonSymbols.VbOperation;
      e.defineVariable(CommonSymbols.VbOperation,this);
    }
  }
}
