/*
 * Fills a runtime Environment with rule bindings and then registers two matcher rules with a rules
 * manager that the environment already holds. initialize first calls DefineBaseVariables, which
 * binds an indentation string and a depth-first evaluation dispatcher and then invokes the
 * SegmentSymbol function. It then binds many closure objects, each built with an index from 0 to 3
 * plus the same env and globals, so every one of them is tied to this environment. Every result is
 * forced with forceAllSolutions before the next statement runs, so bindings and registrations
 * happen strictly in the order written.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using s = Zenletia.Kablok.Runtime.parser.sexpressions;
using sc = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
 

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq {
  /// <summary>
  /// The class declares no fields, so a serialized instance carries no state; env and globals are
  /// passed in on every call.
  /// </summary>
  [System.Serializable]
  public class EnvironmentInitializer : Zenletia.Kablok.Runtime.utils.FileBase 
  {
    /// <summary>
    /// Several symbols are defined more than once in a row here, such as TurnOffNullableFlagSymbol
    /// sixteen times. Which binding a later lookup sees depends on how Environment.defineVariable
    /// handles a name it already holds, so reordering these lines can change behaviour.
    /// </summary>
    public int initialize(Environment env, Globals globals)
    {
      // DefineBaseVariables returns a stream without forcing it, so forcing it here is what runs
      // the SegmentSymbol call before any of the closures below are bound.
      DefineBaseVariables(env,globals).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new DispatchClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new FormClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new FormClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new FormClosure(2,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new FormClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new LazyFlowClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new LazyFlowClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new LazyFlowClosure(2,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new LazyFlowClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new EvalClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new EvalClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new EvalClosure(2,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new EvalClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new QueryClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new QueryClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.TurnOffNullableFlagSymbol,new QueryClosure(2,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.GenerateNewIsMissingNameSymbol,new QueryClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(new SequenceMatchForm(env,globals))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.NullableWhenMigratedPrimitiveTypeSymbol,new AmbFormClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.NullableWhenMigratedPrimitiveTypeSymbol,new AmbFormClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.UpdateBodyIsMissingSymbol,new AmbFormClosure(2,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.LocalVarForMissingArgumentSymbol,new AmbFormClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.LocalVarForMissingArgumentSymbol,new PatternRuleClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.UpdateBodyIsMissingSymbol,new PatternRuleClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleIsMissingFinalSymbol,new PatternRuleClosure(2,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleIsMissingFinalSymbol,new PatternRuleClosure(3,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleIsMissingSymbol,new MatcherClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.SelectiveRuleIsMissingSymbol,new MatcherClosure(1,env,globals)))).forceAllSolutions();
      // MUtils.the_sexecuting pairs RegisterRuleSymbol with the value bound to
      // SelectiveRulesManagerSymbol, and the result is applied to a two-element list built with
      // crossCons onto nil: here (IsMissingAtom, MatcherClosure 2). SelectiveRulesManagerSymbol is
      // only looked up and never defined in this class, so env must already bind it before
      // initialize is called.
      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol,env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply((((s.Sexp)(RuleStringAtoms.IsMissingAtom)).crossCons(((s.Sexp)(new MatcherClosure(2,env,globals))).crossCons(sc.Compound.nil))),null,globals).forceAllSolutions();
      // This is the same registration as the line above, with the pair (IsMissingFinalAtom,
      // MatcherClosure 3). The two MatcherClosure indices not bound as variables earlier are the
      // ones registered here.
      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol,env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply((((s.Sexp)(RuleStringAtoms.IsMissingFinalAtom)).crossCons(((s.Sexp)(new MatcherClosure(3,env,globals))).crossCons(sc.Compound.nil))),null,globals).forceAllSolutions();
      // initialize returns 1 whenever it runs to the end, so the return value does not tell a
      // caller which bindings took effect.
      return 1;
    }
    /// <summary>
    /// Binds DeffIdentationSymbol to the empty-string atom and EvalDepthFirstSymbol to
    /// DispatchClosure 0 and then 1, forcing each result in turn. It hands back the Flowable from
    /// applying the SegmentSymbol function to an empty argument list, leaving that stream unforced
    /// for the caller.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineBaseVariables(Environment env, Globals globals) 
    {
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.DeffIdentationSymbol,RuleStringAtoms.EmptyStringAtom))).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.EvalDepthFirstSymbol,new DispatchClosure(0,env,globals)))).forceAllSolutions();
      ((s.Sexp)(env.defineVariable(RuleSymbols.EvalDepthFirstSymbol,new DispatchClosure(1,env,globals)))).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      ((s.Sexp)(sc.Compound.nil)).forceAllSolutions();
      // SegmentSymbol is looked up rather than defined here, so env must already bind it to
      // something with apply. It gets nil as its argument list and null as its second argument.
      // The returned Flowable is lazy until initialize forces it.
      return env.lookupVariable(RuleSymbols.SegmentSymbol).apply(sc.Compound.nil,null,globals);
    }
  }
}
