/*
 * Rewrites an item expression by calling procedures that are looked up by symbol in an Environment
 * and applied to argument lists built with crossCons. ExecuteScript is the main path. It records
 * the current expression, runs checks, may coerce the item, computes DotResult, and in web-class
 * migrations may add an import segment and rewrite DotResult through ResolveBinding.
 * TestSatisfiable gates ResolveBinding by matching the item's type with MatchExpression and
 * MatchTerminal. ExecuteRelation separately builds a mapping key and picks one of three
 * dotted-access forms. Truth tests compare a result's head by reference with Globals.FALSE, so any
 * other object counts as true.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.AmbEvaluation {

    public partial class AmbClosure : ClosureAtom {

        /// <summary>
        /// Builds a lookup key from three values joined by StringAppend: the complete name of the
        /// ActiveX part's type from SymbolTable, the Separator symbol, and the name of Id.
        /// GetMapAllSources of that key is defined as MappingForItem. The definition is forced with
        /// forceAllSolutions, and its result is otherwise dropped.
        /// </summary>
        public Flowable ExecuteRelation(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(
        UpgradeSymbols.MappingForItem, 
        env.lookupVariable(UpgradeSymbols.GetMapAllSources).apply(
          env.lookupVariable(UpgradeSymbols.StringAppend).apply(
            MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,
                                  env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(
              MUtils.the_sexecuting(UpgradeSymbols.GetType,
                                    env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(
                env.lookupVariable(UpgradeSymbols.GetOnlyActiveX).apply(
                  env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(
                                        (Flowable) Compound.nil),
                  null, globals).crossCons(
                                        (Flowable) Compound.nil),
                null, globals).crossCons(
                                        (Flowable) Compound.nil),
              null, globals).crossCons(
                                    ((Sexp) KnownSymbols.Separator).crossCons(
                MUtils.the_sexecuting(UpgradeSymbols.IdName,
                                      env.lookupVariable(UpgradeSymbols.Id)).crossCons(
                  (Flowable) Compound.nil))),
            null, globals).crossCons(
                                    (Flowable) Compound.nil),
          null, globals)))
        .forceAllSolutions();

    // Nested ternary with three outcomes. If MappingForItem is nil, or differs from IdKeyword of
    // CtlKeyword joined with NewIdName, the access uses IdKeyword of plain NewIdName. Only an
    // exact match with that prefixed identifier selects the prefixed name. In every case ResArrow
    // gets the ActiveX part and the identifier as its two arguments, and its result is passed
    // straight to DotKeyword as its argument list.
    return env.lookupVariable(UpgradeSymbols.IsEqual).apply(
      env.lookupVariable(UpgradeSymbols.MappingForItem).crossCons(
        ((Sexp) Compound.nil).crossCons(
          (Flowable) Compound.nil)),
      null, globals).getHead() == (object) Globals.FALSE ?
          env.lookupVariable(UpgradeSymbols.IsEqual).apply(
            env.lookupVariable(UpgradeSymbols.MappingForItem).crossCons(
              env.lookupVariable(UpgradeSymbols.IdKeyword).apply(
                env.lookupVariable(UpgradeSymbols.StringAppend).apply(
                  ((Sexp) KnownSymbols.CtlKeyword).crossCons(
                    env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(
                      (Flowable) Compound.nil)),
                  null, globals).crossCons(
                (Flowable) Compound.nil),
              null, globals).crossCons(
            (Flowable) Compound.nil)),
            null, globals).getHead() == (object) Globals.FALSE ?
        env.lookupVariable(UpgradeSymbols.DotKeyword).apply(
          env.lookupVariable(UpgradeSymbols.ResArrow).apply(
            env.lookupVariable(UpgradeSymbols.GetOnlyActiveX).apply(
              env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(
                (Flowable) Compound.nil),
              null, globals).crossCons(
                (Flowable) Compound.nil),
            null, globals).crossCons(
                env.lookupVariable(UpgradeSymbols.IdKeyword).apply(
                  env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(
                    (Flowable) Compound.nil),
                  null, globals).crossCons(
                    (Flowable) Compound.nil)),
          null, globals) :
            env.lookupVariable(UpgradeSymbols.DotKeyword).apply(
              env.lookupVariable(UpgradeSymbols.ResArrow).apply(
                env.lookupVariable(UpgradeSymbols.GetOnlyActiveX).apply(
                  env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(
                    (Flowable) Compound.nil),
                  null, globals).crossCons(
                    (Flowable) Compound.nil),
                null, globals).crossCons(
                    env.lookupVariable(UpgradeSymbols.IdKeyword).apply(
                      env.lookupVariable(UpgradeSymbols.StringAppend).apply(
                        ((Sexp) KnownSymbols.CtlKeyword).crossCons(
                          env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(
                            (Flowable) Compound.nil)),
                        null, globals).crossCons(
                          (Flowable) Compound.nil),
                      null, globals).crossCons(
                        (Flowable) Compound.nil)),
              null, globals) :
                env.lookupVariable(UpgradeSymbols.DotKeyword).apply(
                  env.lookupVariable(UpgradeSymbols.ResArrow).apply(
                    env.lookupVariable(UpgradeSymbols.GetOnlyActiveX).apply(
                      env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(
                        (Flowable) Compound.nil),
                      null, globals).crossCons(
                      (Flowable) Compound.nil),
                    null, globals).crossCons(
                      env.lookupVariable(UpgradeSymbols.IdKeyword).apply(
                        env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(
                          (Flowable) Compound.nil),
                        null, globals).crossCons(
                          (Flowable) Compound.nil)),
                    null, globals);
  }

  /// <summary>
  /// Order matters because later steps read Excep, NewItem, OriginalItemType and DotResult, which
  /// are defined earlier. DotResult is chosen in priority order: a non-null Excep, else
  /// RunQueryProgram when Self's complete name is not a native constant, else ConvertNativeConst of
  /// Self and the Id name.
  /// </summary>
  public Flowable ExecuteScript(Environment env, Globals globals)
  {
    // Self is the current expression only until the end of this method, where the Segment result
    // replaces it.
    env.setVariable(UpgradeSymbols.CurrentExpression, env.lookupVariable(
                      UpgradeSymbols.Self)).forceAllSolutions();

    // Called for its effects only; the result is forced and dropped, as with
    // LogActiveControlWarnings and ResetMapDot below.
    env.lookupVariable(UpgradeSymbols.CheckForModuleMethodReferenceOnComObject).apply(
      env.lookupVariable(UpgradeSymbols.Id).crossCons(
        (Flowable) Compound.nil),
        null, globals).forceAllSolutions();

    // Compound.nil serves as an empty argument list for procedures called with no arguments, such
    // as Segment and UnresolvedTypeMarker.
    env.lookupVariable(UpgradeSymbols.LogActiveControlWarnings).apply(
        (Compound) Compound.nil, null,
        globals).forceAllSolutions();

    ((Sexp) env.defineVariable(
        UpgradeSymbols.MappingResult, 
        (Flowable) Compound.nil))
      .forceAllSolutions();

    ((Sexp) env.defineVariable(
        UpgradeSymbols.Temp, 
        (Flowable) Compound.nil))
      .forceAllSolutions();

    // ResetMapDot is resolved against the MappingTable object through MUtils.the_sexecuting, then
    // called with no arguments.
    MUtils.the_sexecuting(UpgradeSymbols.ResetMapDot,
      env.lookupVariable(UpgradeSymbols.MappingTable)).apply(
        (Compound) Compound.nil, null, 
        globals).forceAllSolutions();

    ((Sexp) env.defineVariable(UpgradeSymbols.Excep, 
      env.lookupVariable(UpgradeSymbols.GetMappingForWebClassPropException).apply(
        env.lookupVariable(UpgradeSymbols.Self).crossCons(
          (Flowable) Compound.nil),
        null, globals)))
      .forceAllSolutions();

    ((Sexp) env.defineVariable(UpgradeSymbols.NewItem, 
      env.lookupVariable(UpgradeSymbols.ExpandedItem)))
      .forceAllSolutions();

    ((Sexp) env.defineVariable(UpgradeSymbols.OriginalItemType,
      env.lookupVariable(UpgradeSymbols.GlobalSecureGetOriginalTypeFromType).apply(
        env.lookupVariable(UpgradeSymbols.ItemType).crossCons(
          (Flowable) Compound.nil),
        null, globals)))
      .forceAllSolutions();

    // Coercion needs three tests to pass, checked left to right with short-circuit &&. First, the
    // original item type is not null. Second, TypeSymbol differs from the unresolved marker.
    // Third, GetDotType of the original type and Id, with FALSE as third argument, yields that
    // marker. If OriginalItemType is null, GetDotType is never called.
    if (env.lookupVariable(UpgradeSymbols.IsNull).apply(
      env.lookupVariable(UpgradeSymbols.OriginalItemType).crossCons(
        (Flowable) Compound.nil),
        null, globals).getHead()
      == (object) Globals.FALSE
      &&

      env.lookupVariable(UpgradeSymbols.IsEqual).apply(
        env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
          env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(
            (Compound) Compound.nil,
            null, globals).crossCons(
              (Flowable) Compound.nil)),
        null, globals).getHead()
      == (object) Globals.FALSE
      &&

      env.lookupVariable(UpgradeSymbols.IsEqual).apply(
        MUtils.the_sexecuting(UpgradeSymbols.GetDotType,
          env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(
            env.lookupVariable(UpgradeSymbols.OriginalItemType).crossCons(
              env.lookupVariable(UpgradeSymbols.Id).crossCons(
                ((Sexp) Globals.FALSE).crossCons(
                  (Flowable) Compound.nil))),
            null, globals).crossCons(
          env.lookupVariable(UpgradeSymbols.UnresolvedTypeMarker).apply(
            (Compound) Compound.nil,
            null, globals).crossCons(
              (Flowable) Compound.nil)),
        null, globals).getHead()
      != (object) Globals.FALSE)
    {
      // NewItem becomes ExplicitCoerce of TypeSymbol and NewItem; otherwise it keeps the
      // ExpandedItem value defined above.
      env.setVariable(UpgradeSymbols.NewItem,
        env.lookupVariable(UpgradeSymbols.ExplicitCoerce).apply(
          env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(
            env.lookupVariable(UpgradeSymbols.NewItem).crossCons(
              (Flowable) Compound.nil)),
          null, globals))
        .forceAllSolutions();
    }

    ((Sexp) env.defineVariable(
        UpgradeSymbols.DotResult, env.lookupVariable(
          UpgradeSymbols.IsNull).apply(
            env.lookupVariable(UpgradeSymbols.Excep).crossCons(
              (Flowable) Compound.nil),
            null, globals).getHead() == (object) Globals.FALSE ?
              env.lookupVariable(UpgradeSymbols.Excep) :
                env.lookupVariable(UpgradeSymbols.IsNativeConst).apply(
                  MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,
                    env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(
                      env.lookupVariable(UpgradeSymbols.Self).crossCons(
                        (Flowable) Compound.nil),
                      null, globals).crossCons(
                        (Flowable) Compound.nil),
                  null, globals).getHead() == (object) Globals.FALSE ?
                    this.RunQueryProgram(env, globals) :
                    env.lookupVariable(UpgradeSymbols.ConvertNativeConst).apply(
                      env.lookupVariable(UpgradeSymbols.Self).crossCons(
                        MUtils.the_sexecuting(UpgradeSymbols.IdName,
                          env.lookupVariable(UpgradeSymbols.Id)).crossCons(
                            (Flowable) Compound.nil)),
                      null, globals)))
      .forceAllSolutions();

    // The VbAssemblyName segment is added to ActiveXImports only in a web-class migration where
    // EvaluateTruthTest holds and SegmentIncludes reports the segment absent, so it is not added
    // twice. IsMigratingWebClass is read as a value, not applied.
    if (env.lookupVariable(UpgradeSymbols.IsMigratingWebClass).getHead()
      != (object)Globals.FALSE
      &&

      this.EvaluateTruthTest(env, globals).getHead()
      != (object)Globals.FALSE
      &&

      env.lookupVariable(UpgradeSymbols.SegmentIncludes).apply(
        ((Sexp) KnownSymbols.VbAssemblyName).crossCons(
          env.lookupVariable(UpgradeSymbols.ActiveXImports).crossCons(
            (Flowable) Compound.nil)),
        null, globals).getHead()
      == (object)Globals.FALSE)
    {
      // ConsSegment gets the same two arguments that SegmentIncludes tested.
      env.lookupVariable(UpgradeSymbols.ConsSegment).apply(
        ((Sexp) KnownSymbols.VbAssemblyName).crossCons(
          env.lookupVariable(UpgradeSymbols.ActiveXImports).crossCons(
            (Flowable) Compound.nil)),
        null, globals)
        .forceAllSolutions();
    }

    // ResolveBinding runs only in web-class migrations where the type of Id has the form
    // (TypeMarker WebItemKeyword).
    if (env.lookupVariable(UpgradeSymbols.IsMigratingWebClass).getHead()
      != (object)Globals.FALSE
      &&

      this.TestSatisfiable(env, globals).getHead()
      != (object)Globals.FALSE)
    {
      this.ResolveBinding(env, globals).forceAllSolutions();
    }

    env.setVariable(UpgradeSymbols.CurrentExpression, 
      env.lookupVariable(UpgradeSymbols.Segment).apply(
        (Compound) Compound.nil,
        null, globals))
      .forceAllSolutions();

    // This lookup follows ResolveBinding, which may have called setVariable for DotResult on an
    // adjoined environment.
    return env.lookupVariable(
      UpgradeSymbols.DotResult);
  }

  /// <summary>
  /// Returns Globals.TRUE when the head of GetType for Id, from SymbolTable, has the form
  /// (TypeMarker WebItemKeyword); otherwise returns Globals.FALSE.
  /// </summary>
  public Flowable TestSatisfiable(Environment env, Globals globals)
  {
    Sexp typeExp = MUtils.the_sexecuting(UpgradeSymbols.GetType, 
      env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(
        env.lookupVariable(UpgradeSymbols.Id).crossCons(
          (Flowable) Compound.nil),
        null, globals).getHead();

    Flowable match = null;

    // Matching starts from an empty frame, so a successful match yields a frame with no bindings.
    Frame cframe = PairFrame.nil;

    // Reference comparison: any stream other than KStream.theEmptyStream counts as a match.
    if ((match = this.MatchExpression(typeExp, cframe, env, globals))
      != KStream.theEmptyStream)
    {
      return Globals.TRUE;
    }

    return Globals.FALSE;
  }

          
  /// <summary>
  /// When wfeFunctorCheckExpression returns non-null for TypeMarker, the result is treated as a
  /// Compound, and the list after its head goes to MatchTerminal. A null result gives the empty
  /// stream.
  /// </summary>
  public Flowable MatchExpression(Sexp exp, Frame cframe,
      Environment env, Globals globals)
  {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
      (Sexp) UpgradeSymbols.TypeMarker)) != null)
    {
      return this.MatchTerminal(((Compound) exp).cdr, cframe, 
        env, globals);
    }

    return KStream.theEmptyStream;
  }

  public Flowable MatchTerminal(Compound exp, Frame cframe,
      Environment env, Globals globals)
  {
    // Matches only a one-element list equal (equalp) to WebItemKeyword. Nil fails the first test,
    // and (WebItemKeyword x) fails the second.
    if (exp != Compound.nil && exp.cdr == Compound.nil
    && exp.car.equalp((Sexp) KnownSymbols.WebItemKeyword))
    {
      // The unchanged frame is itself the single successful result.
      return cframe;
    }

    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Tries three cases against DotResult's head in order, each starting from PairFrame.nil, and
  /// uses the first that is not the empty stream. The exception is thrown only when all three give
  /// the empty stream.
  /// </summary>
  public Flowable ResolveBinding(Environment env, Globals globals)
  {
    Flowable b;

    if (!((b = this.EvaluateFormOperands(env.lookupVariable(UpgradeSymbols.DotResult).getHead(), PairFrame.nil, 
        env, globals)) == KStream.theEmptyStream))
    {
      // The matched frame extends env, and the setVariable below acts on this extended
      // environment.
      env = env.adjoin((Frame)b.getHead());

      // First case: DotResult becomes IdKeyword applied to WebItem, and the setVariable result is
      // returned.
      return env.setVariable(UpgradeSymbols.DotResult,
        env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(
        UpgradeSymbols.WebItem).crossCons((Flowable) Compound.nil),
        null, globals));
    }

    else if (
      !((b = this.MatchFunctor(env.lookupVariable(UpgradeSymbols.DotResult).getHead(), PairFrame.nil, 
        env, globals)) == KStream.theEmptyStream))
    {
      // Second case, a DotWithKeyword form: its frame extends env before the comparison.
      env = env.adjoin((Frame)b.getHead());

      // If the first element of the with-expression stack equals IdMarker of (WebClassKeyword),
      // DotResult becomes IdKeyword of WebItem. Otherwise nil is returned and DotResult is left
      // unchanged. The one-element argument list is built once, cached in
      // KnownSymbols.CachedCompound02 and reused on later calls.
      return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(
        UpgradeSymbols.GetFirstElementFromWithExpressionStack).apply((Compound) Compound.nil, null, globals).crossCons(
          env.lookupVariable(UpgradeSymbols.IdMarker).apply(KnownSymbols.CachedCompound02 ?? (KnownSymbols.CachedCompound02 = new Compound((Sexp) KnownSymbols.WebClassKeyword, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)),
        null, globals).getHead() == (object)Globals.FALSE ?
          (Flowable) Compound.nil :
            env.setVariable(UpgradeSymbols.DotResult,
              env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(
              UpgradeSymbols.WebItem).crossCons((Flowable) Compound.nil),
              null, globals));
    }

    else if (
      !((b = this.AddBinding(env.lookupVariable(UpgradeSymbols.DotResult).getHead(), PairFrame.nil, 
        env, globals)) == KStream.theEmptyStream))
    {
      // Fallback case: the frame from AddBinding is discarded, so DotResult stays as it was.
      return Compound.nil;
    }

    // Raised with MatchCaseKeyword when DotResult fits none of the three cases.
    throw new OutOfTheLanguageException((Flowable) KnownSymbols.MatchCaseKeyword);
  }

  /// <summary>
  /// Catch-all matcher: binds Else to the whole expression in the given frame and returns that
  /// frame, without inspecting expr.
  /// </summary>
  public Flowable AddBinding(Sexp expr, Frame cframe,
      Environment env, Globals globals)
  {
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.Else, 
      (Flowable) expr));

    return cframe;
  }

  /// <summary>
  /// Same shape as MatchExpression but for DotWithKeyword. On a match, the list after the head goes
  /// to EvaluateSingleOperand with the same frame; otherwise the empty stream is returned.
  /// </summary>
  public Flowable MatchFunctor(Sexp exp, Frame cframe,
      Environment env, Globals globals)
  {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
      (Sexp) UpgradeSymbols.DotWithKeyword)) != null)
    {
      return this.EvaluateSingleOperand(((Compound) exp).cdr, cframe, env, 
        globals);
    }

    return KStream.theEmptyStream;
  }

}

}
