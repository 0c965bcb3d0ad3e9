/*
 * Matches any expression whose complete name, as SymbolTable reports it, satisfies EndsWith with
 * the constant z170247. Unlike TypedProperty there is no type test: BindSexp always binds Ref to
 * the expression. ResolveMatch then runs the query in the environment extended with that frame and
 * returns the frame on success. The instance registers itself under PActiveControl.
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
public class ValueProperty : Property
{
public Flowable ResolveMatch(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
Flowable result = null;
result = ApplyPatternQuery(env.adjoin(matchresult), globals);
if(result == KStream.theEmptyStream)
result = KStream.theEmptyStream;
else{
// With one answer, non-FALSE returns the frame and FALSE means no match. Several answers each go
// through call with label 0.
if(result.isSingletonStream())
if(result != Globals.FALSE){ return matchresult;
} else return KStream.theEmptyStream;
else result = result.flatmap(new GenericInternalFunction(this, 0, matchresult) );
}
return result;
}


public Flowable ApplyPatternQuery(Environment env, Globals globals)
{
// The constant is the first argument to EndsWith, and the complete name of Ref is the second.
return env.lookupVariable(CommonSymbols.EndsWith).apply(((Sexp)AtomConstants.z170247).crossCons(MUtils.the_sexecuting(CommonSymbols.GetCompleteNameSafe, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Ref).crossCons(Compound.nil), null,globals).crossCons(Compound.nil)), null,globals);
}


public Flowable BindSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The binding is unconditional, so the empty-stream check at the start of ResolveMatch never
// triggers on this path.
cframe = cframe.addBinding(new Binding(CommonSymbols.Ref, exp));
return cframe;
}




public override Flowable call(int label, object[] state, Sexp arg)
{
  Flowable result = null;
  switch(label){ 
     // A non-FALSE answer yields the frame kept in state[0], and FALSE drops it.
     case 0  :if(arg != Globals.FALSE){ result = (Flowable)state[0];
}else return KStream.theEmptyStream;
break;
 } 
return result;
}


public ValueProperty(Environment e, Globals g)
{

    env = e;
    globals = g;
    type = CommonSymbols.PActiveControl;

    //register the constructor in the environment
    e.defineVariable(CommonSymbols.PActiveControl, this);
}

public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{
Flowable result = null;
Frame cframe = PairFrame.nil;
result = ResolveMatch(BindSexp(exp, cframe, env, globals), env, globals);
return result;
}


}
}
