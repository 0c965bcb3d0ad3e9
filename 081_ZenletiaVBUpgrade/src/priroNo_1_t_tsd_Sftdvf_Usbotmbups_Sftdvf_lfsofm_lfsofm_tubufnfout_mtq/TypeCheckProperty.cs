/*
 * Property registered under RExpression that matches an expression exactly when AMHelper.isType
 * reports it as RSpecialStructure. It applies the same test as SecondaryTypeCheckProperty but
 * under a different name.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
[System.Serializable]
public class TypeCheckProperty : Property {

public TypeCheckProperty(Environment e, Globals g) {
env = e;
globals=g;
type=ParserSymbols.RExpression;
e.defineVariable(ParserSymbols.RExpression,this);
}
/// <summary>
/// A failed type test returns the empty stream; a pass returns the empty frame PairFrame.nil,
/// succeeding without bindings.
/// </summary>
public override Flowable smatch(Sexp exp, Environment env, Globals globals)
{
Flowable result = null;
Frame cframe = PairFrame.nil;
if(!AMHelper.isType(ParserSymbols.RSpecialStructure,exp,env,globals))
{
return KStream.theEmptyStream;

}
result=cframe;
return result;

}
}
}
