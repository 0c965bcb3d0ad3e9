/*
 * Splits a string at an underscore and runs a few lookups through the environment. The first
 * matcher chain runs EvaluateExpression → EvaluateString → EvaluateCharList → InterleaveSegments →
 * SkipMarker → FlatMapSegments and binds CompName and EventName. The second runs ExpandTemplate →
 * MatchString → MatchCharList2 → MatchSegments → MatchLeadingSkip → MatchFlatSegments and binds
 * ComName and EventName; it has the same shape as the first. A matcher returns either a Frame or
 * KStream.theEmptyStream, and callers test for no match by comparing with that empty stream, not
 * with null. SegmentAtom objects are bound first and then extended in place as the scan moves
 * forward. TestPattern, ExpandTemplate and EvaluateQuery all start by reading FunctionRef from the
 * environment.
 */
namespace Zenletia.VBUpgrade.Closures20
{
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator;
  public partial class ClosureQueryAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// The condition passes only when exp is non-nil and its cdr is nil, so the list must hold
    /// exactly one element. Nil or a list of two or more elements gives the empty stream. The
    /// single element then has to be a StringAtom for EvaluateString to go on.
    /// </summary>
    public Flowable EvaluateExpression(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((exp == Compound.nil) || (!(((Compound)exp.cdr) == Compound.nil))))
      {
        return EvaluateString(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Any Sexp that is not a StringAtom gives no match. A string is turned into a list of
    /// character atoms so the segment matchers can walk it one element at a time.
    /// </summary>
    public Flowable EvaluateString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(((object)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
      {
        return EvaluateCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return InterleaveSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Searches the character list for a split point where SkipMarker succeeds. CompName is bound
    /// to a segment that starts at iseg and ends at the position being tried.
    /// </summary>
    public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame tframe = cframe;
      Flowable tflowable = null;
      // The segment starts empty, because iseg and exp are the same list here. The object handed
      // to the binding is the one setEnd later extends, so CompName always spans from the start of
      // the string up to the split position being tried.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.CompName, tsegment));
      // Example with "Form1_Load": the positions F, o, r, m and 1 fail in SkipMarker, so the end
      // moves past each of them. At '_' SkipMarker succeeds with CompName covering "Form1".
      while(!(exp == Compound.nil))
      {
        if(!((tflowable = SkipMarker(exp, cframe, env, globals)) == KStream.theEmptyStream))
        {
          // The first split that yields results is returned at once, interleaved with a
          // GenericPromise. That promise captures the current position, the segment start and
          // tframe, the frame from before CompName was added. The number 11 selects the handler.
          return tflowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, iseg, tframe, env, globals }));
        }
        exp = exp.cdr;
        tsegment.setEnd(exp);
      }
      // After the loop exp is nil, so SkipMarker returns the empty stream. A string with no
      // underscore therefore never matches.
      return SkipMarker(exp, cframe, env, globals);
    }

    /// <summary>
    /// Succeeds only when the current element equals VbNameTable.CharUnderscore. It consumes
    /// exactly that one element and starts FlatMapSegments on the rest, with an empty EventName
    /// segment that begins just after the underscore.
    /// </summary>
    public Flowable SkipMarker(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((exp == Compound.nil) || (!(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(VbNameTable.CharUnderscore)))))
      {
        exp = ((Compound)(exp.cdr));
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return FlatMapSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Scans the remainder after the underscore and accepts it only if it runs to the end of the
    /// list without meeting another underscore. EventName is bound to the part scanned so far.
    /// </summary>
    public Flowable FlatMapSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Flowable tflowable = null;
      Frame tframe = cframe;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, tsegment));
      while(!(exp == Compound.nil))
      {
        // MatchOptional receives tframe, the frame without EventName, and returns it unchanged on
        // success. The EventName binding in cframe therefore carries through to CheckAtEnd.
        if(!((tflowable = MatchOptional(exp.car, tframe, env, globals)) == KStream.theEmptyStream))
        {
          exp = ((Compound)(exp.cdr));
          if((tflowable.isSingletonStream()))
          {
            tframe = (Frame)tflowable.getHead();
          }
          else
          {
            // A result with more than one frame stops the loop. Each frame is flat-mapped through
            // handler 10 along with the position after this element.
            return tflowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
          }
        }
        else
        {
          // Reaching here means the element was an underscore, so exp is still non-nil and
          // CheckAtEnd fails. With "a_b_c", the split at the first underscore leaves "b_c" and
          // fails here. The split at the second gives CompName "a_b" and EventName "c", so only
          // the last underscore can ever match.
          return CheckAtEnd(exp, cframe, env, globals);
        }
        tsegment.setEnd(exp);
      }
      // Here the whole list has been consumed, so the frame carries both bindings. For "abc_" the
      // loop never runs, which leaves EventName empty and CompName set to "abc".
      return CheckAtEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Inverts MatchLiteral: any element except the underscore is accepted and the frame is
    /// returned unchanged. The underscore itself is rejected.
    /// </summary>
    public Flowable MatchOptional(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((MatchLiteral(exp, cframe, env, globals)) == KStream.theEmptyStream))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// Succeeds only when nothing is left of the input. Any remaining element means no match.
    /// </summary>
    public Flowable CheckAtEnd(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Compares with equalp and binds nothing, returning the incoming frame on success.
    /// </summary>
    public Flowable MatchLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!(exp.equalp(VbNameTable.CharUnderscore)))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// Gets TRUE when the head of FunctionRef is a compound with functor AmpId and exactly one
    /// argument, otherwise FALSE. Any frame the match produces is not kept.
    /// </summary>
    public Flowable TestPattern(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cupExtracted = env.lookupVariable(UpgradeSymbols.FunctionRef).getHead();
      Flowable tflowable = null;
      Frame cframe = PairFrame.nil;
      if(!(((tflowable = TestExpression(cupExtracted, cframe, env, globals)) == KStream.theEmptyStream)))
      {
        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      }
      else
      {
        tflowable = PairFrame.nil;
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
    }

    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression counts as a match. It is stored back into
    /// exp and cast to Compound, so cdr is the argument list.
    /// </summary>
    public Flowable TestExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpId))) != null)
      {
        return CheckSingleTail(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Uses the same one-element test as EvaluateExpression but does not look at the element. It
    /// just returns the frame.
    /// </summary>
    public Flowable CheckSingleTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((exp == Compound.nil) || (!(((Compound)exp.cdr) == Compound.nil))))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Asks the SymbolTableStar object for GetCompleteNameSafe of FunctionRef's value and splits
    /// the result at its last underscore into ComName and EventName. If the split fails, it returns
    /// Compound.nil.
    /// </summary>
    public Flowable ExpandTemplate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cupExtracted = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Compound.nil), null, globals).getHead();
      Flowable tflowable = null;
      Frame cframe = PairFrame.nil;
      if(!(((tflowable = MatchString(cupExtracted, cframe, env, globals)) == KStream.theEmptyStream)))
      {
        // The matched frame is adjoined to env so that RunPatternPipeline can read ComName and
        // EventName from it.
        env = env.adjoin((Frame)tflowable.getHead());
        return RunPatternPipeline(env, globals);
      }
      else
      {
        tflowable = PairFrame.nil;
        return Compound.nil;
      }
    }

    /// <summary>
    /// The three definitions must run in this order: StrComName is built from ComName, and LeftSide
    /// and RightSide are both computed from StrComName. forceAllSolutions is called on each result
    /// before the next step reads it.
    /// </summary>
    public Flowable RunPatternPipeline(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.StrComName, env.lookupVariable(UpgradeSymbols.String).apply(env.lookupVariable(UpgradeSymbols.ComName).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.LeftSide, env.lookupVariable(UpgradeSymbols.GetLeftSide).apply(env.lookupVariable(UpgradeSymbols.StrComName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.RightSide, env.lookupVariable(UpgradeSymbols.GetRightSide).apply(env.lookupVariable(UpgradeSymbols.StrComName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
      // Gives TRUE if the class does not implement the interface or if the interface's full
      // name is not an ActiveX type. Only in the remaining case is ArgDecls rewritten through
      // ForceIntToShort, and the result of that assignment is returned.
      return (object)((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsInterfaceImplementedByClass, env.lookupVariable(UpgradeSymbols.InterfacesManager)).apply(env.lookupVariable(UpgradeSymbols.LeftSide).crossCons(env.lookupVariable(UpgradeSymbols.RightSide).crossCons(Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.FALSE:env.lookupVariable(UpgradeSymbols.IsTypeCompleteNameToActivex).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetFullInterfaceName, env.lookupVariable(UpgradeSymbols.InterfacesManager)).apply(env.lookupVariable(UpgradeSymbols.RightSide).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.setVariable(UpgradeSymbols.ArgDecls, env.lookupVariable(UpgradeSymbols.ForceIntToShort).apply(env.lookupVariable(UpgradeSymbols.ArgDecls).crossCons(Compound.nil), null, globals));
    }

    /// <summary>
    /// Mirrors EvaluateString, but leads into the chain that binds ComName instead of CompName.
    /// </summary>
    public Flowable MatchString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(((object)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
      {
        return MatchCharList2(((StringAtom)exp).toCharList(), cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchCharList2(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Uses the same split search as InterleaveSegments, binding ComName and resuming through
    /// handler 9. For "Form1_Load", ComName covers "Form1".
    /// </summary>
    public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame tframe = cframe;
      Flowable tflowable = null;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.ComName, tsegment));
      while(!(exp == Compound.nil))
      {
        if(!((tflowable = MatchLeadingSkip(exp, cframe, env, globals)) == KStream.theEmptyStream))
        {
          return tflowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, tframe, env, globals }));
        }
        exp = exp.cdr;
        tsegment.setEnd(exp);
      }
      return MatchLeadingSkip(exp, cframe, env, globals);
    }

    /// <summary>
    /// Same rule as SkipMarker: exactly one underscore is consumed, and a nil list or any other
    /// element fails.
    /// </summary>
    public Flowable MatchLeadingSkip(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((exp == Compound.nil) || (!(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car).equalp(VbNameTable.CharUnderscore)))))
      {
        exp = ((Compound)(exp.cdr));
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return MatchFlatSegments(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same scan as FlatMapSegments, with handler 8 for multi-frame results. It rejects any suffix
    /// that contains a further underscore.
    /// </summary>
    public Flowable MatchFlatSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Flowable tflowable = null;
      Frame tframe = cframe;
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tsegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventName, tsegment));
      while(!(exp == Compound.nil))
      {
        if(!((tflowable = MatchOptionalItem(exp.car, tframe, env, globals)) == KStream.theEmptyStream))
        {
          exp = ((Compound)(exp.cdr));
          if((tflowable.isSingletonStream()))
          {
            tframe = (Frame)tflowable.getHead();
          }
          else
          {
            return tflowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
          }
        }
        else
        {
          return MatchEnd(exp, cframe, env, globals);
        }
        tsegment.setEnd(exp);
      }
      return MatchEnd(exp, cframe, env, globals);
    }

    /// <summary>
    /// Accepts every element except the underscore, leaving the frame unchanged.
    /// </summary>
    public Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!((MatchLiteralItem(exp, cframe, env, globals)) == KStream.theEmptyStream))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// Succeeds only at the end of the list.
    /// </summary>
    public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Equality test against the underscore that adds no bindings.
    /// </summary>
    public Flowable MatchLiteralItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(!(exp.equalp(VbNameTable.CharUnderscore)))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// Tries three sources in turn and returns the first Temp for which IsNull gives FALSE:
    /// Execute, then GetArgumentsInfo, then ResolveQuery. Each step wraps env in a new Environment
    /// before setting Temp.
    /// </summary>
    public Flowable EvaluateQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env = new Environment(env);
      env.setVariable(UpgradeSymbols.Temp, Execute(env, globals)).forceAllSolutions();
      return ((env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(UpgradeSymbols.Temp):EvaluateQueryRetry(env, globals));
    }

    /// <summary>
    /// Second fallback: asks the SymbolTableStar object for GetArgumentsInfo of FunctionRef. If
    /// IsNull says that result is null too, it moves on to ResolveQuery.
    /// </summary>
    public Flowable EvaluateQueryRetry(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env = new Environment(env);
      env.setVariable(UpgradeSymbols.Temp, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetArgumentsInfo, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      return ((env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Temp).crossCons(Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?env.lookupVariable(UpgradeSymbols.Temp):ResolveQuery(env, globals));
    }

    /// <summary>
    /// Fetches GetType of FunctionRef. If that value is a compound with functor AmpFunType, its
    /// arguments go to AddPairBindings, the first frame returned is adjoined, and ArgTypes is read
    /// from the extended environment.
    /// </summary>
    public Flowable ResolveQuery(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cupExtracted = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.FunctionRef).crossCons(Compound.nil), null, globals).getHead();
      Flowable tflowable = null;
      Frame cframe = PairFrame.nil;
      if(!(((tflowable = MatchFunctor(cupExtracted, cframe, env, globals)) == KStream.theEmptyStream)))
      {
        env = env.adjoin((Frame)(tflowable.getHead()));
        return env.lookupVariable(UpgradeSymbols.ArgTypes);
      }
      else
      {
        tflowable = PairFrame.nil;
        // With no match, the head of PairFrame.nil is adjoined and Segment is called with an empty
        // argument list. Its result is what gets returned.
        env = env.adjoin((Frame)tflowable.getHead());
        return env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals);
      }
    }

    /// <summary>
    /// Mirrors TestExpression but checks the functor AmpFunType and passes the argument list to
    /// AddPairBindings instead of checking its length.
    /// </summary>
    public Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpFunType))) != null)
      {
        return AddPairBindings(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
  }
}
