/*
 * Defines a three-field statement type named by AmpMove. Its match binds Component, X and Y from a
 * three-element compound, and its execbody registers RuleSelectorAtom bodies 0, 1 and 2 as GetStr,
 * Lprint and ToRes. As with the two-field type, the constructor also binds VbPredefinedStatement
 * to the new instance, and DefineType then binds the functor to it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
  /// <summary>
  /// Summary description for TripleTypeConstructor.
  /// </summary>
  [System.Serializable]
  public class TripleTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
  {
    public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.defineVariable(functor, new TripleTypeConstructor(env, globals));
    }

    public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Methods are added only when env reports it is not initialized, each bound to a
      // RuleSelectorAtom sharing this env.
      if (!env.IsInitialized())
      {
        env.defineMethod(VbSymbols.GetStr, new RuleSelectorAtom(0, env, globals));
        env.defineMethod(VbSymbols.Lprint, new RuleSelectorAtom(1, env, globals));
        env.defineMethod(VbSymbols.ToRes, new RuleSelectorAtom(2, env, globals));
      }
    }

    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Example: (c 1 2) yields Component=c, X=1 and Y=2, bound in that order. Any other length
      // yields the empty stream, and the final cdr only moves the local exp.
      if (exp.Length() == 3)
      {
        bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Component, exp.car));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.X, exp.car));
        exp = exp.cdr;
        bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbols.Y, exp.car));
        exp = exp.cdr;
        return bindings;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }

    public TripleTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(VbSymbols.AmpMove)
    {
      env = e;
      globals = g;
      type = VbSymbols.VbPredefinedStatement;
      // Construction binds VbPredefinedStatement in the given environment to this instance, before
      // DefineType binds the functor.
      e.defineVariable(VbSymbols.VbPredefinedStatement, this);
    }
  }
}
