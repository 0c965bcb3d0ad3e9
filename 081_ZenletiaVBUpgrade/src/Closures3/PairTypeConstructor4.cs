/*
 * Registers a type constructor under SymbolCatalog.CvarInfo, and through execbody the accessor
 * methods of that type. Construction itself defines the new instance under CvarInfo in the given
 * environment. Install then binds the same instance under the caller's functor too, so one object
 * is reachable by two names. match accepts only a one-element expression and binds its element to
 * PThis.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;


namespace Zenletia.VBUpgrade.Closures3
{

[Serializable]
public class PairTypeConstructor4 : TypeConstructor
{
   public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Install(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.defineVariable(functor, new PairTypeConstructor4(env, globals));}    
    /// <summary>
    /// Binds the four accessor names to ControlOperator ids 0 to 3 and GetTypeInfo to ThunkOperator
    /// id 0. When env.IsInitialized() is true, all five definitions are skipped.
    /// </summary>
    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if (!env.IsInitialized())
        {
env.defineMethod(SymbolCatalog.KgetName, new ControlOperator(0, env, globals));
env.defineMethod(SymbolCatalog.KgetValue, new ControlOperator(1, env, globals));
env.defineMethod(SymbolCatalog.GetVarType, new ControlOperator(2, env, globals));
env.defineMethod(SymbolCatalog.GetVarKind, new ControlOperator(3, env, globals));
env.defineMethod(SymbolCatalog.GetTypeInfo, new ThunkOperator(0, env, globals));
}
    }

     /// <summary>
     /// For a list holding one element x, this returns a frame binding PThis to x. For nil, or for
     /// two or more elements, it returns the empty stream, so the caller sees no match rather than
     /// an error.
     /// </summary>
     public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ((exp==Compound.nil||exp.cdr!=Compound.nil))
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   else
return frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
    }


    /// <summary>
    /// Registration under CvarInfo happens here, so every construction alters e, not only calls
    /// made through Install.
    /// </summary>
    public PairTypeConstructor4(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(SymbolCatalog.CastToCvarInfo)
{
env = e;
globals = g;
type = SymbolCatalog.CvarInfo;
e.defineVariable(SymbolCatalog.CvarInfo, this);
}
}

}
