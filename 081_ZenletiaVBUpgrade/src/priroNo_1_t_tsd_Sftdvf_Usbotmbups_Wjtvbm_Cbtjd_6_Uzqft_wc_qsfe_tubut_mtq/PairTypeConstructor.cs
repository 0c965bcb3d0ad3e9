/*
 * Defines a two-field statement type. Its match binds Oldpath and Newpath from a two-element
 * compound, and its execbody registers the three ProductAtom bodies as its methods. Constructing
 * one also binds VbPredefinedStatement to it, so DefineType leaves both that name and the functor
 * bound to the new instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
  /// <summary>
  /// Summary description for PairTypeConstructor.
  /// </summary>
  [System.Serializable]
  public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, new PairTypeConstructor(env, globals));
    }

    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Methods are added only while env reports it is not initialized. GetStr maps to body 0
      // (EmptyString), Lprint to body 1 (NameKeyword) and ToRes to body 2 (BuildProductQuery).
      if (!env.IsInitialized())
      {
        env.defineMethod(VbSymbols.GetStr, new ProductAtom(0, env, globals));
        env.defineMethod(VbSymbols.Lprint, new ProductAtom(1, env, globals));
        env.defineMethod(VbSymbols.ToRes, new ProductAtom(2, env, globals));
      }
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Example: (a b) yields a frame with Oldpath=a and Newpath=b, while (a) or (a b c) yields
      // the empty stream. The trailing cdr only advances the local exp.
      if (exp.Length() == 2)
      {
        bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Oldpath, exp.car));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Newpath, exp.car));
        exp = exp.cdr;
        return bindings;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpName)
    {
      env = e;
      globals = g;
      type = VbSymbols.VbPredefinedStatement;
      // As a side effect of construction, binds VbPredefinedStatement in the given environment to
      // this instance.
      e.defineVariable(VbSymbols.VbPredefinedStatement, this);
    }
  }
}
