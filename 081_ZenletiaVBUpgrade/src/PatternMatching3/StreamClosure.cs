/*
 * Implements four pattern-rewrite rules in one closure, and apply picks one by closureid 0 to 3.
 * Each rule matches its argument list: the first argument must be a TypeDotMarker form whose own
 * first element is not an (IdMarker MSFormsName) form and whose second is an IdMarker form naming
 * one atom; the second argument is bound to Name; and the remaining arguments are scanned for one
 * VbProp form. Each step returns a Frame, the empty stream, or a flatmap or interleave that
 * continues at a numbered label, and call routes that label back to the next step using the state
 * captured when it was created. apply then adjoins a matched frame to the closure's environment
 * and builds an output form from the bound variables, which drops or rewrites the matched VbProp
 * element.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.utils;

  /// <summary>
  /// Apart from closureid and the env inherited from ClosureAtom, no fields are used. All match
  /// state travels in the Frame values and in the state arrays of the continuations created below.
  /// </summary>
  [System.Serializable()]
  public class StreamClosure : ClosureAtom
  {
    /// <summary>
    /// Entry point for closureid 3. Matches the first argument against the TypeDotMarker pattern,
    /// starting from an empty frame. Each resulting frame continues at label 16 (BindHeadAndRest)
    /// with the arguments after the first. An empty argument list fails at once.
    /// </summary>
    public Flowable EvaluateHeadThenRest(Compound exp, Environment env, Globals
    globals)
    {
      Frame v_frame = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return MatchSpecialFormCall(exp.car, v_frame, env, globals).flatmap(new
        GenericInternalFunction(this, 16, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Name to the second argument and hands the arguments after it to the segment scan. If
    /// there is no second argument, the rule fails.
    /// </summary>
    public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment
    env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Name,
        exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      // exp is passed twice, so S0 starts empty: its start cell and its end cell are the same.
      return InterleaveSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Finds each tail position whose element matches the VbProp pattern. S0 covers the cells from
    /// iseg up to the cursor exp. At the first matching position, the frames found there are
    /// interleaved with a promise (label 15) that restarts the scan one cell later, so further
    /// positions are reached only through that promise. Example: tail (a P b) with only P matching.
    /// Trying a fails, exp moves to (P b) and S0 becomes (a). Trying P binds S1 to (b). The promise
    /// later resumes at (b) with a new S0 of (a P).
    /// </summary>
    public Flowable InterleaveSegmentTail(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      // The frame from before S0 is bound is kept here and handed to the promise. The resumed scan
      // then binds its own fresh S0 instead of adding one on top of this attempt's binding.
      Frame fulloldframe = cframe;
      Flowable v_Matchresult = null;
      // cframe's S0 binding holds this same object, so the setEnd call in the loop widens S0
      // without rebinding it.
      SegmentAtom segmentvariable = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(ParserSymbols.S0,
      segmentvariable));
      // The loop runs out only when no element matched. The call after the loop then passes nil,
      // and EvaluateEachElement returns the empty stream for nil, so the rule fails.
      while (exp != Compound.nil)
      {
        if ((v_Matchresult = EvaluateEachElement(exp, cframe, env, globals)) !=
        KStream.theEmptyStream)
        {
          // The state stored is the current cell, the segment start and the saved frame. Label 15
          // takes the cdr of that cell, so the promise never retries the element that just
          // matched.
          return v_Matchresult.interleave(new GenericPromise(this, 15,
          exp, iseg , fulloldframe, env, globals));
        }
        exp = exp.cdr;
        // After the cursor advances, S0 grows by one element: the element that just failed now
        // belongs to it.
        segmentvariable.setEnd(exp);
      }
      //Default value
      return EvaluateEachElement(exp, cframe, env, globals);
    }
    /// <summary>
    /// Tries the element at exp.car against the VbProp envelope. Each frame that matches continues
    /// at label 14 with the cells after that element.
    /// </summary>
    public Flowable EvaluateEachElement(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchEnvelopeForm(exp.car, cframe, env, globals).flatmap(new
        GenericInternalFunction(this, 14, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts the S1 binding at the cell after the matched element. exp serves as both arguments.
    /// </summary>
    public Flowable BindSegmentOnly(Compound exp, Frame cframe, Environment
    env, Globals globals)
    {
      return BindSegmentRemainder(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S1 to a SegmentAtom from exp to nil, which is everything after the matched VbProp
    /// form, and may be nothing. The extended frame is returned as the step's result.
    /// </summary>
    public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.S1,
      new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Passes only when WfeHelper.wfeFunctorCheckExpression accepts the form with functor
    /// ParserSymbols.VbProp. The non-null result is cast to Compound, and its cdr (the arguments)
    /// goes to MatchTripleForm.
    /// </summary>
    public Flowable MatchEnvelopeForm(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))
      != null)
      {
        return MatchTripleForm(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly three arguments, equalp to PasswordCharName, Integer0 and Globals.TRUE in
    /// that order. It binds nothing and returns the incoming frame. The length is checked first, so
    /// the two cdr steps cannot run past the end of the list.
    /// </summary>
    public Flowable MatchTripleForm(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = 3 == exp.Length();
      if (result)
      {
        result = exp.car.equalp(SexpressionAtomTable.PasswordCharName);
        if (result)
        {
          exp = exp.cdr;
          result = exp.car.equalp(SexpressionAtomTable.Integer0);
          if (result)
          {
            exp = exp.cdr;
            result = exp.car.equalp(Globals.TRUE);
            if (result)
            {
              return cframe;
            }
            else
            {
              return KStream.theEmptyStream;
            }
          }
          else
          {
            return KStream.theEmptyStream;
          }
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// First-argument pattern for closureid 3: a TypeDotMarker form whose arguments
    /// MatchBindingPair checks.
    /// </summary>
    public Flowable MatchSpecialFormCall(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))
      != null)
      {
        return MatchBindingPair(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Expects exactly two arguments. The first is bound to Vbasic whatever it is. The match is
    /// rejected, though, when that first argument is itself an (IdMarker MSFormsName) form, which
    /// acts as a negated sub-pattern. The second argument must be the last one and must pass
    /// MatchBindingBody.
    /// </summary>
    public Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = exp != Compound.nil;
      if (result)
      {
        // The binding is added before the negation test. On rejection the new frame is simply
        // dropped along with the failure.
        cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
        // Only whether the sub-match is empty matters here. Its frame is never used.
        result = MatchRecordFormCall(exp.car, cframe, env, globals) !=
        KStream.theEmptyStream;
        if (result)
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      // Fails unless exactly one element remains. nil means the second argument is missing, and a
      // non-nil cdr means there are extra arguments.
      result = exp == Compound.nil || exp.cdr != Compound.nil;
      if (!result)
      {
        return MatchBindingBody(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The second argument of the TypeDotMarker form must be an IdMarker form, and MatchEmptyTail
    /// checks its arguments.
    /// </summary>
    public Flowable MatchBindingBody(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Passes only for a one-element list whose element is equalp to TextBoxName. nil, longer lists
    /// and any other element fail.
    /// </summary>
    public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.TextBoxName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Negated sub-pattern used by MatchBindingPair: an IdMarker form whose only argument is
    /// MSFormsName.
    /// </summary>
    public Flowable MatchRecordFormCall(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchRecordTail(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same one-element test as MatchEmptyTail, but against MSFormsName.
    /// </summary>
    public Flowable MatchRecordTail(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.MSFormsName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds closureid 3's result from env, which must already hold the matched frame; apply or
    /// label 17 adjoins it. The result is VbObjectMarker's value applied to (TypeDotMarker applied
    /// to (Vbasic, IdMarker applied to (TextBoxName)), Name, S0's elements, S1's elements). The
    /// matched VbProp form therefore disappears. Example: args (F N a P b) give VbObjectMarker
    /// applied to (F' N a b), where F' is the rebuilt first argument. crossCons adds one value, and
    /// crossAppend splices a segment's contents.
    /// </summary>
    public Flowable BuildStreamPipelineA(Environment env, Globals globals)
    {
      Flowable resf = env.lookupVariable(ParserSymbols.VbObjectMarker);
      Flowable resa = env.lookupVariable(ParserSymbols.TypeDotMarker);
      Flowable resb = env.lookupVariable(ParserSymbols.Vbasic);
      Flowable resc = env.lookupVariable(ParserSymbols.IdMarker);
      // The list (TextBoxName) is built on first use and kept in the static
      // SexpressionAtomTable.UnsetCompound35, so later calls reuse the same object.
      return resf.apply(resa.apply(resb.crossCons(resc.apply(SexpressionAtomTable.UnsetCompound35 ??
      (SexpressionAtomTable.UnsetCompound35 = new Compound(SexpressionAtomTable.TextBoxName, Compound.nil)), null, globals).crossCons(Compound.nil)),
      null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil)))),
      null, globals);
    }
    /// <summary>
    /// Entry point for closureid 2. It has the same shape as EvaluateHeadThenRest, but goes through
    /// MatchStreamCall and continues at label 12.
    /// </summary>
    public Flowable ExpandStreamHead(Compound exp, Environment env, Globals
    globals)
    {
      Frame v_frame = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return MatchStreamCall(exp.car, v_frame, env, globals).flatmap(new
        GenericInternalFunction(this, 12, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Name to the second argument and starts the scan with an empty S0, as BindHeadAndRest
    /// does.
    /// </summary>
    public Flowable BindStreamHead(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Name,
        exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return InterleaveStreamTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same lazy position scan as InterleaveSegmentTail. It tests elements with
    /// EvaluateStreamElement and resumes through label 11.
    /// </summary>
    public Flowable InterleaveStreamTail(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      // Saved so that the label-11 promise binds a new S0 rather than reusing this attempt's
      // binding.
      Frame fulloldframe = cframe;
      Flowable v_Matchresult = null;
      SegmentAtom segmentvariable = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(ParserSymbols.S0,
      segmentvariable));
      while (exp != Compound.nil)
      {
        if ((v_Matchresult = EvaluateStreamElement(exp, cframe, env, globals)) !=
        KStream.theEmptyStream)
        {
          return v_Matchresult.interleave(new GenericPromise(this, 11,
          exp, iseg , fulloldframe, env, globals));
        }
        exp = exp.cdr;
        segmentvariable.setEnd(exp);
      }
      //Default value
      return EvaluateStreamElement(exp, cframe, env, globals);
    }
    /// <summary>
    /// Each frame matching the VbProp envelope continues at label 10 with the cells after the
    /// matched element.
    /// </summary>
    public Flowable EvaluateStreamElement(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchStreamEnvelope(exp.car, cframe, env, globals).flatmap(new
        GenericInternalFunction(this, 10, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds S1 to the rest of the list after the matched element, through BindStreamRemainder.
    /// </summary>
    public Flowable BindStreamSegment(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      return BindStreamRemainder(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// S1 runs from exp to nil. The frame now also holds HeightValue and DefValue1 from
    /// MatchStreamTriple.
    /// </summary>
    public Flowable BindStreamRemainder(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.S1,
      new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Passes only for a VbProp form, and hands its arguments to MatchStreamTriple.
    /// </summary>
    public Flowable MatchStreamEnvelope(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))
      != null)
      {
        return MatchStreamTriple(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly three arguments: HeightName, then a value that AMHelper.isType accepts as
    /// ParserSymbols.VbNumber in env, then any value. The second is bound to HeightValue and the
    /// third to DefValue1, and BuildStreamPipelineB reads both.
    /// </summary>
    public Flowable MatchStreamTriple(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = 3 == exp.Length();
      if (result)
      {
        result = exp.car.equalp(SexpressionAtomTable.HeightName);
        if (result)
        {
          exp = exp.cdr;
          // The type test runs against env, so its outcome depends on the environment the closure
          // carries.
          result = AMHelper.isType(ParserSymbols.VbNumber, exp.car, env,
          globals);
          if (result)
          {
            cframe = cframe.addBinding(new Binding(ParserSymbols.HeightValue,
            exp.car));
          }
          else
          {
            return KStream.theEmptyStream;
          }
          // The third element is not tested. The length check above guarantees that it exists.
          exp = exp.cdr;
          cframe = cframe.addBinding(new Binding(ParserSymbols.DefValue1,
          exp.car));
          return cframe;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// First-argument pattern for closureid 2. It mirrors MatchSpecialFormCall but requires
    /// ListBox1AtName in the IdMarker form.
    /// </summary>
    public Flowable MatchStreamCall(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))
      != null)
      {
        return MatchStreamPairBody(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Same two-argument check as MatchBindingPair. Vbasic is bound, a first argument of (IdMarker
    /// MSFormsName) is rejected, and exactly one more argument must follow.
    /// </summary>
    public Flowable MatchStreamPairBody(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = exp != Compound.nil;
      if (result)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
        result = MatchStreamMarkerForm(exp.car, cframe, env, globals) !=
        KStream.theEmptyStream;
        if (result)
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      // Exactly one element must remain after the first argument.
      result = exp == Compound.nil || exp.cdr != Compound.nil;
      if (!result)
      {
        return MatchStreamBodyForm(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The second argument must be an IdMarker form, and MatchStreamTerminal checks its arguments.
    /// </summary>
    public Flowable MatchStreamBodyForm(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchStreamTerminal(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Passes only for a one-element list equalp to ListBox1AtName.
    /// </summary>
    public Flowable MatchStreamTerminal(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.ListBox1AtName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Negated sub-pattern for closureid 2, identical in effect to MatchRecordFormCall.
    /// </summary>
    public Flowable MatchStreamMarkerForm(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchStreamMarker(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// One-element test against MSFormsName.
    /// </summary>
    public Flowable MatchStreamMarker(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.MSFormsName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds closureid 2's result. It has the same outer shape as BuildStreamPipelineA, with
    /// ListBox1AtName in the IdMarker form. Between S0 and S1 it puts back a new VbProp form
    /// (HeightName, Plus applied to (HeightValue, Integer45), DefValue1), so the matched property
    /// is replaced, not dropped, and only its middle value changes.
    /// </summary>
    public Flowable BuildStreamPipelineB(Environment env, Globals globals)
    {
      Flowable resf = env.lookupVariable(ParserSymbols.VbObjectMarker);
      Flowable resa = env.lookupVariable(ParserSymbols.TypeDotMarker);
      Flowable resb = env.lookupVariable(ParserSymbols.Vbasic);
      Flowable resc = env.lookupVariable(ParserSymbols.IdMarker);
      // UnsetCompound36 caches (ListBox1AtName) the same way UnsetCompound35 does.
      // ParserSymbols.Plus is applied directly, not looked up in env.
      return resf.apply(resa.apply(resb.crossCons(resc.apply(SexpressionAtomTable.UnsetCompound36 ?? (SexpressionAtomTable.UnsetCompound36 =
      new Compound(SexpressionAtomTable.ListBox1AtName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply(SexpressionAtomTable.HeightName.crossCons(ParserSymbols.Plus.apply(env.lookupVariable(ParserSymbols.HeightValue).crossCons(SexpressionAtomTable.Integer45.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.DefValue1).crossCons(Compound.nil))),
      null, globals).crossCons(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil))))),
      null, globals);
    }
    /// <summary>
    /// Entry point for closureid 1. The first argument goes through EvaluateSingleSexp, which also
    /// binds TheType, and label 8 continues with the rest.
    /// </summary>
    public Flowable EvaluateFilterHead(Compound exp, Environment env, Globals globals)
    {
      Frame v_frame = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return EvaluateSingleSexp(exp.car, v_frame, env, globals).flatmap(new
        GenericInternalFunction(this, 8, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Name to the second argument and starts the scan, whose leading segment is P1.
    /// </summary>
    public Flowable BindFilterHead(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Name,
        exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return InterleaveFilterTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same lazy position scan, but the leading segment is bound to P1 instead of S0, elements are
    /// tested with EvaluateFilterElement, and it resumes through label 7.
    /// </summary>
    public Flowable InterleaveFilterTail(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      // Saved so that the label-7 promise starts from the frame without this attempt's P1.
      Frame fulloldframe = cframe;
      Flowable v_Matchresult = null;
      SegmentAtom segmentvariable = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(ParserSymbols.P1,
      segmentvariable));
      while (exp != Compound.nil)
      {
        if ((v_Matchresult = EvaluateFilterElement(exp, cframe, env, globals)) !=
        KStream.theEmptyStream)
        {
          return v_Matchresult.interleave(new GenericPromise(this, 7,
          exp, iseg , fulloldframe, env, globals));
        }
        exp = exp.cdr;
        segmentvariable.setEnd(exp);
      }
      //Default value
      return EvaluateFilterElement(exp, cframe, env, globals);
    }
    /// <summary>
    /// Each frame matching the VbProp envelope continues at label 6 with the cells after the
    /// matched element.
    /// </summary>
    public Flowable EvaluateFilterElement(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchFilterEnvelope(exp.car, cframe, env, globals).flatmap(new
        GenericInternalFunction(this, 6, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds P2 to everything after the matched element, through BindFilterRemainder.
    /// </summary>
    public Flowable BindFilterSegment(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      return BindFilterRemainder(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// P2 runs from exp to nil and may be empty.
    /// </summary>
    public Flowable BindFilterRemainder(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.P2,
      new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Passes only for a VbProp form, and hands its arguments to MatchFilterTriple.
    /// </summary>
    public Flowable MatchFilterEnvelope(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))
      != null)
      {
        return MatchFilterTriple(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Unlike MatchTripleForm, there is no length check. The arguments must begin with TabStopName
    /// followed by Globals.TRUE, and whatever follows, even nothing, is bound to LetterP. An empty
    /// list, or a list too short to reach the second test, fails.
    /// </summary>
    public Flowable MatchFilterTriple(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      // nil is tested before exp.car, so exp.car is never read from an empty list.
      bool result = exp == Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.TabStopName);
      if (!result)
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      // The same nil guard applies to the second position, because a one-element argument list
      // reaches this test with exp at nil.
      result = exp == Compound.nil || !exp.car.equalp(Globals.TRUE);
      if (!result)
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindFilterGuard(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds LetterP to the VbProp arguments after the first two. BuildFilterPipeline does not read
    /// it.
    /// </summary>
    public Flowable BindFilterGuard(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP,
      new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Matches the first argument. Each resulting frame continues at label 5, which binds TheType
    /// to that whole argument so the output can reuse it as it was matched.
    /// </summary>
    public Flowable EvaluateSingleSexp(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      Flowable v_Matchresult = null;
      v_Matchresult = MatchSexpCall(exp, cframe, env, globals);
      return v_Matchresult.flatmap(new GenericInternalFunction(this, 5,
      exp, env, globals));
    }
    /// <summary>
    /// Reached through label 5, with exp being the original first argument held in the
    /// continuation's state.
    /// </summary>
    public Flowable BindSexpFrame(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
      return cframe;
    }
    /// <summary>
    /// First-argument pattern for closureid 1: a TypeDotMarker form checked by MatchSexpPair.
    /// </summary>
    public Flowable MatchSexpCall(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))
      != null)
      {
        return MatchSexpPair(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Vbasic, rejects a first argument of the form (IdMarker MSFormsName), and requires
    /// exactly one more argument.
    /// </summary>
    public Flowable MatchSexpPair(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = exp != Compound.nil;
      if (result)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
        result = MatchSexpMarkerForm(exp.car, cframe, env, globals) !=
        KStream.theEmptyStream;
        if (result)
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      // Exactly one element must remain after the first argument.
      result = exp == Compound.nil || exp.cdr != Compound.nil;
      if (!result)
      {
        return MatchSexpBody(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The second argument must be an IdMarker form, and MatchSexpTerminal checks its arguments.
    /// </summary>
    public Flowable MatchSexpBody(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchSexpTerminal(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Passes only for a one-element list equalp to CommandButtonName.
    /// </summary>
    public Flowable MatchSexpTerminal(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.CommandButtonName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Negated sub-pattern for closureid 1.
    /// </summary>
    public Flowable MatchSexpMarkerForm(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchSexpMarker(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// One-element test against MSFormsName.
    /// </summary>
    public Flowable MatchSexpMarker(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.MSFormsName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds closureid 1's result: VbObjectMarker applied to (TheType, Name, P1's elements, P2's
    /// elements). This is the argument list with the first argument unchanged and the matched
    /// VbProp form removed. Example: args (T N a (VbProp TabStopName TRUE x) b) give VbObjectMarker
    /// applied to (T N a b).
    /// </summary>
    public Flowable BuildFilterPipeline(Environment env, Globals globals)
    {
      Flowable resf = env.lookupVariable(ParserSymbols.VbObjectMarker);
      Flowable resa = env.lookupVariable(ParserSymbols.TheType);
      Flowable resb = env.lookupVariable(ParserSymbols.Name);
      Flowable resc = env.lookupVariable(ParserSymbols.P1);
      Flowable resd = env.lookupVariable(ParserSymbols.P2);
      return resf.apply(resa.crossCons(resb.crossCons(resc.crossAppend(resd.crossAppend(Compound.nil)))),
      null, globals);
    }
    /// <summary>
    /// Entry point for closureid 0. The first argument goes through EvaluateRootSexp, and label 3
    /// continues with the rest.
    /// </summary>
    public Flowable EvaluateRootForm(Compound exp, Environment env, Globals globals)
    {
      Frame v_frame = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return EvaluateRootSexp(exp.car, v_frame, env, globals).flatmap(new
        GenericInternalFunction(this, 3, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Name to the second argument and starts the P1 scan.
    /// </summary>
    public Flowable BindRootHead(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Name,
        exp.car));
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return InterleaveRootTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Same lazy position scan as InterleaveFilterTail, using EvaluateRootElement and resuming
    /// through label 2.
    /// </summary>
    public Flowable InterleaveRootTail(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      // Saved so that the label-2 promise starts from the frame without this attempt's P1.
      Frame fulloldframe = cframe;
      Flowable v_Matchresult = null;
      SegmentAtom segmentvariable = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(ParserSymbols.P1,
      segmentvariable));
      while (exp != Compound.nil)
      {
        if ((v_Matchresult = EvaluateRootElement(exp, cframe, env, globals)) !=
        KStream.theEmptyStream)
        {
          return v_Matchresult.interleave(new GenericPromise(this, 2,
          exp, iseg , fulloldframe, env, globals));
        }
        exp = exp.cdr;
        segmentvariable.setEnd(exp);
      }
      //Default value
      return EvaluateRootElement(exp, cframe, env, globals);
    }
    /// <summary>
    /// Each frame matching the VbProp envelope continues at label 1 with the cells after the
    /// matched element.
    /// </summary>
    public Flowable EvaluateRootElement(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (exp != Compound.nil)
      {
        return MatchRootEnvelope(exp.car, cframe, env, globals).flatmap(new
        GenericInternalFunction(this, 1, exp.cdr, env, globals));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds P2 to everything after the matched element.
    /// </summary>
    public Flowable BindRootSegment(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      return BindRootRemainder(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// P2 runs from exp to nil and may be empty.
    /// </summary>
    public Flowable BindRootRemainder(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.P2,
      new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Passes only for a VbProp form, and hands its arguments to MatchRootPair.
    /// </summary>
    public Flowable MatchRootEnvelope(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp))
      != null)
      {
        return MatchRootPair(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Like MatchFilterTriple, but the two required leading arguments are TextAlignName and
    /// Integer2. Any further arguments go to LetterP, and there is no length limit.
    /// </summary>
    public Flowable MatchRootPair(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = exp == Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.TextAlignName);
      if (!result)
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      result = exp == Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.Integer2);
      if (!result)
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return BindRootGuard(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds LetterP to the remaining VbProp arguments. BuildRootPipeline does not read it.
    /// </summary>
    public Flowable BindRootGuard(Compound exp, Compound iseg, Frame cframe,
    Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.LetterP,
      new SegmentAtom(exp, Compound.nil)));
    }
    /// <summary>
    /// Matches the first argument, then continues at label 0 to bind TheType to the whole argument.
    /// </summary>
    public Flowable EvaluateRootSexp(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      Flowable v_Matchresult = null;
      v_Matchresult = MatchRootCall(exp, cframe, env, globals);
      return v_Matchresult.flatmap(new GenericInternalFunction(this, 0,
      exp, env, globals));
    }
    /// <summary>
    /// Reached through label 0, with exp being the original first argument from the continuation's
    /// state.
    /// </summary>
    public Flowable BindRootAtom(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      cframe = cframe.addBinding(new Binding(ParserSymbols.TheType, exp));
      return cframe;
    }
    /// <summary>
    /// First-argument pattern for closureid 0. It has the same structure as closureid 1's, with
    /// CommandButtonName as the required IdMarker argument.
    /// </summary>
    public Flowable MatchRootCall(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))
      != null)
      {
        return MatchRootBinding(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds Vbasic, rejects a first argument of the form (IdMarker MSFormsName), and requires
    /// exactly one more argument.
    /// </summary>
    public Flowable MatchRootBinding(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      bool result = exp != Compound.nil;
      if (result)
      {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Vbasic, exp.car));
        result = MatchRootMarkerForm(exp.car, cframe, env, globals) !=
        KStream.theEmptyStream;
        if (result)
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      result = exp == Compound.nil || exp.cdr != Compound.nil;
      if (!result)
      {
        return MatchRootBody(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The second argument must be an IdMarker form, and MatchRootTerminal checks its arguments.
    /// </summary>
    public Flowable MatchRootBody(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchRootTerminal(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Passes only for a one-element list equalp to CommandButtonName.
    /// </summary>
    public Flowable MatchRootTerminal(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.CommandButtonName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Negated sub-pattern for closureid 0.
    /// </summary>
    public Flowable MatchRootMarkerForm(Sexp exp, Frame cframe, Environment env,
    Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))
      != null)
      {
        return MatchRootMarker(((Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// One-element test against MSFormsName.
    /// </summary>
    public Flowable MatchRootMarker(Compound exp, Frame cframe, Environment env,
    Globals globals)
    {
      if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(
      SexpressionAtomTable.MSFormsName)) )
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds closureid 0's result, with the same shape as BuildFilterPipeline: TheType, Name, P1's
    /// elements and P2's elements, with the matched VbProp form left out.
    /// </summary>
    public Flowable BuildRootPipeline(Environment env, Globals globals)
    {
      Flowable resf = env.lookupVariable(ParserSymbols.VbObjectMarker);
      Flowable resa = env.lookupVariable(ParserSymbols.TheType);
      Flowable resb = env.lookupVariable(ParserSymbols.Name);
      Flowable resc = env.lookupVariable(ParserSymbols.P1);
      Flowable resd = env.lookupVariable(ParserSymbols.P2);
      return resf.apply(resa.crossCons(resb.crossCons(resc.crossAppend(resd.crossAppend(Compound.nil)))),
      null, globals);
    }
    /// <summary>
    /// Dispatches the continuations created above. label selects the step, and state holds the
    /// values passed after the label at creation, in the same order. For labels 16, 14, 12, 10, 8,
    /// 6, 5, 3, 1 and 0, arg is the frame produced by the previous match. Labels 15, 11, 7 and 2
    /// resume a segment scan. Labels 17, 13, 9 and 4 build one output per frame when apply is on
    /// its all-results path.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable mrvar = null;
      switch (label)
      {
        case 17:
          // The extended environment goes through the static field InternalFunction.addjoinresult
          // and is read back at once. It is the closure's own env with the frame from
          // arg.getHead() adjoined.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          mrvar = BuildStreamPipelineA(InternalFunction.addjoinresult, (Globals)
          state[0]);
          break;
        case 16:
          mrvar = BindHeadAndRest((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 15:
          // state[0] is the cell where the last match was found, and taking its cdr moves the scan
          // past it. state[1] is the segment start and state[2] the frame saved before the segment
          // binding.
          mrvar = InterleaveSegmentTail(((Compound)state[0]).cdr, (Compound)state[1],
          (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 14:
          mrvar = BindSegmentOnly((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 13:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          mrvar = BuildStreamPipelineB(InternalFunction.addjoinresult, (Globals)
          state[0]);
          break;
        case 12:
          mrvar = BindStreamHead((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 11:
          mrvar = InterleaveStreamTail(((Compound)state[0]).cdr, (Compound)state[1],
          (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 10:
          mrvar = BindStreamSegment((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 9:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          mrvar = BuildFilterPipeline(InternalFunction.addjoinresult, (Globals)
          state[0]);
          break;
        case 8:
          mrvar = BindFilterHead((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 7:
          mrvar = InterleaveFilterTail(((Compound)state[0]).cdr, (Compound)state[1],
          (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 6:
          mrvar = BindFilterSegment((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 5:
          mrvar = BindSexpFrame((Sexp)state[0], (Frame)arg, (Environment)
          state[1], (Globals)state[2]);
          break;
        case 4:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          mrvar = BuildRootPipeline(InternalFunction.addjoinresult, (Globals)
          state[0]);
          break;
        case 3:
          mrvar = BindRootHead((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 2:
          mrvar = InterleaveRootTail(((Compound)state[0]).cdr, (Compound)state[1],
          (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 1:
          mrvar = BindRootSegment((Compound)state[0], (Frame)arg,
          (Environment)state[1], (Globals)state[2]);
          break;
        case 0:
          mrvar = BindRootAtom((Sexp)state[0], (Frame)arg, (Environment)
          state[1], (Globals)state[2]);
          break;
      }
      return mrvar;
    }
    /// <summary>
    /// Selects which of the four rules apply runs. getcopy carries it into the copy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Stores cid, and passes env to the base class.
    /// </summary>
    public StreamClosure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid = cid;
    }
    /// <summary>
    /// Runs the rule chosen by closureid on args. If exp is not ParserSymbols.Callxoperator, only
    /// the first match is used: its frame is adjoined to env and the output is built directly. If
    /// exp is Callxoperator, each match is built through flatmap with label 17, 13, 9 or 4. When
    /// nothing matches, Callxoperator gets the empty stream, a SymbolAtom exp is returned
    /// unchanged, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable v_Matchresult = null;
      switch (closureid)
      {
        case 3:
          v_Matchresult = EvaluateHeadThenRest(args, env, globals);
          // The result is compared by reference with KStream.theEmptyStream, the value each
          // failing match step returns.
          if (v_Matchresult != KStream.theEmptyStream)
          {
            if (exp != ParserSymbols.Callxoperator)
            {
              // Only the head frame of the match stream is taken here. Other segment positions are
              // left to the interleave promises.
              result = BuildStreamPipelineA(env.adjoin((Frame)v_Matchresult.getHead()),
              globals);
            }
            else
            {
              result = v_Matchresult.flatmap(new GenericInternalFunction(this,
              17, globals));
            }
          }
          break;
        case 2:
          v_Matchresult = ExpandStreamHead(args, env, globals);
          if (v_Matchresult != KStream.theEmptyStream)
          {
            if (exp != ParserSymbols.Callxoperator)
            {
              result = BuildStreamPipelineB(env.adjoin((Frame)v_Matchresult.getHead()),
              globals);
            }
            else
            {
              result = v_Matchresult.flatmap(new GenericInternalFunction(this,
              13, globals));
            }
          }
          break;
        case 1:
          v_Matchresult = EvaluateFilterHead(args, env, globals);
          if (v_Matchresult != KStream.theEmptyStream)
          {
            if (exp != ParserSymbols.Callxoperator)
            {
              result = BuildFilterPipeline(env.adjoin((Frame)v_Matchresult.getHead()),
              globals);
            }
            else
            {
              result = v_Matchresult.flatmap(new GenericInternalFunction(this,
              9, globals));
            }
          }
          break;
        case 0:
          v_Matchresult = EvaluateRootForm(args, env, globals);
          if (v_Matchresult != KStream.theEmptyStream)
          {
            if (exp != ParserSymbols.Callxoperator)
            {
              result = BuildRootPipeline(env.adjoin((Frame)v_Matchresult.getHead()),
              globals);
            }
            else
            {
              result = v_Matchresult.flatmap(new GenericInternalFunction(this,
              4, globals));
            }
          }
          break;
      }
      // Fallback for a failed match, which also sets result. For a Callxoperator call it replaces
      // any value set in the switch.
      if (v_Matchresult == KStream.theEmptyStream)
      {
        if (exp == ParserSymbols.Callxoperator)
        {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom)
        {
          result = exp;
        }
        else
        {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    /// <summary>
    /// Copies the closure with the same closureid, bound to the given env. The globals argument is
    /// passed as null.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new StreamClosure(closureid, env, null);
    }
  }
}
