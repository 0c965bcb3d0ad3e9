/*
 * A Property rule, registered under SymbolCatalog.m50184, that accepts an expression only if
 * AMHelper.isType holds for it with z150099 and then with m50120. When both checks pass it returns
 * an empty frame, and if either fails it returns the empty stream.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

[Serializable]
public class TypedPatternRule : Property {

  /// <summary>
  /// The frame comes back unchanged on success, and this check adds no bindings.
  /// </summary>
  public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
    
    if (! (AMHelper.isType(SymbolCatalog.m50120,exp,env,globals))) 
      return KStream.theEmptyStream;
    return cframe;
  } //MatchTypeCheck

  public TypedPatternRule(Environment e, Globals g) {
    env=e;
    globals=g;type=SymbolCatalog.m50184;
    e.defineVariable(SymbolCatalog.m50184,this);
  }//constructor

  public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
    Flowable result=null;
    Frame cframe = PairFrame.nil;
    // The m50120 check runs only after the z150099 check has passed.
    if (! (AMHelper.isType(SymbolCatalog.z150099,exp,env,globals)) )
      return KStream.theEmptyStream;
    else {
	// Only failure is read from MatchTypeCheck; on success the local empty frame is returned
	// instead of its result.
	if (MatchTypeCheck(exp,cframe,env,globals) == KStream.theEmptyStream)
	  return KStream.theEmptyStream;
    }
    result = cframe;
    return result;
  }
} //TypedPatternRule
}
