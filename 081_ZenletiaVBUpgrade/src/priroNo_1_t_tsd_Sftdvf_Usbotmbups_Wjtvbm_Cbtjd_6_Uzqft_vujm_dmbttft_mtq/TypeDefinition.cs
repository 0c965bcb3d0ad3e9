/*
 * Sets up a type object for the Kablok runtime: DefineType binds a new TypeDefinition under a
 * caller-given symbol, and the constructor also binds it under Symbols.z166387. execbody fills an
 * environment with method closures, but only while the environment is not yet initialized, and
 * then with constant and computed variables. match accepts only an empty argument list.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq {
  [System.Serializable]
  public class TypeDefinition : TypeConstructor {
    /// <summary>
    /// The returned Flowable is whatever env.defineVariable gives back. The object ends up bound
    /// twice: under functor here and under Symbols.z166387 by the constructor.
    /// </summary>
    public static Flowable DefineType(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor, new TypeDefinition(env, globals));
    }
    public override void execbody(Environment env, Globals globals) {
      // Method closures are registered only on an uninitialized environment, while the variables
      // below are defined on every call. Each closure class is given indices 0 to 3 (RuleClosure4
      // only 0 and 1), and several symbols receive two closures in a row.
      if (!env.IsInitialized()) {
        env.defineMethod(Symbols.m65890, new AmbClosure(0, env, globals));
        env.defineMethod(Symbols.m65896, new AmbClosure(1, env, globals));
        env.defineMethod(Symbols.m65440, new AmbClosure(2, env, globals));
        env.defineMethod(Symbols.m65904, new AmbClosure(3, env, globals));
        env.defineMethod(Symbols.m65904, new SpecialFormClosure(0, env, globals));
        env.defineMethod(Symbols.m66048, new SpecialFormClosure(1, env, globals));
        env.defineMethod(Symbols.m66048, new SpecialFormClosure(2, env, globals));
        env.defineMethod(Symbols.z166081, new SpecialFormClosure(3, env, globals));
        env.defineMethod(Symbols.z166081, new RuleClosure3(0, env, globals));
        env.defineMethod(Symbols.m65908, new RuleClosure3(1, env, globals));
        env.defineMethod(Symbols.m66102, new RuleClosure3(2, env, globals));
        env.defineMethod(Symbols.z166107, new RuleClosure3(3, env, globals));
        env.defineMethod(Symbols.m66172, new LogicFormClosure(0, env, globals));
        env.defineMethod(Symbols.z165915, new LogicFormClosure(1, env, globals));
        env.defineMethod(Symbols.m66206, new LogicFormClosure(2, env, globals));
        env.defineMethod(Symbols.m66210, new LogicFormClosure(3, env, globals));
        env.defineMethod(Symbols.m66210, new RuleClosure2(0, env, globals));
        env.defineMethod(Symbols.z166221, new RuleClosure2(1, env, globals));
        env.defineMethod(Symbols.z166221, new RuleClosure2(2, env, globals));
        env.defineMethod(Symbols.m66276, new RuleClosure2(3, env, globals));
        env.defineMethod(Symbols.m66282, new RuleClosure4(0, env, globals));
        env.defineMethod(Symbols.m66282, new RuleClosure4(1, env, globals));
      }
      // Each of these symbols is bound straight to a fixed ConstantSymbols value.
      env.defineVariable(Symbols.z165859, ConstantSymbols.z165411);
      env.defineVariable(Symbols.m65860, ConstantSymbols.z165467);
      env.defineVariable(Symbols.z165861, ConstantSymbols.z165513);
      env.defineVariable(Symbols.m65862, ConstantSymbols.z165863);
      env.defineVariable(Symbols.m65864, ConstantSymbols.z165865);
      env.defineVariable(Symbols.m65866, ConstantSymbols.z165867);
      env.defineVariable(Symbols.m65868, ConstantSymbols.z165869);
      env.defineVariable(Symbols.m65870, ConstantSymbols.z165871);
      env.defineVariable(Symbols.m65872, ConstantSymbols.z165873);
      env.defineVariable(Symbols.m65874, ConstantSymbols.z165875);
      env.defineVariable(Symbols.m65876, ConstantSymbols.z165877);
      env.defineVariable(Symbols.m65878, ConstantSymbols.z165879);
      env.defineVariable(Symbols.m65880, ConstantSymbols.z165881);
      env.defineVariable(Symbols.m65882, ConstantSymbols.z165883);
      env.defineVariable(Symbols.m65884, ConstantSymbols.z165885);
      env.defineVariable(Symbols.m65886, ConstantSymbols.z165887);
      // The last three values come from applying the closures bound to m65206 and m65196 to
      // Compound.nil with a null second argument, so those symbols must already resolve in env.
      // m65206 is applied twice, once per binding.
      env.defineVariable(Symbols.m65888,
        env.lookupVariable(Symbols.m65206).apply(Compound.nil, null, globals));
      env.defineVariable(Symbols.z165889,
        env.lookupVariable(Symbols.m65206).apply(Compound.nil, null, globals));
      env.defineVariable(Symbols.z166171,
        env.lookupVariable(Symbols.m65196).apply(Compound.nil, null, globals));
    }
    public override Flowable match(
        Compound exp, Environment env, Globals globals) {
      // Success is signalled by returning a frame, failure by the empty stream.
      Frame theTrue = PairFrame.nil;
      // Only an expression equal by == to Compound.nil matches; any non-empty argument list yields
      // KStream.theEmptyStream.
      if (exp == Compound.nil) {
        return theTrue;
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// env, globals and type are inherited fields. Self-registration under z166387 happens during
    /// construction, before DefineType's own binding.
    /// </summary>
    public TypeDefinition(Environment e, Globals g) : base(Symbols.m66344) {
      env = e;
      globals = g;
      type = Symbols.z166387;
      e.defineVariable(Symbols.z166387, this);
    }
  }
}
