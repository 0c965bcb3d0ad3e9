/*
 * Succeeds with an empty frame when the expression is of type RNumericType and yields the empty
 * stream otherwise; the constructor registers the instance under RNumericOrEnumType, the symbol
 * CrossProductRule also defines.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {

[Serializable]
public class  NullRule : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
 /// <summary>
 /// Defines this instance in e under RNumericOrEnumType, the same symbol stored as its type.
 /// </summary>
 public NullRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
{
this.env=(e);
this.globals=(g);
this.type=(ParserSymbols.RNumericOrEnumType);
this.env.defineVariable(ParserSymbols.RNumericOrEnumType,this);
}
 /// <summary>
 /// No bindings are added, so a successful match has PairFrame.nil as its only result.
 /// </summary>
 public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
if (!AMHelper.isType(ParserSymbols.RNumericType,exp,env,globals))
{
 return KStream.theEmptyStream;
}
{
result = cframe;
 return result;
}
}
}
}
