/*
 * Matches an expression that wfeFunctorCheckExpression accepts for the SemiColon functor and that
 * carries no arguments. Success yields an empty binding frame, and failure yields the empty
 * stream. smatch starts from PairFrame.nil, MatchFunctorForm does the functor check, and
 * MatchNoArguments requires the rest of the list to be empty. Construction registers the matcher
 * under RExpression in the given environment.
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
[System.Serializable]public class FunctorFormMatcher:Property{
public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals){
  // A null result means the functor check failed. Otherwise the returned value replaces exp and is
  // cast to Compound, so its cdr holds the arguments.
  if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,VbSymbolRegistry.SemiColon))==null){
    return (KStream.theEmptyStream);
  }
  return (MatchNoArguments(((Compound)(exp)).cdr,cframe,env,globals));
}public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
  // Any argument fails the match. With none, the incoming frame is returned unchanged and carries
  // no bindings.
  if ((exp==Compound.nil)){
    return (cframe);
  } else {
    return (KStream.theEmptyStream);
  }
}public FunctorFormMatcher(Environment e, Globals g){
env=e;
globals=g;
type=VbSymbolRegistry.RExpression;
e.defineVariable(VbSymbolRegistry.RExpression,(Flowable)(this));
}
public override Flowable smatch(Sexp exp, Environment env, Globals globals){
  { Flowable result=null;
    Frame restFrame=PairFrame.nil;Frame cframe=restFrame;
    result=(MatchFunctorForm(exp,cframe,env,globals));
    return result;

  }
}
}

}
