/*
 * Rewrites a call's argument list by matching it against one of four fixed shapes, chosen by
 * closureid, and composing a new expression from the matched parts with functions looked up in the
 * environment. apply runs the matcher for its shape. Each matcher yields a Frame of bindings or
 * KStream.theEmptyStream, and on success the frame is adjoined to the closure environment so an
 * evaluation method can read the bound names back. Steps are chained lazily through flatmap and
 * interleave, using GenericInternalFunction and GenericPromise objects whose integer labels route
 * back into call. The nested PatternMatcher supplies the struct-access pattern that one shape
 * needs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
  /// <summary>
  /// Each instance handles one shape, fixed by closureid; getcopy keeps that id when the closure is
  /// copied into another environment, so the shape survives the copy.
  /// </summary>
  [System.Serializable]
  public class QueryFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Matches shape 3: a four-element list whose head equals
    /// SharedFilesBridgeStrings.SetArrayName. For (SetArrayName n t c) it returns a frame binding
    /// NewName to n, OriginalReturnType to t and TheCall to c. Any other length or head gives
    /// theEmptyStream, which apply treats as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Bindings accumulate on the empty PairFrame; the frame returned by each addBinding is kept
      // by reassigning cframe.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The length test comes first, so the three cdr steps below never run past the end of the
      // list.
      if (!(exp.Length() == 4))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        // A list of the right length but with another head is still rejected here.
        if (!exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
          SharedFilesBridgeStrings.SetArrayName))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          // Each cdr step moves past the element just consumed, so car then names the next
          // element: after the head, the first car is the new name.
          exp = exp.cdr;
          cframe = cframe.addBinding(new
            Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewName,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new
            Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalReturnType,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new
            Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheCall,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
          // The frame itself is the one-solution result; apply reads it back with getHead and
          // casts it to Frame before adjoining.
          return cframe;
        }
      }
    }
    /// <summary>
    /// Entry used by apply for shape 3 once BindFormArguments has matched; it expects env to hold
    /// NewName, OriginalReturnType and TheCall, and it delegates to EvaluateQuery.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return EvaluateQuery(env, globals);
    }
    /// <summary>
    /// Builds the shape-3 result: TheCall paired with IdAmpMarker applied to a one-element list
    /// holding ValueKey. That pair goes to EqualsAmpMarker when the bound type passes RequireType
    /// and to SetMarker otherwise. With t primitive, the result is EqualsAmpMarker applied to (c,
    /// IdAmpMarker(ValueKey)). The two branches differ only in that outer function.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only the first value of OriginalReturnType's stream is examined.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp gxexp =
        env.lookupVariable(SymbolCatalog.OriginalReturnType).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound valueList;
      // RequireType returns the frame it is given on success, so a non-empty result here is
      // PairFrame.nil itself.
      if (!((maxParsts = RequireType(gxexp,
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))
        == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        // The adjoined frame is derived from PairFrame.nil, not from the match, so lookups below
        // still rely on the names apply adjoined earlier.
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
          maxParsts.getHead());
        // The one-element ValueKey list is built once and cached in the static
        // SharedFilesBridgeStrings.CachedCompoundD. Every later call, in either branch and in any
        // instance, reuses the same object.
        if (SharedFilesBridgeStrings.CachedCompoundD != null)
        {
          valueList = SharedFilesBridgeStrings.CachedCompoundD;
        }
        else
        {
          valueList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFilesBridgeStrings.ValueKey,
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          SharedFilesBridgeStrings.CachedCompoundD = valueList;
        }
        // Argument order is TheCall first, then the IdAmpMarker result, terminated by
        // Compound.nil; apply receives null as its expression argument.
        return env.lookupVariable(SymbolCatalog.EqualsAmpMarker).apply(env.lookupVariable(
          SymbolCatalog.TheCall).crossCons(env.lookupVariable(SymbolCatalog.IdAmpMarker).apply(
          valueList,
          null, globals).crossCons(
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
          , null, globals);
      }
      else
      {
        // Fallback when the type is not primitive: the same environment step and the same cached
        // list, but the outer function is SetMarker.
        maxParsts = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
          maxParsts.getHead());
        if (SharedFilesBridgeStrings.CachedCompoundD != null)
        {
          valueList = SharedFilesBridgeStrings.CachedCompoundD;
        }
        else
        {
          valueList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SharedFilesBridgeStrings.ValueKey,
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
          SharedFilesBridgeStrings.CachedCompoundD = valueList;
        }
        // The argument list matches the other branch exactly; only the looked-up head function
        // differs, so a change to one branch's argument construction usually needs mirroring in
        // the other.
        return env.lookupVariable(SymbolCatalog.SetMarker).apply(env.lookupVariable(
          SymbolCatalog.TheCall).crossCons(env.lookupVariable(SymbolCatalog.IdAmpMarker).apply(
          valueList,
          null, globals).crossCons(
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
          , null, globals);
      }
    }
    /// <summary>
    /// Type guard: it passes cframe through unchanged when AMHelper.isType accepts expr as a
    /// VbPrimitiveType in this environment, and returns theEmptyStream otherwise. It binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(
        SymbolCatalog.VbPrimitiveType, expr, env, globals)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    /// <summary>
    /// Matches shape 2: a list whose head is CallName or ArrayName, followed by exactly three
    /// elements. InterleaveAlternatives matches the head, and each frame it yields is handed to
    /// BindSequenceBindings with the rest of the list, through continuation label 4. An empty list
    /// yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        // flatmap runs the label-4 continuation once per head match and joins the resulting
        // streams. exp.cdr, env and globals travel in the state array in that order, matching the
        // casts in call.
        return InterleaveAlternatives(exp.car, cframe, env, globals).flatmap(new
          Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new
          object[] {exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Receives the tail after the keyword and requires exactly three elements, binding them in
    /// order to NewName, OriginalReturnType and TheCall on the frame from the keyword match. For
    /// the tail (n t c) the frame gains three bindings; a tail of two or four elements yields
    /// theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 3)
      {
        cframe = cframe.addBinding(new
          Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewName,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new
          Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalReturnType,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new
          Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheCall,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Produces the head-keyword matches as one stream. CallName is tested at once, while the
    /// ArrayName test is wrapped in a GenericPromise with label 3 and runs only when interleave
    /// reaches it. A head equal to one keyword gives one frame; a head equal to neither gives an
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // tframe keeps the incoming frame for the deferred branch, so both alternatives start from
      // the same bindings.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe =
        cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
      maxParsts = MatchSecondKeyword(exp, cframe, env, globals);
      return maxParsts.interleave(new
        Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new
        object[] {exp, tframe, env, globals}));
    }
    /// <summary>
    /// Deferred alternative, reached through label 3: it accepts exp only if it equals
    /// SharedFilesBridgeStrings.ArrayName, and it adds no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
        SharedFilesBridgeStrings.ArrayName))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    /// <summary>
    /// Immediate alternative: it accepts exp only if it equals SharedFilesBridgeStrings.CallName,
    /// and it passes the frame through unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
        SharedFilesBridgeStrings.CallName))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    /// <summary>
    /// Entry for shape 2. apply calls it directly for the first frame, or it runs through label 5
    /// for each frame; either way it delegates to EvaluateRuleCore.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return EvaluateRuleCore(env, globals);
    }
    /// <summary>
    /// Chooses among three outputs by inspecting t, the bound OriginalReturnType value. If t is a
    /// VoidAmpMarker form with no arguments, TheCall is returned as it is. If t passes
    /// RequireRuleType, the result is EqualsAmpMarker applied to (IdAmpMarker(NewName), TheCall);
    /// otherwise SetMarker gets the same arguments. Unlike EvaluateQuery, TheCall comes second, and
    /// the identifier side wraps NewName instead of the cached ValueKey list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp gxexp =
        env.lookupVariable(SymbolCatalog.OriginalReturnType).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The void test runs before the type test, so a VoidAmpMarker form never reaches the
      // EqualsAmpMarker or SetMarker rewriting.
      if (!((maxParsts = MatchFunctorForm(gxexp, cframe, env, globals)) ==
        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
          maxParsts.getHead());
        // No rewriting happens here: the bound call stream is returned directly.
        return env.lookupVariable(SymbolCatalog.TheCall);
      }
      else
      {
        if (!((maxParsts = RequireRuleType(gxexp,
          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,
          globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
            maxParsts.getHead());
          // IdAmpMarker receives a one-element list holding the NewName value; its result heads
          // the outer argument list, and TheCall follows.
          return env.lookupVariable(SymbolCatalog.EqualsAmpMarker).apply(env.lookupVariable(
            SymbolCatalog.IdAmpMarker).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            , null, globals).crossCons(env.lookupVariable(SymbolCatalog.TheCall).
            crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            , null, globals);
        }
        else
        {
          // Neither void nor primitive: the same construction, with SetMarker as the outer
          // function.
          maxParsts = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
            maxParsts.getHead());
          return env.lookupVariable(SymbolCatalog.SetMarker).apply(env.lookupVariable(
            SymbolCatalog.IdAmpMarker).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            , null, globals).crossCons(env.lookupVariable(SymbolCatalog.TheCall).
            crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            , null, globals);
        }
      }
    }
    /// <summary>
    /// The same guard as RequireType, used on the rule path: it passes cframe when expr is a
    /// VbPrimitiveType, and returns theEmptyStream otherwise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireRuleType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(
        SymbolCatalog.VbPrimitiveType, expr, env, globals)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    /// <summary>
    /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for the
    /// VoidAmpMarker functor, then requires the remaining elements to be empty. A VoidAmpMarker
    /// form with any argument fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The helper's result replaces exp and is cast to Compound, so its cdr is the argument list
      // after the functor.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
        exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
        SymbolCatalog.VoidAmpMarker)) == null)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return CheckEmptyTail(((
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr
          , cframe, env, globals);
      }
    }
    /// <summary>
    /// Succeeds, passing cframe through, only when the argument list is Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches shape 1: exactly one argument, bound to Expression. An empty list, or a list of two
    /// or more, yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The cdr test rejects longer lists; the nil test comes first in the short-circuit, so cdr
      // is never read on the empty list.
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(
        exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        cframe = cframe.addBinding(new
          Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
    }
    /// <summary>
    /// Computes Result as ResArrow applied to (ArrowRes applied to (Expression)) while
    /// AddModuleQualification is temporarily TRUE. The old value is saved in
    /// AddModuleQualificationBackup first and restored afterwards, so the flag change is confined
    /// to this computation. Each step calls forceAllSolutions, so the define, set and evaluation
    /// happen at that point and in that order, instead of lazily after the restore.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.AddModuleQualificationBackup, env.lookupVariable(SymbolCatalog.AddModuleQualification))).forceAllSolutions();
      // Setting the flag before defining Result is what makes the nested ArrowRes and ResArrow
      // calls see it as TRUE.
      env.setVariable(SymbolCatalog.AddModuleQualification, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable
        (SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Expression).crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        , null, globals).crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        , null, globals))).forceAllSolutions();
      // Restores the saved flag. This must come after Result has been forced, or the evaluation
      // would see the restored value.
      env.setVariable(SymbolCatalog.AddModuleQualification, env.lookupVariable(SymbolCatalog.AddModuleQualificationBackup)).forceAllSolutions();
      // Returns Result, the value forced and defined two steps above, by looking it up.
      return env.lookupVariable(SymbolCatalog.Result);
    }
    /// <summary>
    /// Matches shape 0: exactly one argument, which must be a DotMarker form; that form's own
    /// arguments are then matched by ProcessFormSequence.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(
        exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return MatchFormFunctor(exp.car, cframe, env, globals);
      }
    }
    /// <summary>
    /// Requires exp to be a DotMarker form, checked through wfeFunctorCheckExpression, and passes
    /// its argument list on; any other form gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
        exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
        SymbolCatalog.DotMarker)) == null)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return ProcessFormSequence(((
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr
          , cframe, env, globals);
      }
    }
    /// <summary>
    /// Expects the DotMarker arguments (a b). a goes through MatchPatternArgs, and each resulting
    /// frame is passed, with the remaining list (b), to BindFormOperand through label 1. An empty
    /// argument list gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFormSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return MatchPatternArgs(exp.car, cframe, env, globals).flatmap(new
          Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new
          object[] {exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining DotMarker argument and binds it to FieldRef, so (DotMarker a
    /// b) succeeds but (DotMarker a b c) does not.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(
        exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        cframe = cframe.addBinding(new
          Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldRef,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
    }
    /// <summary>
    /// Matches gxexp against the PatternMatcher struct pattern through MatchSchArgs, then flatmaps
    /// the frames through a SchMatcherInternalFunction tagged Sch. Finally it binds the whole of
    /// gxexp to FinalStruct through label 0. If the pattern does not match, no frame reaches
    /// BindOperandFrame and the stream is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp gxexp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
      // Two separate SchMatcherFuncList objects wrap new PatternMatcher instances, one for the
      // first match and one for the Sch step; both are built with this env.
      maxParsts = new
        Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new
        Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new
        QueryFormClosure.PatternMatcher(env), null), gxexp, cframe, env, globals).flatmap(new
        Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.
        Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new
        QueryFormClosure.PatternMatcher(env), null), gxexp, env));
      // The label-0 state is {gxexp, env, globals}; call casts state[0] back to Sexp.
      return maxParsts.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
        this, 0, new object[] {gxexp, env, globals}));
    }
    /// <summary>
    /// Adds FinalStruct, bound to the whole matched operand. It never fails, so each frame from the
    /// pattern match yields exactly one result frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new
        Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FinalStruct,
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// Rebuilds the dot form as DotMarker applied to (ChangeIndexForStructArrayField applied to
    /// (FinalStruct), FieldRef). For an input (DotMarker a b), a is replaced by
    /// ChangeIndexForStructArrayField's result, and b is kept as the second operand.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(
        SymbolCatalog.ChangeIndexForStructArrayField).apply(env.lookupVariable(SymbolCatalog.FinalStruct).crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        , null, globals).crossCons(env.lookupVariable(SymbolCatalog.FieldRef).crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        , null, globals);
    }
    /// <summary>
    /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects created
    /// in this class. The label picks the step, state carries the values captured when the object
    /// was built, and arg is the frame being passed along. Labels 0, 1 and 4 bind more names, label
    /// 3 runs the deferred keyword test, and labels 2 and 5 evaluate a shape once a frame is
    /// complete. An unknown label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
      switch (label)
      {
      case 5:
        // Labels 5 and 2 adjoin the frame's head to the closure's own env member, not a parameter.
        // They park the new environment in the static InternalFunction.addjoinresult, then read it
        // back as the argument.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        maxParsts = EvaluateRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals
          )state[0]);
        break;
      // The state holds the tail after the keyword, env and globals, as packed in ExpandSequence.
      case 4:
        maxParsts = BindSequenceBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
          )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
          (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
          (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // The state holds exp, tframe, env and globals, as packed in InterleaveAlternatives.
      case 3:
        maxParsts = MatchFirstKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
          )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[
          1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
          2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
        break;
      // Per-frame evaluation for shape 0 when the call expression is CallXOperator; state[0] is
      // globals.
      case 2:
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        maxParsts = EvaluateFormCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals
          )state[0]);
        break;
      // The state is packed by ProcessFormSequence: the remaining DotMarker arguments, env and
      // globals.
      case 1:
        maxParsts = BindFormOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
          )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
          (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
          (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // The state is packed by MatchPatternArgs: the operand, env and globals.
      case 0:
        maxParsts = BindOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp
          )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
          (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
          (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      }
      return maxParsts;
    }
    /// <summary>
    /// Selects the shape apply handles: 3 for SetArrayName lists, 2 for CallName or ArrayName
    /// lists, 1 for single expressions, 0 for DotMarker forms.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Stores the shape id. env goes to the ClosureAtom base, which supplies the env member used in
    /// apply and call.
    /// </summary>
    public QueryFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Runs the matcher for closureid on args, then evaluates the matched frame. exp decides the
    /// rest. When it is CallXOperator, shapes 2 and 0 evaluate every frame through continuations,
    /// and a failed match yields theEmptyStream. Otherwise only the first frame is evaluated, and a
    /// failed match returns exp itself if it is a SymbolAtom, or else throws
    /// OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable noSolution = null;
      switch (closureid)
      {
      case 3:
        noSolution = BindFormArguments(args, env, globals);
        if (!(noSolution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // Only the head frame is used; BindFormArguments yields at most one.
          maxParsts = RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)noSolution.getHead()), globals);
        }
        break;
      case 2:
        noSolution = ExpandSequence(args, env, globals);
        if (!(noSolution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // When exp is not CallXOperator, only the first matching frame is evaluated; when it is,
          // flatmap evaluates each frame through label 5.
          if (!(exp == SymbolCatalog.CallXOperator))
          {
            maxParsts = EvaluateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)noSolution.getHead()), globals);
          }
          else
          {
            maxParsts = noSolution.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
              (this, 5, new object[] {globals}));
          }
        }
        break;
      case 1:
        noSolution = BindSingleArgument(args, env, globals);
        if (!(noSolution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // Shape 1 evaluates its single frame; ApplyDefinition changes AddModuleQualification for
          // the duration of its own computation.
          maxParsts = ApplyDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)noSolution.getHead()), globals);
        }
        break;
      case 0:
        noSolution = ProcessFormList(args, env, globals);
        if (!(noSolution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
        {
          // Same split as shape 2: the first frame only, or every frame through label 2.
          if (!(exp == SymbolCatalog.CallXOperator))
          {
            maxParsts = EvaluateFormCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)noSolution.getHead()), globals);
          }
          else
          {
            maxParsts = noSolution.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
              (this, 2, new object[] {globals}));
          }
        }
        break;
      }
      // Failure handling runs after the switch for any shape. An id outside 0 to 3 leaves
      // noSolution null, so this block is skipped and null is returned.
      if (noSolution == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // Under CallXOperator, a failed match is an empty result, not an error.
        if (exp == SymbolCatalog.CallXOperator)
        {
          maxParsts = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          // Otherwise a symbol is returned unchanged, and any other expression raises
          // OutOfTheLanguageException carrying exp.
          if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
          {
            maxParsts = exp;
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return maxParsts;
    }
    /// <summary>
    /// Copies the closure into env with the same closureid; globals is passed to the constructor as
    /// null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new QueryFormClosure(closureid, env, null);
    }
    /// <summary>
    /// Matcher for the struct-access operand of shape 0. It accepts (DotMarker (CallMarker r
    /// (ParamListMarker i...)) s), binding StructRef to r, Indexes to a SegmentAtom over the index
    /// list, and StructInside to s. MatchSchArgs drives it through match.
    /// </summary>
    [System.Serializable]
    public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
      /// <summary>
      /// Holds the environment MatchPatternArgs was running in when this matcher was created.
      /// </summary>
      private Zenletia.Kablok.Runtime.evaluator.environments.Environment
        env = null;
      public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment
        e)
      {
        env = e;
      }
      /// <summary>
      /// Requires a DotMarker form, then matches its argument list with MatchPatternList.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
          exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
          SymbolCatalog.DotMarker)) == null)
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          return MatchPatternList(((
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp)
            .cdr, cframe, env, globals);
        }
      }
      /// <summary>
      /// Matches the first DotMarker argument as a CallMarker form, then hands each resulting
      /// frame, with the remaining arguments, to BindPatternOperand through label 0. An empty list
      /// gives theEmptyStream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
          return MatchPatternFunctor(exp.car, cframe, env, globals).flatmap(new
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new
            object[] {exp.cdr, env, globals}));
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
      }
      /// <summary>
      /// Requires exactly one remaining argument and binds it to StructInside, so (DotMarker x s t)
      /// fails here.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(
          exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          cframe = cframe.addBinding(new
            Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructInside,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          return cframe;
        }
      }
      /// <summary>
      /// Requires a CallMarker form and passes its argument list to BindPatternPair.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
          exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
          SymbolCatalog.CallMarker)) == null)
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          return BindPatternPair(((
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).
            cdr, cframe, env, globals);
        }
      }
      /// <summary>
      /// Expects exactly two arguments (r p): r is bound to StructRef, and p must be a
      /// ParamListMarker form. With one argument or three, the second test returns theEmptyStream
      /// after StructRef was added to a local frame, which is then dropped.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          cframe = cframe.addBinding(new
            Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StructRef,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
        }
        // After the cdr step, exp holds (p); this test demands exactly that single element.
        if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(
          exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          return MatchPatternOperand(exp.car, cframe, env, globals);
        }
      }
      /// <summary>
      /// Requires a ParamListMarker form and passes its arguments on as the index list.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
          exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
          SymbolCatalog.ParamListMarker)) == null)
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          return MatchPatternTail(((
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).
            cdr, cframe, env, globals);
        }
      }
      /// <summary>
      /// Passes the index list twice, as both the list and the segment start.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        return BindSegmentPattern(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds Indexes to a SegmentAtom built from exp and Compound.nil, capturing the whole index
      /// list. So (ParamListMarker i j) binds Indexes over (i j), and an empty index list still
      /// succeeds.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        return cframe = cframe.addBinding(new
          Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Indexes,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new
          Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }
      /// <summary>
      /// Continuation dispatcher for PatternMatcher. The only label, 0, comes from MatchPatternList
      /// with the state {remaining arguments, env, globals}; other labels return null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable maxParsts = null;
        switch (label)
        {
        case 0:
          maxParsts = BindPatternOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
            )state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,
            (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
            (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
        }
        return maxParsts;
      }
      /// <summary>
      /// Entry point called by the matcher framework; it delegates to MatchFunctorPattern.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        return MatchFunctorPattern(exp, cframe, env, globals);
      }
    }
  }
}
