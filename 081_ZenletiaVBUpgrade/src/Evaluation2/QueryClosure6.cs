/*
 * Implements four query procedures as one closure class, with `closureid` choosing which one
 * `apply` runs. Each one first checks that the argument list has exactly one element and binds it
 * in a fresh frame. It then adjoins that frame to the closure's environment and evaluates a body
 * made of runtime lookups. Bodies that pick one string result filter candidate frames through
 * `StringP`, using `flatmap` when that check yields several answers. The filters run through
 * `GenericInternalFunction` callbacks that land in `call` with a numeric label. The `exp` argument
 * of `apply` decides between streaming every answer (`CallXOperator`) and taking only the first.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Evaluation2 {
  /// <summary>
  /// Serializable closure atom whose behaviour is fixed by `closureid` (0 to 3); `getcopy` rebinds
  /// it to another environment and keeps the same id.
  /// </summary>
  [System.Serializable]
  public class QueryClosure6 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Entry step for closureid 3: builds a frame binding `CompleteName` to the single argument,
    /// then keeps it only if `ContinueQuery` accepts it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Holds only for a one-element list: `(x)` passes, while `()` and `(x y)` fall to the empty
      // stream.
      if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        return ContinueQuery(BindFirstResult(exp.car, acc,env, globals), env, globals);
      }
      else {
        // The empty stream tells `apply` that the arguments did not match, which sends it to its
        // fallback handling.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Keeps the candidate frame only if `StringP` holds for `CompleteName` in an environment
    /// extended by that frame. The result is the frame, the empty stream, or a lazily filtered
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueQuery(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___Result__ = null;
      bool b;
      b = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if(!(b)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else {
        ___Result__ = null;
        // The frame is adjoined before the check so that `SeedRuleSearch` can see the freshly
        // bound `CompleteName`.
        ___Result__ = SeedRuleSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
        b = !(___Result__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if(!(b)) {
          ___Result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          // A singleton result is decided here directly; a result with several values goes to the
          // `flatmap` branch below.
          b = !___Result__.isSingletonStream();
          if(!(b)) {
            // Compares the singleton stream itself with `Globals.FALSE`, so a false answer rejects
            // the frame and any other value passes it through unchanged.
            b = ___Result__ == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            if(!(b)) {
              ___Result__ = matchresult;
            }
            else {
              ___Result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = ___Result__;
            QueryClosure6 self1 = this;
            // Label 2 routes each element of the `StringP` result to case 2 of `call`, which keeps
            // `matchresult` for every non-FALSE element.
            int id1 = 2;
            object[] state1 = new object[] { matchresult};
            ___Result__ = fl1.flatmap(
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self1, id1, state1));
          }
        }
        return ___Result__;
      }
    }
    /// <summary>
    /// Guard for closureid 3: applies the environment's `StringP` to a one-element list holding
    /// `CompleteName`.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SeedRuleSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Adds a `CompleteName` binding to `cframe` and returns the frame, which the caller uses as
    /// the match stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
     
       cframe = cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompleteName, exp));
      return cframe;
    }
    /// <summary>
    /// Decides whether to qualify `CompleteName` with `ProjectName`. Prefixing happens only when
    /// `IsCompleteNameFromOtherProjectP` yields FALSE and `EqualP` of
    /// `GetLastLeftSide(CompleteName)` and `ProjectName` also yields FALSE. In that case the result
    /// is `StringAppend(ProjectName, DotStringAtom, CompleteName)`. Otherwise `CompleteName` is
    /// returned as looked up. For example, if the other-project check returns any non-FALSE value,
    /// the inner negation gives FALSE, the whole condition is FALSE, and the name comes back
    /// unprefixed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return (((env.lookupVariable(SymbolCatalog.IsCompleteNameFromOtherProjectP).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.GetLastLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: Zenletia.Kablok.Runtime.evaluator.Globals.TRUE): Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.CompleteName):  (env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons( 
        WellKnownAtoms.DotStringAtom.crossCons(
        env.lookupVariable(SymbolCatalog.CompleteName).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        , null, globals)));
    }
    /// <summary>
    /// Entry step for closureid 2: binds `Expression` to the single argument, and returns the empty
    /// stream for any other argument count.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        acc = acc.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
        return acc;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body for closureid 2: passes `Expression` through `GetCompleteNameSafe` and feeds that
    /// result to `GetCompleteNameWithProject`, returning the outer call's result unfiltered.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolCatalog.GetCompleteNameWithProject).apply(env.lookupVariable(SymbolCatalog.GetCompleteNameSafe).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Entry step for closureid 1, identical in shape to `BindHeadFrame`: a one-element list yields
    /// a frame binding `Expression`.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        acc = acc.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
        return acc;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body for closureid 1. It temporarily replaces `ForSub` while `ResolveAssertion` runs, then
    /// puts the saved value back. The order matters: saving must precede the replacement, and
    /// restoring must follow the resolution, or `ForSub` would keep the temporary value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Saves the current `ForSub` under `OldForSub`; `forceAllSolutions` makes the definition take
    // effect eagerly, before the next step reads or overwrites the variable.
    env.defineVariable(SymbolCatalog.OldForSub, env.lookupVariable(SymbolCatalog.ForSub)).forceAllSolutions();
    // Sets `ForSub` to `Segment` applied to the list `(FALSE)`. That list is built on first use
    // and cached in `WellKnownAtoms.CompoundSlot01`, so later calls reuse the same compound.
    env.setVariable(SymbolCatalog.ForSub,env.lookupVariable(SymbolCatalog.Segment).apply((WellKnownAtoms.CompoundSlot01!=null?WellKnownAtoms.CompoundSlot01:(WellKnownAtoms.CompoundSlot01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( 
        Zenletia.Kablok.Runtime.evaluator.Globals.FALSE,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        , null, globals)).forceAllSolutions();
    // The resolved name is stored in `Result` before `ForSub` is restored, so the return value
    // does not depend on the restored state.
    env.defineVariable(SymbolCatalog.Result, ResolveAssertion(env, globals)).forceAllSolutions();
    env.setVariable(SymbolCatalog.ForSub, env.lookupVariable(SymbolCatalog.OldForSub)).forceAllSolutions();
    return env.lookupVariable(SymbolCatalog.Result);
    }
    /// <summary>
    /// Computes `GetCompleteName(Expression)`, takes its head, and binds it to `Cn`. It returns
    /// that `Cn` if `StringP` accepts it, or `WellKnownAtoms.UnresolvedAtom` otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp completeName = env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __Result0__ = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame acc0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Assigns and tests in one expression: a non-empty stream means at least one accepted frame
    // exists.
    if(!((__Result0__ = FlatMapAssertionResults(BindAssertionResult(completeName, acc0,env, globals), env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
      // Only the first accepted frame is used; later frames in the stream are ignored.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __Result0__.getHead());
      return env.lookupVariable(SymbolCatalog.Cn);
    }
    else {
      // Signals that the name did not pass the `StringP` check, instead of returning an empty
      // stream.
      return WellKnownAtoms.UnresolvedAtom;
    }
    }
    /// <summary>
    /// Same filter shape as `ContinueQuery`, but it checks `Cn` through `ProcessAssertionResults`.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapAssertionResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___Result__ = null;
      bool b;
      b = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if(!(b)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else {
        ___Result__ = null;
        ___Result__ = ProcessAssertionResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
        b = !(___Result__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if(!(b)) {
          ___Result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          b = !___Result__.isSingletonStream();
          if(!(b)) {
            b = ___Result__ == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            if(!(b)) {
              ___Result__ = matchresult;
            }
            else {
              ___Result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = ___Result__;
            QueryClosure6 self1 = this;
            // Label 1 makes `call` keep `matchresult` for each non-FALSE element of the `StringP`
            // result.
            int id1 = 1;
            object[] state1 = new object[] { matchresult};
            ___Result__ = fl1.flatmap(
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self1, id1, state1));
          }
        }
        return ___Result__;
      }
    }
    /// <summary>
    /// Applies `StringP` to `Cn` as bound by `BindAssertionResult` in the adjoined frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAssertionResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Adds a `Cn` binding for the computed complete name to `cframe` and returns the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
     
       cframe = cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Cn, exp));
      return cframe;
    }
    /// <summary>
    /// Entry step for closureid 0, with the same one-argument check and `Expression` binding as the
    /// other entry steps.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame acc = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        acc = acc.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, exp.car));
        return acc;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Body for closureid 0; unlike `RunAssertion` it leaves `ForSub` untouched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return ResolveRule(env, globals);
    }
    /// <summary>
    /// Mirrors `ResolveAssertion`, but binds and returns `Result` instead of `Cn`, and returns
    /// `UnresolvedAtom` when `StringP` rejects it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp completeName = env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable __Result0__ = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame acc0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(!((__Result0__ = FlatMapRuleResults(BindRuleResult(completeName, acc0,env, globals), env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __Result0__.getHead());
      return env.lookupVariable(SymbolCatalog.Result);
    }
    else {
      return WellKnownAtoms.UnresolvedAtom;
    }
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRuleResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___Result__ = null;
      bool b;
      b = !(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if(!(b)) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else {
        ___Result__ = null;
        ___Result__ = ProcessRuleResults(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
        b = !(___Result__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if(!(b)) {
          ___Result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          b = !___Result__.isSingletonStream();
          if(!(b)) {
            b = ___Result__ == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            if(!(b)) {
              ___Result__ = matchresult;
            }
            else {
              ___Result__ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          }
          else {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = ___Result__;
            QueryClosure6 self1 = this;
            // Label 0 routes each element back to case 0 of `call` with the candidate frame in
            // `state[0]`.
            int id1 = 0;
            object[] state1 = new object[] { matchresult};
            ___Result__ = fl1.flatmap(
              new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self1, id1, state1));
          }
        }
        return ___Result__;
      }
    }
    /// <summary>
    /// Applies `StringP` to `Result` as bound by `BindRuleResult`.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(
           Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    /// <summary>
    /// Adds a `Result` binding to `cframe`; this is the name `ResolveRule` reads back after
    /// adjoining the accepted frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
     
       cframe = cframe.addBinding(
        new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Result, exp));
      return cframe;
    }
    /// <summary>
    /// Callback target for `GenericInternalFunction`, dispatched on the label passed at creation,
    /// not on `closureid`. Labels 0 to 2 filter: a non-FALSE `arg` returns the saved frame from
    /// `state[0]`, and FALSE returns the empty stream. Label 3 evaluates `EvaluateNotPredicate` for
    /// one streamed frame. Any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;
      switch (label) {
        case 3: 
          // The adjoined environment is written to the static `InternalFunction.addjoinresult`
          // before use, so every caller of this label shares that field.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          // `state[0]` holds the `Globals` captured by `apply` for closureid 3.
          res = EvaluateNotPredicate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 2: 
          if(!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
          }
          else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
        case 1: 
          if(!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
          }
          else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
        case 0: 
          if(!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
            res = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
          }
          else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          break;
        default: 
          res = null;
          break;
      }
      return res;
    }
    /// <summary>
    /// Selects which entry step and body `apply` runs; it is set only by the constructor.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The `globals` argument is not stored; only `env` reaches the base class.
    /// </summary>
    public QueryClosure6(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      this.closureid = cid;
    }
    /// <summary>
    /// Runs the entry step selected by `closureid`. If it matched, the body is evaluated against
    /// the environment extended by the first frame. Only closureid 3 can stream all frames: it does
    /// so when `exp` is `CallXOperator`. The other ids always use the first frame and return the
    /// body's result directly.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable ___Result__ = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable __Result0__ = null;
      switch (this.closureid) {
        case 3: 
          __Result0__ = StartQuery(args, env, globals);
          if(!(__Result0__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            // Outside `CallXOperator` mode, only the head frame is evaluated, giving one answer.
            if(!(exp == SymbolCatalog.CallXOperator)) {
              ___Result__ = EvaluateNotPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __Result0__.getHead()), globals);
            }
            else {
              Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl0 = __Result0__;
              QueryClosure6 self0 = this;
              // Label 3 sends each accepted frame to `call`, which evaluates
              // `EvaluateNotPredicate` per frame; `globals` travels in the state array.
              int id0 = 3;
              object[] state0 = new object[] {  globals};
              ___Result__ = fl0.flatmap(
                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self0, id0, state0));
            }
          }
          break;
        case 2: 
          __Result0__ = BindHeadFrame(args, env, globals);
          if(!(__Result0__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            ___Result__ = ProcessSubgoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __Result0__.getHead()), globals);
          }
          break;
        case 1: 
          __Result0__ = BindQueryHead(args, env, globals);
          if(!(__Result0__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            ___Result__ = RunAssertion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __Result0__.getHead()), globals);
          }
          break;
        case 0: 
          __Result0__ = BindRuleHead(args, env, globals);
          if(!(__Result0__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            ___Result__ = RunRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __Result0__.getHead()), globals);
          }
          break;
      }

      // An empty entry result means the argument list was not exactly one element, or for
      // closureid 3 that `StringP` rejected the name.
      if(__Result0__ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        if(exp == SymbolCatalog.CallXOperator) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          // Outside `CallXOperator` mode, a symbol in `exp` is returned unchanged as the result.
          if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
            return exp;
          }
          else {
            // Any other non-symbol `exp` is reported as an `OutOfTheLanguageException` carrying
            // that value.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return ___Result__;
    }
    /// <summary>
    /// Passes null for `globals`, which the constructor ignores; the copy keeps `closureid` but is
    /// bound to the given environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new QueryClosure6(this.closureid, env, null);
    }
  }
}
