/*
 * Matches an s-expression against ten alternative forms, each a RuleSymbols functor followed by a
 * fixed argument shape, and returns a lazy stream of frames for the forms that fit. smatch starts
 * from PairFrame.nil and calls Evaluate, which tests the AmpObjectSymbol form at once and defers
 * the other nine behind a chain of GenericPromise objects. Each promise carries a label and the
 * four match arguments in a fixed array order. call dispatches on that label, runs one ParseStep,
 * and chains the next lower label until label 0 ends the chain. Each matcher returns either the
 * incoming frame, with SizeSymbol bound for two of the forms, or KStream.theEmptyStream when the
 * functor or the argument count differs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq
{
  /// <summary>
  /// Acts in two roles: as the matcher, through smatch, and as the delayed-call target of its own
  /// promises, through call, which is why it passes itself as the DelayedCallInterface.
  /// </summary>
  [System.Serializable()]
  public class SequenceMatchForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
  {
    /// <summary>
    /// Combines the first alternative with all the others. The AmpObjectSymbol form is tested
    /// eagerly, and its result is interleaved with a promise for label 8, so the other nine forms
    /// are tested only when the stream is forced past this point. A failed alternative adds only
    /// theEmptyStream to the combined stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The promise below is handed this captured reference, so every deferred alternative
      // receives the same frame object that the eager test received.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // The eager test uses MatchTenthKeyword directly rather than a ParseStep, because no label
      // in call maps to the AmpObjectSymbol form.
      result = MatchTenthKeyword(exp, cframe, env, globals);
      // The state array order is Sexp, Frame, Environment, Globals. call casts state[0] through
      // state[3] in exactly this order, so changing the order on either side makes every deferred
      // step throw InvalidCastException when it is forced.
      return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[] { exp, startFrame, env, globals })));
    }
    
    /// <summary>
    /// ParseStepN forwards to the matcher for the (N+1)th form, so label N in call runs ParseStepN.
    /// Label 0 reaches MatchFirstKeyword, which is the last alternative tried.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchFirstKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 1, the alternative tried just before the final one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSecondKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 2 and tests the AmpDecimalSymbol form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchThirdKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 3 and tests the AmpAnySymbol form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchFourthKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 4 and tests the AmpVoidArgSymbol form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchFifthKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 5 and tests the AmpVariantSymbol form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSixthKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 6 and tests the AmpObjSymbol form, which is distinct from the eager
    /// AmpObjectSymbol test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep6(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSeventhKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Reached from label 7 and tests the one-argument AmpStringSymbol form, after label 8 has
    /// tried the zero-argument one.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep7(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchEighthKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 8 is the first label forced after the eager test. It tests the zero-argument
    /// AmpStringSymbol form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStep8(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchNinthKeyword(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Succeeds only for an AmpVoidSymbol form with no arguments. Because label 0 runs it, it is
    /// the one alternative that schedules no further promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A non-null result from the functor check is treated as a Compound whose cdr is the
      // argument list, and exp is overwritten with it. Null is taken as a failed check, and this
      // alternative then yields no frame.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpVoidSymbol)) != null)
      {
        // Only the argument list is passed on. The functor symbol has already been checked and
        // plays no further part.
        return ExpectEndAfterFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Returns the frame unchanged, with no new binding, when the argument list is exactly
    /// Compound.nil. For example, the bare AmpVoidSymbol form matches, while the same symbol
    /// followed by any argument gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Accepts an AmpFixStringSymbol form with any number of arguments, including none. It never
    /// fails on argument count and binds the whole list as one segment instead.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpFixStringSymbol)) != null)
      {
        // The argument list is passed as a Compound, because a segment has to start at a list
        // cell.
        return MatchRestAfterSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestAfterSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindSecondSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds SizeSymbol to a SegmentAtom that runs from the argument list to Compound.nil, which
    /// covers every remaining argument. For example, (AmpFixStringSymbol a b) binds the segment (a
    /// b). The bare symbol gives a segment starting at nil, so the match still succeeds with an
    /// empty segment. The frame returned by addBinding is the result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SizeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
    }
    
    /// <summary>
    /// Tests the AmpDecimalSymbol form with no arguments, in the same shape as the AmpVoidSymbol
    /// alternative.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpDecimalSymbol)) != null)
      {
        return ExpectEndAfterThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same end-of-list test as the other ExpectEndAfter methods: Compound.nil yields the frame,
    /// and anything else yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Tests the AmpAnySymbol form with no arguments. Its check is against a symbol, so it does not
    /// accept arbitrary functors.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpAnySymbol)) != null)
      {
        return ExpectEndAfterFourth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// An AmpAnySymbol form followed by any argument fails here.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Tests the AmpVoidArgSymbol form with no arguments, even though the other AmpVoid alternative
    /// has the same zero-argument shape.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpVoidArgSymbol)) != null)
      {
        return ExpectEndAfterFifth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Leaves the frame unchanged on success, just as the other zero-argument alternatives do.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterFifth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Tests the AmpVariantSymbol form with no arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpVariantSymbol)) != null)
      {
        return ExpectEndAfterSixth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// A non-empty argument list after AmpVariantSymbol gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterSixth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Tests the AmpObjSymbol form with no arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpObjSymbol)) != null)
      {
        return ExpectEndAfterSeventh(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// End-of-list test for the AmpObjSymbol alternative.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Tests AmpStringSymbol with exactly one argument. MatchNinthKeyword checks the same symbol
    /// but requires zero arguments, so for a given expression at most one of the two returns a
    /// frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpStringSymbol)) != null)
      {
        return BindSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires a one-element list: exp must be non-nil and its cdr must be nil. For example,
    /// arguments (x) bind SizeSymbol to x, while () or (x y) give theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // The element itself is bound here, not a segment. exp.car is cast to Flowable, so an
        // element that is not a Flowable at runtime throws InvalidCastException instead of simply
        // failing the match.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.SizeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tests the zero-argument AmpStringSymbol form. It runs at label 8, ahead of the one-argument
    /// form at label 7.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpStringSymbol)) != null)
      {
        return ExpectEndAfterNinth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// A single argument after AmpStringSymbol fails here, but it can still match through
    /// BindSingleElement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterNinth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Tests the AmpObjectSymbol form with no arguments. This is the only alternative tested
    /// eagerly by Evaluate.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.AmpObjectSymbol)) != null)
      {
        return ExpectEndAfterTenth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// End-of-list test for the eager alternative. Its result comes first in the interleaved
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpectEndAfterTenth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Runs a forced promise by its label. Labels 8 down to 1 each run their ParseStep and
    /// interleave the result with a new promise for the label minus one, carrying the same four
    /// state entries, so each force advances the search by exactly one alternative.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // Cases are listed from 8 down, following the order promises are created: Evaluate starts
      // the chain at 8, and each case schedules the next lower label.
      switch (label)
      {
        // For example, forcing label 8 tests the zero-argument AmpStringSymbol form now and leaves
        // labels 7 through 0 for later forces.
        case 8:
        {
          return ParseStep8((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 7, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        // Tests the one-argument AmpStringSymbol form, which is the only alternative besides
        // AmpFixStringSymbol that can add a binding.
        case 7:
        {
          return ParseStep7((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 6, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        case 6:
        {
          return ParseStep6((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        case 5:
        {
          return ParseStep5((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 4, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        case 4:
        {
          return ParseStep4((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        // Tests AmpAnySymbol and then hands AmpDecimalSymbol, AmpFixStringSymbol and AmpVoidSymbol
        // to later forces.
        case 3:
        {
          return ParseStep3((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        case 2:
        {
          return ParseStep2((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        // Chains label 0, the only case that schedules nothing further.
        case 1:
        {
          return ParseStep1((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]})));
        }

        // No promise is created here, so the chain of deferred alternatives ends after
        // MatchFirstKeyword.
        case 0:
        {
          result = ParseStep0((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          break;
        }
      }
      // Reached from case 0 or from a label outside 0 through 8. In the second case result is
      // still null, so null is returned rather than an empty stream.
      return result;
    }
    
    /// <summary>
    /// Construction has side effects: type is set to PrimitiveTypesNotNullableWhenMigratedSymbol,
    /// and env gains a variable with that name bound to this instance.
    /// </summary>
    public SequenceMatchForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
    {
      this.env = e;
      this.globals = g;
      this.type = RuleSymbols.PrimitiveTypesNotNullableWhenMigratedSymbol;
      // Runs after the fields are assigned. A null e makes this call throw NullReferenceException
      // before any registration takes place.
      this.env.defineVariable(RuleSymbols.PrimitiveTypesNotNullableWhenMigratedSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
    }
    
    /// <summary>
    /// Entry point for matching. The env and globals parameters shadow the fields set by the
    /// constructor, so the caller's values, not the stored ones, are passed to Evaluate.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // Matching starts from PairFrame.nil. Any SizeSymbol binding is added by addBinding on top
      // of this starting frame.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // No forcing happens here, so the nine deferred alternatives run only as the caller consumes
      // the returned stream.
      result = Evaluate(exp, frame, env, globals);
      return result;
    }
  }
}
