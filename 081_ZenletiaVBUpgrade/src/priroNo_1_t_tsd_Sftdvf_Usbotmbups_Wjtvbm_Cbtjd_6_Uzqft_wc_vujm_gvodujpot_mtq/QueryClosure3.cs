/*
 * Runs four pattern-matching routines over s-expression argument lists, and apply picks one by
 * closureid. Each routine matches its arguments into a frame of bindings, then runs a body against
 * the closure's environment extended with that frame. Matching works on streams. A returned frame
 * stands for one answer and theEmptyStream for none. Steps are chained with flatmap or interleave
 * through GenericInternalFunction or GenericPromise objects, which carry a numeric label and a
 * captured state array, and call() maps each label back to the method that continues the work.
 * Bodies pass data forward through variables that defineVariable creates in the extended
 * environment, such as RefType, IsDataenv, Module, NewModule, NewModuleType and Result, so their
 * statements must stay in order.
 */
using System;

#pragma warning disable 164, 219, 414
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq{
/// <summary>
/// A ClosureAtom whose apply behaviour is chosen by closureid, 0 to 3. The label numbers passed to
/// GenericInternalFunction and GenericPromise below must match the cases in call(), and so must the
/// layout of each state array. Renumbering one side without the other sends a continuation to the
/// wrong method or fails its casts.
/// </summary>
[Serializable]
public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
  /// <summary>
  /// Matcher for closure 3. It succeeds only on a one-element list: (x) gives a fresh frame binding
  /// Ref to x. Both nil and (x y) give theEmptyStream, which apply treats as a failed match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The negated test is true only when exp is non-nil and its cdr is nil, which means exactly
    // one element.
    if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
    {
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return frame;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of closure 3. It looks up the operation named GetType on the SymbolTable value, applies
  /// it to (Ref) and defines RefType as the result. The definition is forced at once because
  /// ExpandMatchedFrame, called next, reads RefType from the same environment.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultAndContinue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.RefType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
    // Only the first value of RefType is used from here on.
    return ExpandMatchedFrame(env, globals);
  }

  /// <summary>
  /// Matches the first value of RefType with MatchType, starting from an empty frame. On success it
  /// adjoins just the first resulting frame, which brings CompleteName into scope, and runs
  /// ApplyRuleSequence. On failure it returns Compound.nil, not theEmptyStream. Apply tests the
  /// matcher's stream rather than this value, so nil reaches the caller as an ordinary result.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMatchedFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.RefType).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The assignment inside the condition keeps the match stream, so its first frame can be
    // adjoined when the match succeeds.
    if (!((flowable = MatchType(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
      return ApplyRuleSequence(env, globals);
    }
    else
    {
      flowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
  }

  /// <summary>
  /// Decides whether the matched type counts as a data-environment type. The test is whether
  /// GetAncestorAllSources(CompleteName) equals TypeDotSymbol applied to
  /// (IdSymbol(DeRuntimeObjectsName), IdSymbol(DataEnvironmentName)). If it does not, the result is
  /// Compound.nil. If it does, the result is an IdMarker built from a concatenated name.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // The one-element list (DeRuntimeObjectsName) is built on first use and cached in the shared
    // static slot CompoundSlot59, so later calls reuse the same Compound instead of allocating a
    // new one.
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound runtimeObjectsArgs = UpgradeSymbols.CompoundSlot59;
    if (runtimeObjectsArgs == null)
    {
      runtimeObjectsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DeRuntimeObjectsName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      UpgradeSymbols.CompoundSlot59 = runtimeObjectsArgs;
    }
    // Slot 58 caches (DataEnvironmentName) the same way. The two slots are independent, so either
    // may be filled first.
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dataEnvironmentArgs = UpgradeSymbols.CompoundSlot58;
    if (dataEnvironmentArgs == null)
    {
      dataEnvironmentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DataEnvironmentName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      UpgradeSymbols.CompoundSlot58 = dataEnvironmentArgs;
    }
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.IsDataenv, env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.GetAncestorAllSources).apply(env.lookupVariable(Symbols.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.TypeDotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(runtimeObjectsArgs, null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(dataEnvironmentArgs, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
    // IsDataenv was defined and forced just above. A FALSE head gives Compound.nil. Any other head
    // gives IdMarker applied to StringAppend of three parts in this order:
    // DataEnvironmentUnderscoreName, GetRightSide(CompleteName), then ModuleUnderscoreName.
    return (env.lookupVariable(Symbols.IsDataenv).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(Symbols.IdMarker).apply(env.lookupVariable(Symbols.StringAppend).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DataEnvironmentUnderscoreName).crossCons(env.lookupVariable(Symbols.GetRightSide).apply(env.lookupVariable(Symbols.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.ModuleUnderscoreName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
      , null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
  }

  /// <summary>
  /// First guard of closure 3's match. exp must satisfy AMHelper.isType for VbUserType, or the
  /// match fails with theEmptyStream. When it passes, label 19 sends each frame of cframe to
  /// ContinueAfterMatch together with the captured exp, env and globals.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbUserType, exp, env, globals))
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else
    {
      flowable = cframe;
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] {exp, env, globals}));
    }
  }

  /// <summary>
  /// Extends the frame with a CompleteName binding through DelegateToFrame. Label 18 then filters
  /// each extended frame with NegatedTest, so only frames whose CompleteName differs from
  /// CodeMinus1 survive.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = DelegateToFrame(exp, cframe, env, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {env, globals}));
  }

  /// <summary>
  /// Returns Globals.FALSE when CompleteName equals CodeMinus1 and Globals.TRUE otherwise. Label 18
  /// accepts either a plain value or a singleton stream from this method.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegatedTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.CompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.CodeMinus1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null
      , globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
  }

  /// <summary>
  /// Ignores exp and forwards to ExecuteWithFrame. It exists as a separate step in the chain
  /// started by ContinueAfterMatch.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DelegateToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return ExecuteWithFrame(cframe, env, globals);
  }

  /// <summary>
  /// Applies the operation named GetCompleteName on the SymbolTable value to (RefType). Label 16
  /// then turns every answer into a copy of cframe extended with CompleteName, so n answers give n
  /// frames.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    // env is rebound locally. The state for label 16 captures this adjoined environment, not the
    // caller's, and callers never see the change.
    env = env.adjoin(cframe);
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.RefType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {cframe, env, globals}));
  }

  /// <summary>
  /// Label 16 continuation. It binds CompleteName to one answer of the complete-name lookup and
  /// returns the extended frame as a one-answer result.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
  }

  /// <summary>
  /// Matcher for closure 2. The first element must be a compound with functor IdSymbol whose single
  /// argument equalp AtUserControlName. Ref is then bound to that whole element, and the rest of
  /// the list must be exactly (FALSE). For example (X FALSE) with a valid X gives {Ref: X}, while
  /// (X) fails at label 14 because its rest is nil. An empty list never matches.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEachExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = EvaluateHeadStep(exp.car, frame, env, globals);
      // Label 14 receives args.cdr, so the trailing FALSE is checked only after the head has
      // matched.
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Keeps cframe only when exp is a one-element list whose element equalp Globals.FALSE. Nil,
  /// longer lists and any other element give theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepIfNotFalse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))
    {
      return cframe;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Checks the head's shape with CheckFunctorExpression. Label 13 then binds Ref to exp as it was
  /// passed in, captured before CheckFunctorExpression rebinds its own copy, so Ref holds the whole
  /// compound and not its argument list.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    flowable = CheckFunctorExpression(exp, cframe, env, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {exp, env, globals}));
  }

  /// <summary>
  /// Label 13 continuation. It binds Ref to the element that passed the functor check.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
  }

  /// <summary>
  /// wfeFunctorCheckExpression with IdSymbol returns null when there is no match and a compound
  /// otherwise. Only that compound's cdr, its argument list, goes on to KeepIfNotSentinel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol)) != null)
    {
      return KeepIfNotSentinel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Passes cframe only when the argument list holds exactly one element that equalp
  /// AtUserControlName. For example (AtUserControlName) passes, while () and (AtUserControlName y)
  /// fail.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepIfNotSentinel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.AtUserControlName))))
    {
      return cframe;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Returns the stream bound to Ref. It serves as closure 2's result and is also reached through
  /// label 15.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(Symbols.Ref);
  }

  /// <summary>
  /// Matcher for closure 1. The first element produces frames binding Functor, SingleName and Ref.
  /// Label 11 then needs exactly one more element, bound to ForceQualification, and a guard that
  /// keeps the frame only when ForceQualification is not FALSE or IsIdInDot(Ref) is FALSE. For
  /// example ((IdSymbol n) TRUE) gives Functor=IdSymbol, SingleName=n, Ref=(IdSymbol n) and
  /// ForceQualification=TRUE.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = EvaluateConditionStep(exp.car, frame, env, globals);
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Label 11 continuation. It requires exactly one remaining argument, binds it as
  /// ForceQualification and hands the frame to ResolveMatchResult for the guard. Zero or two or
  /// more remaining arguments give theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
    {
      return ResolveMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Applies the guard from ContinueWithMatch to one candidate frame. A FALSE guard drops the
  /// frame. Any other constant keeps matchresult itself, not the guard value. If the guard comes
  /// back as a singleton stream, label 10 makes the same choice for each of its values.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    // The cast is valid because AddMatchBinding returns a frame, and the empty case has already
    // returned above.
    flowable = ContinueWithMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
    if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else
    {
      // A guard value that is not a singleton stream is compared directly with FALSE. A singleton
      // stream is unwrapped through label 10.
      if (!flowable.isSingletonStream())
      {
        if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
          flowable = matchresult;
        }
        else
        {
          flowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
      else
      {
        return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {matchresult}));
      }
    }
    return flowable;
  }

  /// <summary>
  /// Reads ForceQualification and passes each value to ReduceCondition through label 9. The result
  /// is ForceQualification or not IsIdInDot(Ref), evaluated left to right with short-circuit.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = env.lookupVariable(Symbols.ForceQualification);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {env, globals}));
  }

  /// <summary>
  /// Binds ForceQualification to the second argument in closure 1's pattern.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ForceQualification, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
  }

  /// <summary>
  /// Label 9, the left operand of the guard's or. A symbolic value cannot be decided and throws
  /// UnknownErrorException. A non-FALSE constant is returned as it is, so IsIdInDot is never
  /// called. For FALSE, the right operand is computed as the negation of IsIdInDot(Ref) and checked
  /// by label 8. For example, ForceQualification=FALSE with IsIdInDot true gives FALSE, and the
  /// frame is dropped.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (arg.symbolicP())
    {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = (env.lookupVariable(Symbols.IsIdInDot).apply(env.lookupVariable(Symbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {env, globals}));
    }
    else
    {
      return arg;
    }
  }

  /// <summary>
  /// Label 8, the last operand of the guard. It throws on a symbolic value and otherwise returns
  /// the constant unchanged, with FALSE returned as Globals.FALSE.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (arg.symbolicP())
    {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    else
    {
      return arg;
    }
  }

  /// <summary>
  /// Checks the first argument with CheckConditionExpression. Label 7 then binds Ref to the whole
  /// argument, as captured before any rebinding.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    flowable = CheckConditionExpression(exp, cframe, env, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp, env, globals}));
  }

  /// <summary>
  /// Label 7 continuation. It binds Ref to closure 1's first argument.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddConditionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
  }

  /// <summary>
  /// wfeCheckExpression returns null when there is no match. Otherwise its result is treated as a
  /// compound list and walked as (head name).
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
    {
      return EvaluateClauseList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Walks a (head name) list. The head must pass EvaluateClauseStep, and label 6 then requires
  /// exactly one following element, bound as SingleName. An empty list gives theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = EvaluateClauseStep(exp.car, cframe, env, globals);
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Label 6 continuation. One remaining element is bound as SingleName, and anything else fails
  /// the match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SingleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return cframe;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// The head must be IdSymbol or TypeSymbol, either bare or as a typed expression. Label 5 then
  /// binds Functor to the head exactly as written, and ComputeLoopResult later compares Functor
  /// with TypeSymbol to choose between TypeDotSymbol and DotSymbol.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    flowable = InterleaveClauseResults(exp, cframe, env, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp, env, globals}));
  }

  /// <summary>
  /// Label 5 continuation. It binds Functor to the head of the first argument.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddClauseBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
  }

  /// <summary>
  /// Combines two alternatives with interleave. MatchKeywordClause, the IdSymbol form, is tried at
  /// once. MatchElseClause, the TypeSymbol form, is wrapped in a GenericPromise with label 4 that
  /// captures the original frame, so both alternatives start from the same bindings.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauseResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    flowable = MatchKeywordClause(exp, cframe, env, globals);
    return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, frame, env, globals}));
  }

  /// <summary>
  /// Accepts exp when it equalp TypeSymbol, or when it is a typed expression whose inner expression
  /// equalp TypeSymbol. It returns cframe unchanged and adds no binding.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeSymbol))))
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
  }

  /// <summary>
  /// Same test as MatchElseClause but for IdSymbol. It also returns cframe unchanged when it
  /// matches.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.IdSymbol))))
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return cframe;
  }

  /// <summary>
  /// Body of closure 1. It defines Module from GetModule on (Ref) and rewrites Ref only when three
  /// conditions all hold. GetHash(Module, UserGlobals) must not be null. Module must differ from
  /// CurrentModuleName, or ForceQualification must not be FALSE. Module must differ from
  /// SingleName, or Ref's complete name must differ from SingleName. Otherwise the Ref value is
  /// returned unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.Module, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetModule, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
    // flowable becomes TRUE when IsNull reports FALSE for the hash lookup, meaning Module has an
    // entry in UserGlobals.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = 
      (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.UserGlobals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    if (flowable.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      // temporary_1 is TRUE when Module differs from CurrentModuleName. Label 3 lets
      // ForceQualification decide when they are equal. For example, equal names with
      // ForceQualification FALSE give FALSE through labels 3 and 2, and Ref is returned.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable temporary_1 = (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      if (temporary_1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {env, globals})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // Third condition: TRUE when Module differs from SingleName. If they are equal, label 1
        // falls back to comparing Ref's complete name with SingleName.
        flowable = ((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.SingleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {env, globals}));
      }
      else
      {
        flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    else
    {
      flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    // A FALSE head from any of the three conditions leaves Ref as the result. Only full success
    // reaches ComputeLoopResult.
    if (flowable.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      return env.lookupVariable(Symbols.Ref);
    }
    else
    {
      return ComputeLoopResult(env, globals);
    }
  }

  /// <summary>
  /// Label 3, the left operand of "module differs or forced". It throws on a symbolic value and
  /// passes a non-FALSE value through. For FALSE it reads ForceQualification and normalises each of
  /// its values through label 2.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (arg.symbolicP())
    {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = env.lookupVariable(Symbols.ForceQualification);
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {env, globals}));
    }
    else
    {
      return arg;
    }
  }

  /// <summary>
  /// Label 2. It throws on a symbolic value and otherwise returns FALSE or the constant as it is.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (arg.symbolicP())
    {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    else
    {
      return arg;
    }
  }

  /// <summary>
  /// Label 1, the left operand of the third condition. A non-FALSE value passes straight through.
  /// For FALSE it computes the negation of Equal(GetCompleteName(Ref), SingleName) and checks that
  /// through label 0, so the result is FALSE only when both comparisons find equality.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceAndSelect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (arg.symbolicP())
    {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = (env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null
        , globals).crossCons(env.lookupVariable(Symbols.SingleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {env, globals}));
    }
    else
    {
      return arg;
    }
  }

  /// <summary>
  /// Label 0. It throws on a symbolic value and otherwise returns FALSE or the constant as it is.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (arg.symbolicP())
    {
      throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
    }
    if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
    {
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    else
    {
      return arg;
    }
  }

  /// <summary>
  /// Builds the qualified name. NewModule is defined as IdSymbol(Module) and NewModuleType as
  /// TypeSymbol(Module). When Ref's complete name equals NewModuleType's complete name,
  /// NewModuleType's info is set to Bag(Module, NewModuleType, TRUE); otherwise that step yields
  /// TRUE and stores nothing. Result is then ComposeDots(TypeDotSymbol when Functor equals
  /// TypeSymbol, else DotSymbol, NewModule, IdSymbol(SingleName)).
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeLoopResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NewModule, env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.Module).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.NewModuleType, env.lookupVariable(Symbols.TypeSymbol).apply(env.lookupVariable(Symbols.Module).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
    ((env.lookupVariable(Symbols.Equal).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ref).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null
        , globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.NewModuleType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null
        , globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetInfo, env.lookupVariable(Symbols.NewModuleType)).apply(env.lookupVariable(Symbols.Bag).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.NewModuleType).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
        ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))
      .forceAllSolutions();
    // Sets NewModule's info from ResolveBinding. ResolveBinding reads NewModuleType's info, so
    // this statement must follow the SetInfo above. When that statement stored a Bag,
    // ResolveBinding builds from it with IsMapping TRUE.
    Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetInfo, env.lookupVariable(Symbols.NewModule)).apply(ResolveBinding(env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.ComposeDots).apply(((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      ? Symbols.TypeDotSymbol : Symbols.DotSymbol).crossCons(env.lookupVariable(Symbols.NewModule).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.SingleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      ), null, globals)))).forceAllSolutions();
    // CloneRef is applied to (Ref, Result) and forced at once, so it takes effect before Result is
    // returned.
    env.lookupVariable(Symbols.CloneRef).apply(env.lookupVariable(Symbols.Ref).crossCons(env.lookupVariable(Symbols.Result).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
    // Closure 1 returns the new dotted expression, not Ref.
    return env.lookupVariable(Symbols.Result);
  }

  /// <summary>
  /// Reads the first value of GetInfo(NewModuleType). If it is a Bag with three parts, it returns a
  /// new Bag(Module, NewModuleType, IsMapping). That Module comes from the info, because the
  /// adjoined frame shadows the outer binding, and the Type part is not used. For example, info
  /// Bag(m1, t1, TRUE) gives Bag(m1, NewModuleType, TRUE). Any other info is returned unchanged
  /// through X.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetInfo, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.NewModuleType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!((flowable = CheckResultExpression(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
    {
      // Adjoining this frame makes Module resolve to the info's first part for the rest of this
      // branch only.
      env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
      return env.lookupVariable(Symbols.Bag).apply(env.lookupVariable(Symbols.Module).crossCons(env.lookupVariable(Symbols.NewModuleType).crossCons(
        env.lookupVariable(Symbols.IsMapping).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    else
    {
      // Fallback branch. It binds X to the info as it is, so non-Bag values are passed through.
      if (!((flowable = AddResultBinding(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead());
        return env.lookupVariable(Symbols.X);
      }
      else
      {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
      }
    }
  }

  /// <summary>
  /// Binds X to the info value for ResolveBinding's fallback branch.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
    return cframe;
  }

  /// <summary>
  /// Accepts only a compound with functor Bag. Its argument list then needs exactly three elements,
  /// checked by BindThreeParts.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckResultExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.Bag)) != null)
    {
      return BindThreeParts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Needs exactly three elements and binds them in order as Module, Type and IsMapping. For
  /// example (m t TRUE) gives Module=m, Type=t and IsMapping=TRUE. Any other length gives
  /// theEmptyStream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    if (exp.Length() == 3)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Module, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IsMapping, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Matcher for closure 0. It needs exactly two arguments, bound as Ast and ForceQualification.
  /// For example (a b) gives Ast=a. Any other count fails, and apply's fallback then takes over.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (exp.Length() == 2)
    {
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ast, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ForceQualification, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      return frame;
    }
    else
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Closure 0's result is the first argument. ForceQualification is bound but not read here.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstPart(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    return env.lookupVariable(Symbols.Ast);
  }

  /// <summary>
  /// Continuation dispatcher. label is the number given when a GenericInternalFunction or
  /// GenericPromise was created, state is its captured array, and arg is one element of the stream
  /// being mapped. That element is a frame for the matching labels and a truth value for the
  /// reduction labels. A label with no case returns null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
    switch (label)
    {
      // Label 19 has state {exp, env, globals}, and arg is a frame from MatchType.
      case 19:
        returnValue = ContinueAfterMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // Label 18 keeps the frame arg when NegatedTest is not FALSE. A singleton-stream result is
      // unwrapped through label 17, with the frame carried in that label's state.
      case 18:
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
        flowable = NegatedTest(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          if (!flowable.isSingletonStream())
          {
            if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
              // Returns the frame itself, not the test value, so later steps see its CompleteName
              // binding.
              return arg;
            }
            returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          else
          {
            return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {arg}));
          }
        }
      }
      break;
      // Label 17 returns the captured frame for a non-FALSE test value and theEmptyStream for
      // FALSE.
      case 17:
        if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
          returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      // Label 16 has state {cframe, env, globals}, and arg is one complete-name answer.
      case 16:
        returnValue = AddExpressionBinding(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // Label 15 adjoins the first frame of arg to this closure's own inherited env, not to a
      // captured one, and stores it in the shared static addjoinresult just before reading Ref
      // from it.
      case 15:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        returnValue = ReturnArgument(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
      // Label 14 has state {args.cdr, env, globals} and checks for the trailing FALSE.
      case 14:
        returnValue = KeepIfNotFalse((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // Label 13 has state {original head, env, globals}, and arg is the frame that passed the
      // functor check.
      case 13:
        returnValue = AddArgumentBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // Label 12 uses the same pattern as label 15 but runs EvaluateDefinitions, once for each
      // matching stream element that arrives here.
      case 12:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        returnValue = EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
      // Label 11 has state {args.cdr, env, globals}, and arg is a frame from the first-argument
      // match.
      case 11:
        returnValue = ProcessMatchResult((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // Label 10 keeps the captured match frame for a non-FALSE guard value and gives
      // theEmptyStream for FALSE.
      case 10:
        if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
          returnValue = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      // Labels 9 and 8 evaluate the two operands of closure 1's match guard in order.
      case 9:
        returnValue = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      case 8:
        returnValue = ReduceConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      // Labels 7, 6 and 5 bind Ref, SingleName and Functor respectively onto the frame in arg.
      case 7:
        returnValue = AddConditionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      case 6:
        returnValue = AddTestBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      case 5:
        returnValue = AddClauseBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // Label 4 is the deferred TypeSymbol alternative. Its state holds the original frame, so arg
      // is not used.
      case 4:
        returnValue = MatchElseClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        break;
      // Labels 3 to 0 evaluate the or-operands of EvaluateDefinitions' second and third
      // conditions.
      case 3:
        returnValue = ReduceAndContinue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      case 2:
        returnValue = ShortCircuitFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      case 1:
        returnValue = ReduceAndSelect(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
      case 0:
        returnValue = ShortCircuitAlternate(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
        break;
    }
    return returnValue;
  }

  /// <summary>
  /// Selects which matcher and body apply runs, from 0 to 3. Any other value matches no case, so
  /// none of them runs.
  /// </summary>
  public int closureid = 0;

  /// <summary>
  /// The environment goes to the base ClosureAtom. The globals argument is not stored.
  /// </summary>
  public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    : base(env)
  {
    closureid = cid;
  }
  /// <summary>
  /// Runs the matcher chosen by closureid on args. exp decides what happens on failure and, for
  /// closures 2 and 1, how results are produced. When exp is CallXOperator, every matching frame is
  /// processed through labels 15 or 12. Otherwise only the first frame's environment is used.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    // Each case tests only the matcher's stream. A body result such as Compound.nil still counts
    // as success.
    switch (closureid)
    {
      case 3:
        flowable = BindSingleArgument(args, env, globals);
        if (flowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          returnValue = BindResultAndContinue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead()), globals);
        }
        break;
      case 2:
        flowable = EvaluateEachExpression(args, env, globals);
        if (flowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          if (exp != Symbols.CallXOperator)
          {
            returnValue = ReturnArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead()), globals);
          }
          else
          {
            return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {globals}));
          }
        }
        break;
      case 1:
        flowable = EvaluateArgumentList(args, env, globals);
        if (flowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          if (exp != Symbols.CallXOperator)
          {
            returnValue = EvaluateDefinitions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead()), globals);
          }
          else
          {
            return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {globals}));
          }
        }
        break;
      case 0:
        flowable = BindTwoParts(args, env, globals);
        if (flowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          returnValue = ReturnFirstPart(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flowable.getHead()), globals);
        }
        break;
    }
    // When the match fails, CallXOperator gets theEmptyStream, a symbol atom in exp is returned as
    // the result, and anything else throws OutOfTheLanguageException carrying exp.
    if (flowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      if (exp == Symbols.CallXOperator)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // For example, a failed match with exp being a symbol atom yields that same atom instead of
      // an error.
      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      {
        returnValue = exp;
      }
      else
      {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
    }
    return returnValue;
  }
  /// <summary>
  /// Copies the closure with the same closureid onto another environment. Passing null for globals
  /// is fine here because the constructor does not use it.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
  {
    return new QueryClosure3(closureid, env, null);
  }
}
}
#pragma warning restore 164, 219, 414
