/*
 * Implements four pattern-matching rules over s-expressions, chosen by `closureid`, that decide
 * whether a type is treated as not supported. `apply` runs the rule's `MatchArgsN`, which returns
 * either a binding `Frame` or `KStream.theEmptyStream` on failure. On success it runs the matching
 * `BodyN` in the closure environment extended with that frame. The nested matchers for
 * `Extend`/`Epair` build frames step by step and hand lazy continuations to the stream runtime.
 * Those continuations come back through `call` under integer labels, so each label number must
 * agree between the place that creates a `GenericInternalFunction`/`GenericPromise` and the
 * matching `case` in `call`.
 */
namespace Zenletia.VBUpgrade.Closures18 {
  /// <summary>
  /// Each instance carries one rule id; the environment comes from `ClosureAtom` through the base
  /// constructor and is read as `env` throughout.
  /// </summary>
  [global::System.Serializable]
  public class PatternClosure3 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Rule 3 accepts any single-argument call and binds nothing, so the frame it returns stays
    /// `PairFrame.nil`.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs3(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The test passes only for a list of exactly one element: `(x)` has a non-nil head and a nil
      // `cdr` and matches, while `()` or `(x y)` yields the empty stream.
      if(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        return temp0;
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The body of rule 3 ignores its environment and always answers `Compound.nil`.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body3(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    
    /// <summary>
    /// Rule 2 matches a single argument only when `AMHelper.isType` accepts it as `VbUserType`, and
    /// then binds it to `Type`.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs2(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        // A type-check failure returns the empty stream immediately instead of a partial frame, so
        // `apply` treats it like a shape mismatch.
        if(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbUserType, exp.car, env, globals)) {
          temp0 = temp0.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, exp.car));
        } else {
          return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return temp0;
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Rule 2 first applies `GetCompleteName` through `MUtils.the_sexecuting`, with `SymbolTable`
    /// as the second value, to the bound `Type`. It then passes that result as the one argument to
    /// `IsNotSupportedType`, and the answer becomes the rule's result.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body2(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(MappingSymbols.IsNotSupportedType).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Type).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Rule 1 requires a single argument and delegates it to the `AmpFunType` structural matcher,
    /// starting from an empty frame.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs1(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        return this.MatchAmpFunType(exp.car, temp0, env, globals);
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// `wfeFunctorCheckExpression` returns null when `exp` is not headed by `AmpFunType`; otherwise
    /// its result is cast to `Compound` so the arguments after the functor can be matched.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpFunType)) != null) {
        return this.MatchAmpFunTypeArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires at least one argument after the functor. The first is bound to `Type` and every
    /// later element is collected under `SymbolS`, so `(AmpFunType t)` gives `SymbolS` an empty
    /// segment.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpFunTypeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Type, exp.car));
        exp = exp.cdr;
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // The same list is passed as both the current position and the segment start, which
      // `BindSymbolS` takes as its `exp` and `iseg`.
      return this.BindSymbolS(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds `SymbolS` to a segment running from `exp` to the end of the list, which makes this a
    /// tail segment that always succeeds. The returned frame doubles as a one-solution result.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolS(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Rule 1's body asks `IsNotSupportedType` about the bound `Type`, wrapped as a one-element
    /// argument list.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(MappingSymbols.IsNotSupportedType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Rule 0 matches a single argument that `isType` accepts as `RString` and binds it to
    /// `TypeCompleteName`.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs0(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        if(global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.RString, exp.car, env, globals)) {
          temp0 = temp0.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.TypeCompleteName, exp.car));
        } else {
          return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return temp0;
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Defines `Result` as nil and `Mapping` as the value of `GetExtensibilityMap` for
    /// `TypeCompleteName`, then fills `Result` in three guarded steps where each later step runs
    /// only while `Result` is still reported null. The `forceAllSolutions` calls make each step run
    /// eagerly, in order, before the next one reads `Result`.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.Result, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
      ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MappingSymbols.Mapping, env.lookupVariable(MappingSymbols.GetExtensibilityMap).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
      // `temp0` is `TRUE` exactly when `NullPredicate` answered `FALSE` for `Mapping`, that is,
      // when an extensibility mapping exists.
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp0;
      // Example: when `NullPredicate` reports `Mapping` as null, `temp0` becomes `FALSE`, the
      // `IsExtendMapping` step is skipped, and `Result` stays nil for the later steps.
      if(env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Mapping).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        temp0 = temp1;
      } else temp0 = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)temp0.getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.Result, this.IsExtendMapping(env, globals))).forceAllSolutions();
      ((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Result).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MappingSymbols.SegmentIncludes).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(env.lookupVariable(MappingSymbols.NotSupportedClasses).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.Result, global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
      ((env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.Result).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MappingSymbols.Result, env.lookupVariable(MappingSymbols.IsNotSupportedType).apply(env.lookupVariable(MappingSymbols.GetMapAlias).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
      // Before this return, three steps have run in order. First, when a mapping exists, `Result`
      // is set from `IsExtendMapping`. Next, while `Result` is still null, it is set to `TRUE` if
      // `SegmentIncludes` finds `TypeCompleteName` in `NotSupportedClasses`. Last, if `Result` is
      // still null, it becomes `IsNotSupportedType` applied to `GetMapAlias` of the name.
      // `Globals.TRUE` in the false arms only serves as a value with no effect.
      return env.lookupVariable(MappingSymbols.Result);
    }
    
    /// <summary>
    /// Answers `TRUE` when the mapping entry for the type name has the shape `(Extend ... (Epair
    /// key value) ...)` with a key equal to `ClassNotSupported`, and `FALSE` otherwise.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsExtendMapping(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // `Mapping` is applied as a function to the type name, and only the head of its result is
      // matched.
      global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MappingSymbols.Mapping).apply(env.lookupVariable(MappingSymbols.TypeCompleteName).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp0 = null;
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp1 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // Only emptiness is tested, so the lazily interleaved remaining solutions are never forced
      // once one match exists.
      if((temp0 = this.MatchExtend(exp, temp1, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      } else {
        temp0 = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }
    
    /// <summary>
    /// Same functor check as for `AmpFunType`, but for `Extend`. The arguments after the functor go
    /// to the segment matcher.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExtend(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Extend)) != null) {
        return this.MatchExtendArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The whole argument list is handed over as both the start of the `SymbolS1` segment and the
    /// current scan position.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExtendArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return this.MatchSymbolS1Segment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches a leading segment `SymbolS1` of any length, followed by an `Epair` element and then
    /// the rest. It scans positions from left to right and stops at the first position where
    /// `MatchEpairList` yields solutions.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolS1Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // `temp0` keeps the incoming frame without the `SymbolS1` binding, so the deferred retry in
      // `call` label 3 can re-add a fresh segment.
      global::Zenletia.Kablok.Runtime.evaluator.environments.Frame temp0 = cframe;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp1 = null;
      // One `SegmentAtom` spans from `iseg` to the current position. It is mutated through
      // `setEnd` as the scan advances, so the frame binding always reflects the current split.
      global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom temp2 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS1, temp2));
      while(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        if((temp1 = this.MatchEpairList(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          // The first solution is returned at once, interleaved with a promise (`call` label 3)
          // that resumes the scan one element further on. For `(a (Epair k v) b)`, the scan fails
          // at `a`, then succeeds with `SymbolS1 = (a)`, `Key = k` and `SymbolS2 = (b)`.
          return temp1.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, temp0, env, globals}));
        }
        exp = exp.cdr;
        // Extends the segment by one element. For example, after skipping `a`, the segment covers
        // `(a)`.
        temp2.setEnd(exp);
      }
      // At this point `exp` is nil, and `MatchEpairList` answers the empty stream for nil, so an
      // exhausted scan ends as a failure.
      return this.MatchEpairList(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches one `Epair` at the head of the list, then binds whatever follows it to `SymbolS2`.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // Each frame produced for the `Epair` is passed through `call` label 2 with the list tail,
        // where `MatchSymbolS2Rest` binds that tail.
        return this.MatchEpair(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// `SymbolS2` is a tail segment, so it takes every remaining element, including none.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolS2Rest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return this.BindSymbolS2(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Like `BindSymbolS`, this adds one binding whose segment ends at the end of the list and
    /// returns the frame as the solution.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolS2(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.SymbolS2, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Recognizes an `(Epair ...)` element by functor; anything else, including atoms, gives the
    /// empty stream.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpair(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.Epair)) != null) {
        return this.MatchEpairArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first `Epair` argument is bound to `Key` and filtered by the key test. Label 1 then
    /// requires exactly one further argument, which stays unbound, so `(Epair k)` and `(Epair k v
    /// w)` both fail.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpairArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
        // The filter runs before the remaining-arguments check, so a key that fails the test never
        // reaches `MatchSingleRemaining`.
        return this.FilterKeyCheck(this.BindKey(exp.car, cframe, env, globals), env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Reuses the exactly-one-element test and passes the frame through unchanged when it holds.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRemaining(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
        return cframe;
      } else {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Evaluates the key test with the candidate frame's bindings visible and keeps `matchresult`
    /// only when the test is not `FALSE`; an empty match result stays empty.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterKeyCheck(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp0;
      if(matchresult == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else {
        temp0 = null;
        // Casts the match result to `Frame`, which holds because `BindKey` returns its frame as
        // the result.
        temp0 = this.KeyEqualsClassNotSupported(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
        if(temp0 == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          temp0 = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          // A single answer is compared directly with `Globals.FALSE`. A stream with several
          // answers is filtered lazily through `call` label 0, which yields `matchresult` for each
          // non-`FALSE` answer.
          if(temp0.isSingletonStream()) {
            if(temp0 != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
              temp0 = matchresult;
            } else {
              temp0 = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
          } else temp0 = temp0.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
        }
        return temp0;
      }
    }
    
    /// <summary>
    /// Looks up `EqualPredicate` and applies it to the values of `Key` and `ClassNotSupported` in
    /// the adjoined environment.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeyEqualsClassNotSupported(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.Key).crossCons(env.lookupVariable(MappingSymbols.ClassNotSupported).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
    }
    
    /// <summary>
    /// Binding `Key` always succeeds. The new frame is returned, and the frame passed in is left as
    /// it was.
    /// </summary>
    public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKey(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MappingSymbols.Key, exp));
      return cframe;
    }
    
    /// <summary>
    /// Dispatches the continuations created in this class. `label` selects the step, `state` holds
    /// the values captured when the continuation was created, and `arg` is the value currently
    /// flowing through the stream.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch(label) {
        // Label 4 comes from `apply` for rule 1 under `CallXOperator`. Each solution frame is
        // adjoined to the closure environment through the shared static `addjoinresult`, and then
        // `Body1` runs.
        case 4: global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                result = Body1(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
      break;
	// Label 3 resumes the `SymbolS1` scan one position after `state[0]`. It uses the frame
	// captured before the segment binding (`state[2]`) and keeps the original segment start
	// (`state[1]`).
	case 3: result = MatchSymbolS1Segment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
      break;
	// Label 2 receives a frame from a successful `Epair` match as `arg` and binds the captured
	// list tail to `SymbolS2`.
	case 2: result = this.MatchSymbolS2Rest((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
      break;
	// Label 1 receives the frame after key filtering and checks that the captured remaining
	// `Epair` arguments hold exactly one element.
	case 1: result = this.MatchSingleRemaining((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
      break;
	// Label 0 filters a key test with several answers: a non-`FALSE` answer yields the captured
	// match result, and `FALSE` gives the empty stream.
	case 0: if(arg != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
         result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
      } else {
         return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      break;
      }
      return result;
    }
    
    /// <summary>
    /// Selects which of the four rules `apply` runs; values 0 through 3 have a `case`.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Only the id is stored; the environment goes to the base class.
    /// </summary>
    public PatternClosure3(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
      closureid = cid;
    }
    
    /// <summary>
    /// Runs the pattern chosen by `closureid` against `args`. `exp` marks the calling mode:
    /// `CallXOperator` asks for a stream of all solutions, and any other value takes a single
    /// result or a fallback.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
      // Most rules evaluate their body in the environment extended by the head frame of the match
      // result. Only rule 1 under `CallXOperator` maps its body over all matched frames through
      // label 4.
      switch(closureid) {
        case 3:
                frame = this.MatchArgs3(args, env, globals);
                if(frame != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                  result = this.Body3(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
        case 2:
                frame = this.MatchArgs2(args, env, globals);
                if(frame != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                  result = this.Body2(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
        case 1:
                frame = this.MatchArgs1(args, env, globals);
                if(frame != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                  // Outside `CallXOperator` mode, rule 1 evaluates only the first frame.
                  if(exp != MappingSymbols.CallXOperator) {
                    result = this.Body1(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                  } else {
                    result = frame.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{globals}));
                  }
                }
                break;
        case 0:
                frame = this.MatchArgs0(args, env, globals);
                if(frame != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                  result = this.Body0(env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
                break;
      }
      // Reached with an empty `frame` only when the pattern failed. Any other id leaves `frame`
      // null, so this block is skipped and `result` stays null.
      if(frame == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // In solution-stream mode, a failed match is simply no solutions.
        if(exp == MappingSymbols.CallXOperator) {
          return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else {
          // Otherwise a symbol passed as `exp` is returned as the answer. Any other value raises
          // `OutOfTheLanguageException`, which carries that value.
          if(exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
            return exp;
          } else {
            throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Builds a closure with the same rule id bound to the given environment, passing null for the
    /// globals the constructor ignores.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new PatternClosure3(this.closureid, env, null);
    }
  }
}
