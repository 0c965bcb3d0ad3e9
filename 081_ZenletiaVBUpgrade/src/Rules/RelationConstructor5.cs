/*
 * Defines a type constructor that matches two-element expressions, binding the first element to
 * Ini and the second to End. It registers itself under VbOperation when built, and
 * DefineConstructor also binds it under the given functor. Once per environment, execbody installs
 * RuleClosure7 instances for GetStr, ConstExpression and ToRes, plus a ReductionClosure for ToRes,
 * and it sets Type from AmpBoolean. Those closures read Ini and End by name, so they depend on the
 * bindings that match produces.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.Rules
{
   [System.Serializable]
public class RelationConstructor5 : TypeConstructor
{
public static Flowable DefineConstructor(SymbolAtom functor,
  Environment env, Globals globals
){
return env.defineVariable(functor, new RelationConstructor5(env,globals));}




public override void execbody(Environment env, Globals globals)
{
    // body of register for RelationConstructor5
    if (!env.IsInitialized())
    {
        env.defineMethod(CommonSymbols.GetStr, new RuleClosure7(0, env, globals));
        env.defineMethod(CommonSymbols.GetStr, new RuleClosure7(1, env, globals));
        env.defineMethod(CommonSymbols.ConstExpression, new RuleClosure7(2, env, globals));
        env.defineMethod(CommonSymbols.ToRes, new RuleClosure7(3, env, globals));
        env.defineMethod(CommonSymbols.ToRes, new ReductionClosure(0, env, globals));
    }
    
    
    // Type is rebound on every run, not only the first, to what AmpBoolean returns when applied to
    // an empty argument list.
    env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil, null, globals));
}

public override Flowable match(Compound exp, Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    // Example: the two-element expression (x y) yields a frame with Ini=x and End=y. Any other
    // length returns the empty stream, which means no match.
    if(exp.Length() == 2){
            cframe = cframe.addBinding(new Binding(CommonSymbols.Ini, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(CommonSymbols.End, exp.car));
            exp = exp.cdr;
            return cframe;
    } else return KStream.theEmptyStream;
}

public RelationConstructor5(Environment e, Globals g) : base(CommonSymbols.AmpTo)
{
    // constructor of TypeConstructor RelationConstructor5

    env = e;
    globals = g;
    type = CommonSymbols.VbOperation;

    //register the constructor in the environment
    e.defineVariable(CommonSymbols.VbOperation, this);
}
}
}
