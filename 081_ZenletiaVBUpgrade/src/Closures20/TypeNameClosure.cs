/*
 * Runs one of four small rule bodies, chosen by closureid in apply. Each body first checks the
 * argument count and binds the arguments into a fresh frame, then runs in the closure environment
 * extended by that frame. Ids 0 and 2 compare complete names, obtained through GetCompleteName on
 * SymbolTableStar, using Equal. Id 3 builds a KeywordFuncall call around a cached one-element
 * list, and id 1 computes a complete name and may put the module prefix and DotText in front of
 * it. That choice is made by ContainsMatch, whose matcher chain (MatchSexp through
 * BindSegmentTail) carries a Frame along, binding Prefix before MatchSegment reads it and Postfix
 * once the separator is consumed, and re-enters the class through call with label 0; when an
 * argument list has the wrong shape, apply falls back to returning the empty stream or the
 * original expression, or to throwing.
 */
namespace Zenletia.VBUpgrade.Closures20 {
  [System.Serializable]
  public class TypeNameClosure : 
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Binds Expr to the sole argument for closureid 3; the returned frame reaches apply, which
    /// adjoins its getHead, cast to Frame, onto env before ExpandAll runs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = 
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      
      
      
      // Accepts exactly one argument: exp must be a cell other than Compound.nil whose cdr is
      // Compound.nil, both tested by reference. An empty list or a list of two or more elements
      // skips to the empty-stream return.
      if (!(((object)exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                ((object)exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        localframe =
            localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr,
                                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                                exp.car));
        return localframe;
      }

      
      // The shared empty-stream instance is the arity-failure signal; apply compares against this
      // exact object by reference, so no other empty value may be returned here.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Body for closureid 3, run only after BindFirstOnly has bound Expr. It applies the KeywordId
    /// value to the cached one-element list, then applies the KeywordFuncall value to the
    /// two-element list of that result followed by the Expr value, and returns whatever that call
    /// yields.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // CompoundSlot29 is built on first use as a one-element list holding
      // DrawingColorTranslatorToOleName and stored back into VbNameTable, so every later call
      // reuses the same Compound instead of allocating a new one.
      return
        env.lookupVariable(UpgradeSymbols.KeywordFuncall)
        .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
               env.lookupVariable(UpgradeSymbols.KeywordId)
               .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                      (VbNameTable.CompoundSlot29
                                          ?? (VbNameTable.CompoundSlot29 =
                                            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.DrawingColorTranslatorToOleName,
                                                                                                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                                                                                  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                                                                    .nil))),
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                      globals)
               .crossCons(env.lookupVariable(UpgradeSymbols.Expr)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
               globals);
    }
    /// <summary>
    /// Binds Type1 and Type2 to the first and second arguments for closureid 2 when exactly two are
    /// given; any other length, zero included, returns the empty stream and apply takes its
    /// fallback path.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = 
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      
      
      
      if ((exp.Length()) == 2) {
        localframe =
            localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type1,
                                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                                exp.car));
        // Advancing exp to its second cell is what lets the next binding read the second argument
        // rather than the first again.
        exp =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          exp.cdr;
        localframe =
            localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type2,
                                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                                exp.car));
        exp =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          exp.cdr;
        // Both bindings sit in one frame starting from PairFrame.nil, so nothing from an earlier
        // call leaks in.
        return localframe;
      }

      
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Body for closureid 2. Result is defined as FALSE first so that the variable exists in env
    /// before setVariable overwrites it. Each define and set is followed by forceAllSolutions so
    /// that the step is run through before the next one reads Result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env
      .defineVariable(UpgradeSymbols.Result,
                      Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
      .forceAllSolutions();
      // Each complete name comes from applying the GetCompleteName callable obtained by
      // MUtils.the_sexecuting for SymbolTableStar to a one-element list holding Type1 or Type2.
      // Equal then gets the two-element list of those names. Example: two types resolving to the
      // same complete name leave Result holding Equal's value for equal arguments.
      env.setVariable(UpgradeSymbols.Result,
                      env.lookupVariable(UpgradeSymbols.Equal)
                      .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                               Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,
                                                                                        env.lookupVariable(UpgradeSymbols
                                                                                                             .SymbolTableStar))
                               .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                      env.lookupVariable(UpgradeSymbols.Type1)
                                      .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                   .nil),
                                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                      globals)
                               .crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,
                                                                                                    env.lookupVariable(UpgradeSymbols
                                                                                                                         .SymbolTableStar))
                                            .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                   env.lookupVariable(UpgradeSymbols.Type2)
                                                   .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                              Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                                .nil),
                                                   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                                                   globals)
                                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                         .nil)),
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                      globals))
      .forceAllSolutions();
      // The caller gets the value stored under Result, which after the set above is the Equal
      // outcome rather than the initial FALSE.
      return env.lookupVariable(UpgradeSymbols.Result);
    }
    /// <summary>
    /// Binds Type to the sole argument for closureid 1, using the same exactly-one-element test as
    /// BindFirstOnly; an empty or longer list yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = 
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      
      
      
      // Same shape check as in BindFirstOnly: a non-nil first cell whose cdr is Compound.nil.
      if (!(((object)exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
                ((object)exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        localframe =
            localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type,
                                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                                exp.car));
        return localframe;
      }

      
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Body for closureid 1: builds a name string for Type. ModulePrefix is the value of running
    /// Module against Type through MUtils.the_sexecuting, and TypeCompleteName comes from
    /// GetCompleteName on SymbolTableStar applied to Type. The order matters: ContainsMatch reads
    /// both variables from env, so they must be defined before the test below, and Result starts as
    /// the bare complete name.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env
      .defineVariable(UpgradeSymbols.ModulePrefix,
                      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.Module,
                                                                               env.lookupVariable(UpgradeSymbols
                                                                                                    .Type))))
      .forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env
      .defineVariable(UpgradeSymbols.TypeCompleteName,
                      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,
                                                                               env.lookupVariable(UpgradeSymbols.SymbolTableStar))
                        .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                 env.lookupVariable(UpgradeSymbols.Type)
                                 .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                              .nil),
                               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                               globals)))
      .forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env
      .defineVariable(UpgradeSymbols.Result, env.lookupVariable(UpgradeSymbols.TypeCompleteName)))
      .forceAllSolutions();
      // The prefix is added only when IsString's head for ModulePrefix is not FALSE and
      // ContainsMatch reports no existing prefix; the && skips ContainsMatch entirely for a
      // non-string prefix. Example: prefix chars A,b with complete name A,b,CharDot,C,d already
      // match, so Result stays as it is; with complete name C,d the prefix is added.
      if (((object)env.lookupVariable(UpgradeSymbols.IsString)
                      .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                               env.lookupVariable(UpgradeSymbols.ModulePrefix)
                               .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                          Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                            .nil),
                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                             globals)
                      .getHead()) != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE &&
              ((object)ContainsMatch(env, globals).getHead()) == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
        // StringAppend receives the three-element list ModulePrefix, DotText, TypeCompleteName,
        // and its result replaces Result, so the prefix and DotText come before the complete name
        // in that order.
        env.setVariable(UpgradeSymbols.Result,
                        env.lookupVariable(UpgradeSymbols.StringAppend)
                        .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                 env.lookupVariable(UpgradeSymbols.ModulePrefix)
                                 .crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                               VbNameTable.DotText)
                                              .crossCons(env.lookupVariable(UpgradeSymbols.TypeCompleteName)
                                                           .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                                        .nil))),
                               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                               globals))
        .forceAllSolutions();
      }

      // Every path, prefixed or not, passes Result through StringAppend once more with
      // VbNameTable.EmptyText as the second element, and that returned value becomes the final
      // Result.
      env.setVariable(UpgradeSymbols.Result,
                      env.lookupVariable(UpgradeSymbols.StringAppend)
                      .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                               env.lookupVariable(UpgradeSymbols.Result)
                               .crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                             VbNameTable.EmptyText)
                                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                         .nil)),
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                      globals))
      .forceAllSolutions();
      // The returned value is the one stored in env under Result after the last StringAppend.
      return env.lookupVariable(UpgradeSymbols.Result);
    }
    /// <summary>
    /// Reports, as Globals.TRUE or Globals.FALSE, whether TypeCompleteName starts with the
    /// characters of ModulePrefix followed by VbNameTable.CharDot. Precondition: both variables are
    /// already defined in env, as ApplyNegation ensures. Any non-empty match result counts as a
    /// hit, and the bindings it made are discarded.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContainsMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable theresult = 
        null;
      
      
      
      // Applying the Epair value to the list (ModulePrefix, TypeCompleteName) and taking the head
      // gives the expression the matcher takes apart: the first element supplies the prefix, the
      // second the name being tested.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp resultsexp =
          env.lookupVariable(UpgradeSymbols.Epair)
            .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                     env.lookupVariable(UpgradeSymbols.ModulePrefix)
                     .crossCons(env.lookupVariable(UpgradeSymbols.TypeCompleteName)
                                  .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                             Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                               .nil)),
                   (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                   globals)
            .getHead();
      // Matching starts from PairFrame.nil, so the Prefix and Postfix bindings made during
      // matching stay inside the returned frame and never reach env.
      theresult =
        MatchSexp(resultsexp,
                 Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,
                 env,
                 globals);
      // Only the shared empty-stream instance means failure; the frame returned by BindSegmentTail
      // on success is a different object and yields TRUE.
      if (((object)theresult) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      }

      theresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }
    /// <summary>
    /// Entry point of the matcher. WfeHelper.wfeFunctorCheckExpression is given exp and the Epair
    /// functor, and a null result means exp does not have that form, which gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      exp = Zenletia.Kablok.Runtime.matcher.WfeHelper
                             .wfeFunctorCheckExpression(exp,
                                                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                                        UpgradeSymbols.Epair);
      // On a passing check, the elements after the functor cell (the cdr) are matched as a
      // sequence, starting from the caller's frame.
      if (((object)exp) != null) {
        return MatchSequence(
                     ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                      exp).cdr,
                     cframe,
                     env,
                     globals);
      }

      
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first element with MatchStringChars, which binds Prefix to all of its
    /// characters. It then flatmaps each resulting frame into call with label 0, which runs
    /// MatchHead on the rest of the list. An empty list yields the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (((object)exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // The state array order, rest list then env then globals, must match the indexes call
        // reads; the frame itself arrives as call's arg.
        return
          MatchStringChars(exp.car, cframe, env, globals)
          .flatmap(
                   (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
                   new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})

          );
      }

      
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Reached through call for each frame from MatchSequence. It requires exactly one remaining
    /// element and matches that element against the Prefix segment in cframe. Example: for (prefix,
    /// name) the rest is (name), which passes; a rest of zero or two elements gives the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!(((object)exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
              ((object)exp.cdr) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        return
          MatchStringAtom(exp.car, cframe, env, globals);
      }

      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Only a StringAtom can be matched; it is turned into its character list first, and any other
    /// value gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
        return
          MatchCharList(
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                   exp).toCharList(),
                  cframe,
                  env,
                  globals);
      }

      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Passes the character list straight to MatchSegment with the same frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return
        MatchSegment(exp, cframe, env, globals);
    }
    /// <summary>
    /// Checks that the character list starts with the characters held in the Prefix segment of
    /// cframe, comparing cell by cell with equalp from the segment start up to its end cell. On
    /// success the remaining characters go to SkipSeparator. Example: segment A,b against
    /// A,b,CharDot,C,d consumes two cells and passes CharDot,C,d on; A,c fails at the second cell;
    /// A alone fails when exp reaches nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound e =
          null;
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound j =
          null;
      
      // cframe must already hold a Prefix binding, which BindSegment adds during MatchSequence
      // before this method is reached; its first value is read here.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp segval =
          cframe.getBinding(UpgradeSymbols.Prefix)
            .firstValue();
      // A Prefix made by BindSegment ends at Compound.nil, so the loop below walks the entire
      // prefix character list.
      if (segval is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom
          segment =
            (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            segval;
        e =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          segment.getEnd();
        j =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          segment.getStart();
        // The end cell is compared by reference, so the walk stops exactly at the segment end;
        // with an end of nil that is just after the last prefix character, and an empty prefix
        // skips the loop.
        while (((object)j) != ((object)e)) {
          if (((object)exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // The first differing character ends the match with the empty stream; equalp compares
            // values, not cell identity.
            if (!(exp.car).equalp(j.car)) {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

          } else {
            // A name shorter than the prefix runs out here and cannot match.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }

          j =
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            j.cdr;
          exp =
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
            exp.cdr;
        }

        // Once every prefix character has matched, exp points at the first character after the
        // prefix.
        return
          SkipSeparator(exp, cframe, env, globals);
      }

      
      // Reached when Prefix holds something other than a SegmentAtom. This is thrown rather than
      // returned as a failed match, so it travels up through ContainsMatch to the caller of apply.
      throw new System.Exception(
              "Matcher evaluation error #3055: Invalid binding of segment");
    }
    /// <summary>
    /// Requires the next character to equal VbNameTable.CharDot, tested with equalp, and consumes
    /// it. An exhausted list or any other character yields the empty stream, so a name equal to the
    /// prefix with nothing after it does not count as prefixed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSeparator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (!(((object)exp) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||
              !(exp.car).equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                                  VbNameTable.CharDot))) {
        exp =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          exp.cdr;
      } else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }

      // The characters after the separator, possibly none, go on as the tail; a prefix followed by
      // only CharDot still succeeds, with an empty Postfix.
      return
        BindSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Records the remaining characters as Postfix, a SegmentAtom running from exp to Compound.nil.
    /// The extended frame is returned, and that frame is the success value ContainsMatch tests
    /// against the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return
        cframe =
          cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Postfix,
                                                                                          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                          new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                                                                                                               (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                                                                                                                                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                                                                                                                                 .nil)));
    }
    /// <summary>
    /// Binding side of the prefix match: a StringAtom is turned into its character list, while any
    /// other value gives the empty stream, so flatmap in MatchSequence has no frame to continue
    /// with.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
        return
          MatchCharsFrom(
                  ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                   exp).toCharList(),
                  cframe,
                  env,
                  globals);
      }

      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// The whole character list is used as the prefix, starting at its first cell.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return
        BindSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Prefix to a SegmentAtom that spans the full character list, from exp to Compound.nil,
    /// and returns the extended frame. MatchSegment later walks exactly this span.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return
        cframe =
          cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Prefix,
                                                                                          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                          new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                                                                                                                                               (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                                                                                                                                                               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                                                                                                                                                 .nil)));
    }
    /// <summary>
    /// Binds Ref and CompleteName to the first and second arguments for closureid 0 when exactly
    /// two are given; other lengths give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame localframe = 
        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      
      
      
      if ((exp.Length()) == 2) {
        localframe =
            localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Ref,
                                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                                exp.car));
        exp =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          exp.cdr;
        localframe =
            localframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.CompleteName,
                                                                                                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                                                                                exp.car));
        exp =
          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
          exp.cdr;
        return localframe;
      }

      
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Body for closureid 0. GetType, obtained from SymbolTableStar through MUtils.the_sexecuting,
    /// is applied to Ref, and the result is passed to GetCompleteName. Equal then gets the
    /// two-element list of that name and the supplied CompleteName, and its value is returned
    /// directly. Example: when Ref's type has exactly the given complete name, the result is
    /// Equal's value for equal arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return
        env.lookupVariable(UpgradeSymbols.Equal)
        .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
               Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName,
                                                                        env.lookupVariable(UpgradeSymbols.SymbolTableStar))
               .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                      Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType,
                                                                               env.lookupVariable(UpgradeSymbols
                                                                                                    .SymbolTableStar))
                      .apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                             env.lookupVariable(UpgradeSymbols.Ref)
                             .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                          .nil),
                             (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                             globals)
                      .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                                   .nil),
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                      globals)
               .crossCons(env.lookupVariable(UpgradeSymbols.CompleteName)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                                       Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
               (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
               globals);
    }
    /// <summary>
    /// Re-entry point for the GenericInternalFunction built in MatchSequence. Label 0 unpacks state
    /// as (rest list, env, globals) and casts arg, a frame produced by MatchStringChars, to Frame
    /// for MatchHead.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnflow = null;
      switch (label) {
      case 0:
        {
          returnflow =
            MatchHead(
                     (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                     state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                     arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)
                     state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)
                     state[2]);
          break;
        }

      }

      // Any label other than 0 leaves returnflow at null.
      return returnflow;
    }
    // --------------------------------
    // Fields
    // --------------------------------
    public int closureid = 0;
    /// <summary>
    /// Keeps cid as closureid, which apply uses to pick the body, and passes env to the base
    /// ClosureAtom; globals is not stored.
    /// </summary>
    public TypeNameClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(
      env) {
      closureid = cid;
    }
    /// <summary>
    /// Dispatches on closureid. Each case runs its binder on args and, only when that did not
    /// return the empty stream, runs the matching body in env adjoined with the bound frame. exp is
    /// used only by the fallback after the switch.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argumentframes = null;
      
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      
      switch (closureid) {
      // Ids 3, 2, 1 and 0 map to ExpandAll, RunPairRule, ApplyNegation and BuildConsPattern, each
      // paired with its own binder.
      case 3:
        {
          argumentframes =
            BindFirstOnly(
                   args, env, globals);
          
          if (((object)argumentframes) !=
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            result =
              ExpandAll(env.adjoin((Zenletia.Kablok.Runtime.
                               evaluator.environments.Frame)
                               argumentframes.getHead()), globals);
          }

          break;
        }

      case 2:
        {
          argumentframes =
            BindPairArgs(
                     args, env, globals);
          
          if (((object)argumentframes) !=
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            result =
              RunPairRule(env.adjoin((Zenletia.Kablok.Runtime.
                               evaluator.environments.Frame)
                               argumentframes.getHead()), globals);
          }

          break;
        }

      case 1:
        {
          argumentframes =
            BindSingleAtom(
                     args, env, globals);
          
          if (((object)argumentframes) !=
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            result =
              ApplyNegation(env.adjoin((Zenletia.Kablok.Runtime.
                               evaluator.environments.Frame)
                               argumentframes.getHead()), globals);
          }

          break;
        }

      case 0:
        {
          argumentframes =
            BindTwoTerms(
                     args, env, globals);
          
          if (((object)argumentframes) !=
                  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            result =
              BuildConsPattern(env.adjoin((Zenletia.Kablok.Runtime.
                               evaluator.environments.Frame)
                               argumentframes.getHead()), globals);
          }

          break;
        }

      }
      // Arity-failure fallback: an exp that is the Callxoperator object gives the empty stream,
      // any other SymbolAtom is returned unchanged, and anything else raises
      // OutOfTheLanguageException. A closureid outside 0 to 3 leaves argumentframes null, so this
      // block is skipped and null is returned.
      if (((object)argumentframes) ==
              Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        if (((object)exp) ==
                UpgradeSymbols.Callxoperator) {
          result =
            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
          result =
            exp;
        } else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
                  exp);
        }

      }

      return result;
    }
    /// <summary>
    /// The copy keeps closureid but is bound to the given env; null is passed for globals because
    /// the constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new TypeNameClosure(closureid, env, null);
    }
  }
}
