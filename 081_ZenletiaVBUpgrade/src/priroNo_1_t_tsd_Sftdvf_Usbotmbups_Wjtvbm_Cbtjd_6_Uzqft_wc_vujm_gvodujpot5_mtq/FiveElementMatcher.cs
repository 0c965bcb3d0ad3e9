/*
 * Two matchers. FiveElementMatcher is a TypeConstructor created with base(SymbolCatalog.z153609);
 * it defines itself under m56244 and, through DefineInEnvironment, also under a caller-given
 * functor. Its match accepts only compounds of exactly five elements and binds them in order to
 * m53604, z153605, m53606, z153607 and m53608. EmptyPatternRule, registered under m55926, accepts
 * only an expression equal to Keywords.m51114 and returns an empty frame.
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
public class FiveElementMatcher:TypeConstructor {

  public static Flowable DefineInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals) {
    // The constructor already defines the object under m56244, so this binds the same instance
    // under a second name.
    return env.defineVariable(functor, new FiveElementMatcher(env,globals));
  }//DefineInEnvironment


  public override void execbody (Environment env, Globals globals) {
    if (! (env.IsInitialized())) {
    }
  }//execbody

  public override Flowable match(Compound exp, Environment env, Globals globals) {
    Frame f = PairFrame.nil;
    // For example, (p q r s t) binds m53604 to p through m53608 to t; lists of four or six
    // elements give the empty stream.
    if (exp.Length() == 5) {
      f = f.addBinding(new Binding(SymbolCatalog.m53604,(Flowable)exp.car));
      exp = exp.cdr;

      f = f.addBinding(new Binding(SymbolCatalog.z153605,(Flowable)exp.car));
      exp = exp.cdr;

      f = f.addBinding(new Binding(SymbolCatalog.m53606,(Flowable)exp.car));
      exp = exp.cdr;

      f = f.addBinding(new Binding(SymbolCatalog.z153607,(Flowable)exp.car));
      exp = exp.cdr;

      f = f.addBinding(new Binding(SymbolCatalog.m53608,(Flowable)exp.car));
      exp = exp.cdr;

      return f;
    } else return KStream.theEmptyStream;
  }//match

  public FiveElementMatcher(Environment e, Globals g) : base(SymbolCatalog.z153609) {
    env=e;
    globals=g;type=SymbolCatalog.m56244;
    e.defineVariable(SymbolCatalog.m56244,this);
  }//constructor
} //FiveElementMatcher

[Serializable]
public class EmptyPatternRule : Property {
  public EmptyPatternRule(Environment e, Globals g) {
    env=e;
    globals=g;type=SymbolCatalog.m55926;
    env.defineVariable(SymbolCatalog.m55926,this);

  } //constructor


  public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
    Flowable result=null;
    Frame cframe = PairFrame.nil;

    if (! exp.equalp(Keywords.m51114))
      return KStream.theEmptyStream;
    // The empty frame means success with no bindings, unlike KStream.theEmptyStream, which means
    // failure.
    result = cframe;
    return result;
  }
} //EmptyPatternRule
}
