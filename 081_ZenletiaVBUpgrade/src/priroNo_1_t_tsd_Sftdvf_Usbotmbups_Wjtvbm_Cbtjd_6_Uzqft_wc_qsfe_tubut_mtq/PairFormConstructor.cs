/*
 * Defines a type constructor for two-part forms: match accepts exactly two elements and binds
 * them, and execbody installs the GetStr, Lprint and ToRes methods with ids 0, 1 and 2 while the
 * environment is not yet initialized.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

[System.Serializable]
public class PairFormConstructor : TypeConstructor {
  public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
   {  return env.defineVariable(functor, new PairFormConstructor(env,globals)); }
  public override void execbody(Environment env, Globals globals) {
   if (!env.IsInitialized()) { 
   env.defineMethod(VbSymbols.GetStr, 
   new m85940(0,env,globals)); 
   env.defineMethod(VbSymbols.Lprint, 
   new m85940(1,env,globals)); 
   env.defineMethod(VbSymbols.ToRes, 
   new m85940(2,env,globals)); 
  }
  }
  /// <summary>
  /// For (h s) the frame binds HandleName to h and State to s; a list of one or three elements
  /// yields the empty stream, meaning no match.
  /// </summary>
  public override Flowable match(Compound exp, Environment env, Globals globals) {
  Frame frame = PairFrame.nil;
  if(exp.Length() == 2) {
  frame = frame.addBinding(new Binding(VbSymbols.HandleName, exp.car));
  exp = exp.cdr;frame = frame.addBinding(new Binding(VbSymbols.State, exp.car));
  exp = exp.cdr;
  return frame;
  }
  else {  return KStream.theEmptyStream; }
  }
  /// <summary>
  /// Besides the functor binding made by Install, the constructor registers itself under
  /// VbPredefinedStatement in the given environment.
  /// </summary>
  public PairFormConstructor(Environment e, Globals g) : base(VbSymbols.AmpLock) {
   env = e; globals = g;
   type = VbSymbols.VbPredefinedStatement;
   e.defineVariable(VbSymbols.VbPredefinedStatement, this);
  }
}
}
