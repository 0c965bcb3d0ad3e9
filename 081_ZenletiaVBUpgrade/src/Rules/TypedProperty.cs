/*
 * Matches an expression only if it is of type Vb6Ref and the symbol-table query on its type
 * succeeds. smatch binds Ref to the expression through BindIfType. ResolveTypedMatch then runs
 * QueryTypeCheck in the environment extended with that frame, and returns the frame when the check
 * holds. The instance registers itself under PVbControl when constructed.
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
public class TypedProperty : Property
{
public Flowable ResolveTypedMatch(Flowable matchresult, Environment env, Globals globals)
{
if(matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
Flowable result = null;
result = QueryTypeCheck(env.adjoin(matchresult), globals);
if(result == KStream.theEmptyStream)
result = KStream.theEmptyStream;
else{
// A single answer decides at once: any value other than FALSE returns the binding frame, and FALSE
// gives no match. Several answers are flatmapped through call with label 0 and the frame.
if(result.isSingletonStream())
if(result != Globals.FALSE){ return matchresult;
} else return KStream.theEmptyStream;
else result = result.flatmap(new GenericInternalFunction(this, 0, matchresult) );
}
return result;
}


public Flowable QueryTypeCheck(Environment env, Globals globals)
{
// Looks up the type of Ref in SymbolTable and takes that type's complete name via
// GetCompleteNameSafe. It then asks TypeInheritsCompleteName about that name together with the
// constant m70238.
return env.lookupVariable(CommonSymbols.TypeInheritsCompleteName).apply(MUtils.the_sexecuting(CommonSymbols.GetCompleteNameSafe, env.lookupVariable(CommonSymbols.SymbolTable)).apply(MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Ref).crossCons(Compound.nil), null,globals).crossCons(Compound.nil), null,globals).crossCons(((Sexp)AtomConstants.m70238).crossCons(Compound.nil)), null,globals);
}


public Flowable BindIfType(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// A failed type test returns the empty stream, so ResolveTypedMatch stops before running any
// query.
if(AMHelper.isType(CommonSymbols.Vb6Ref, exp, env, globals))
cframe = cframe.addBinding(new Binding(CommonSymbols.Ref, exp));
else return KStream.theEmptyStream;
return cframe;
}




public override Flowable call(int label, object[] state, Sexp arg)
{
  Flowable result = null;
  switch(label){ 
     // Per-answer step of the flatmap: a non-FALSE answer yields the frame stored in state[0], and
     // FALSE yields the empty stream.
     case 0  :if(arg != Globals.FALSE){ result = (Flowable)state[0];
}else return KStream.theEmptyStream;
break;
 } 
return result;
}



    

public TypedProperty(Environment e, Globals g)
{

    env = e;
    globals = g;
    type = CommonSymbols.PVbControl;

    //register the constructor in the environment
    e.defineVariable(CommonSymbols.PVbControl, this);
}

public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{
Flowable result = null;
Frame cframe = PairFrame.nil;
result = ResolveTypedMatch(BindIfType(exp, cframe, env, globals), env, globals);
return result;
}


}
}
