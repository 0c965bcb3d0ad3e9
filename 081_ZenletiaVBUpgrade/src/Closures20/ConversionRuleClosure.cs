/*
 * Implements four rewrite rules for conversion expressions in one closure, and closureid picks
 * which rule apply runs. Each rule matches its argument list through chains of matcher methods
 * that return streams of binding frames. A failed match is KStream.theEmptyStream, alternatives
 * are joined lazily with interleave, and later steps run through flatmap. Deferred steps are
 * GenericInternalFunction and GenericPromise objects that carry an integer label and saved state,
 * and the runtime hands them back to call, whose switch resumes the right method. A matched frame
 * is adjoined to the closure environment, and the rule body builds the result through looked-up
 * functions such as to-res, keyword-cast and force-type2.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures20 {

    /// <summary>
    /// The labels given to GenericInternalFunction and GenericPromise must stay in step with the
    /// cases in call. Renumbering either side sends a continuation to the wrong method, with the
    /// wrong casts on its state.
    /// </summary>
    [System.Serializable]
    public class ConversionRuleClosure : ClosureAtom {



        /// <summary>
        /// Matcher for rule 3. The first operand must be a (&amp;variant) or (&amp;object) form
        /// with no operands and is bound as target-type. The rest must hold exactly two items,
        /// bound as source-type and expression. Example: ((&amp;object) T e) gives
        /// target-type=(&amp;object), source-type=T, expression=e. An empty argument list gives no
        /// frames.
        /// </summary>
        public Flowable EvaluateOperands(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable cframes = EvaluateAndBindOperand(exp.car, cframe, env, globals);
                // Label 15 runs BindTwoArguments on each frame from the first operand, with the
                // remaining operands as saved state.
                return cframes.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals)); 
            } else { return KStream.theEmptyStream; };
        } //EvaluateOperands

        /// <summary>
        /// Only a two-item list is accepted; any other length gives the empty stream and drops that
        /// frame. cframe is reassigned because addBinding returns the frame to continue with.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2 ) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType,exp.car)); //registers the binding between source-type and the car of exp
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression,exp.car)); //registers the binding between expression and the cadr of exp
                exp = exp.cdr;
                return cframe; 
            } else 
                { return KStream.theEmptyStream;}
                } //BindTwoArguments
        /// <summary>
        /// Produces the frames from the operand's shape test, then label 14 binds target-type to
        /// the operand itself in each of them.
        /// </summary>
        public Flowable EvaluateAndBindOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable cframes = null;
        cframes = EvaluateOperandInterleaved(exp, cframe, env, globals);
        return cframes.flatmap(new GenericInternalFunction(this, 14, exp, env, globals)); 
        } //EvaluateAndBindOperand

        public Flowable BindSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType,exp)); //registers the binding between target-type and the expression
            return cframe;
        } //BindSingleArgument
        /// <summary>
        /// Tries the &amp;variant form now and adds the &amp;object test lazily through promise
        /// label 13. cframeq keeps the incoming frame for that promise.
        /// </summary>
        public Flowable EvaluateOperandInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame cframeq = cframe;
        Flowable cframes = null;
        cframes = MatchSecondOperand(exp, cframe, env, globals);
        return cframes.interleave(new GenericPromise(this, 13, exp, cframeq, env, globals));} //EvaluateOperandInterleaved

        public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchOperandPattern(exp, cframe, env, globals); } //MatchOperand
        /// <summary>
        /// wfeFunctorCheckExpression gives null when the head check fails. Otherwise its result is
        /// cast to a compound whose tail must be nil, so (&amp;object) matches but (&amp;object x)
        /// does not.
        /// </summary>
        public Flowable MatchOperandPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpObject)) != null) {
                return FinishOperandMatch(((Compound) exp).cdr, cframe, env, globals);
            } else { return KStream.theEmptyStream;}
        } //MatchOperandPattern
        public Flowable FinishOperandMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) { return cframe;} else 
            { return KStream.theEmptyStream;}
        } //FinishOperandMatch
        /// <summary>
        /// Same shape test as MatchOperandPattern, with &amp;variant as the required head.
        /// </summary>
        public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpVariant)) != null) {
                return FinishSecondOperandMatch (((Compound) exp).cdr, cframe, env, globals);
            } else { return KStream.theEmptyStream;}
        } //MatchSecondOperand
        public Flowable FinishSecondOperandMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) { return cframe;} else 
            { return KStream.theEmptyStream;}
        } //FinishSecondOperandMatch

        /// <summary>
        /// Body of rule 3. It calls to-res with the one-item list (expression); source-type and
        /// target-type must match but are not passed on. env is the closure environment extended
        /// with the matched frame.
        /// </summary>
        public Flowable ApplyEmptyEnvironment(Environment env, Globals globals) {
          return env.lookupVariable(UpgradeSymbols.ToRes).apply( //invoke to-res
                  env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil) //expression
                  ,null, globals);
        } //ApplyEmptyEnvironment
    /// <summary>
    /// Matcher for rule 2. The first operand is bound as target-type with no test. The second must
    /// be (&amp;variant) or (&amp;object) and is bound as source-type, and exactly one more operand
    /// becomes expression. Example: (T (&amp;variant) e). Fewer than two operands hit one of the
    /// nil checks and give the empty stream.
    /// </summary>
    public Flowable EvaluateTwoOperands(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType,exp.car)); //registers the binding between target-type and the car of exp
            exp = exp.cdr;
        } else { return KStream.theEmptyStream; };
        if (exp != Compound.nil) {
            Flowable cframes = EvaluateOperandSequence(exp.car, cframe, env, globals);
            return cframes.flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals)); 
        } else { return KStream.theEmptyStream; };
    } //EvaluateTwoOperands

    /// <summary>
    /// Rejects both an empty rest and a rest longer than one item, so rule 2 takes exactly three
    /// operands.
    /// </summary>
    public Flowable BindRestArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil || exp.cdr != Compound.nil) 
        { return KStream.theEmptyStream;} else {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression,exp.car)); //registers the binding between expression and the car of exp
            return cframe;
        }    } //BindRestArgument

    /// <summary>
    /// Shape-tests the second operand, then label 10 binds it as source-type in each resulting
    /// frame.
    /// </summary>
    public Flowable EvaluateOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable cframes = null;
    cframes = EvaluatePromisedOperand(exp, cframe, env, globals);
    return cframes.flatmap(new GenericInternalFunction(this, 10, exp, env, globals)); 
    } //EvaluateOperandSequence

    public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType,exp)); //registers the binding between source-type and the expression
        return cframe;
    } //BindOperand
    /// <summary>
    /// Tests the &amp;variant form first and lazily adds the &amp;object test through promise label
    /// 9, using the saved frame cframeq.
    /// </summary>
    public Flowable EvaluatePromisedOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Frame cframeq = cframe;
    Flowable cframes = null;
    cframes = MatchNestedExpression(exp, cframe, env, globals);
    return cframes.interleave(new GenericPromise(this, 9, exp, cframeq, env, globals));} //EvaluatePromisedOperand

    public Flowable MatchSubExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    return MatchSubExpressionList(exp, cframe, env, globals); } //MatchSubExpression
    /// <summary>
    /// Accepts only an &amp;object head with no further operands and returns the frame unchanged.
    /// </summary>
    public Flowable MatchSubExpressionList(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpObject)) != null) {
            return FinishSubExpressionList(((Compound) exp).cdr, cframe, env, globals);
        } else { return KStream.theEmptyStream;}
    } //MatchSubExpressionList
    public Flowable FinishSubExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) { return cframe;} else 
        { return KStream.theEmptyStream;}
    } //FinishSubExpressionList
    /// <summary>
    /// Accepts only a &amp;variant head with no further operands.
    /// </summary>
    public Flowable MatchNestedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpVariant)) != null) {
            return FinishNestedExpression (((Compound) exp).cdr, cframe, env, globals);
        } else { return KStream.theEmptyStream;}
    } //MatchNestedExpression
    public Flowable FinishNestedExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) { return cframe;} else 
        { return KStream.theEmptyStream;}
    } //FinishNestedExpression

    /// <summary>
    /// Body of rule 2. It calls keyword-cast with a three-item list built by crossCons: to-res of
    /// expression, then of source-type, then of target-type. This is the reverse of the order in
    /// which the operands were written.
    /// </summary>
    public Flowable ApplyNestedLetBinding(Environment env, Globals globals) {
      return env.lookupVariable(UpgradeSymbols.KeywordCast).apply( //invoke keyword-cast
                env.lookupVariable(UpgradeSymbols.ToRes).apply( //invoke to-res
                  env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil) //expression
                ,null, globals).crossCons( //invoke list
                      env.lookupVariable(UpgradeSymbols.ToRes).apply( //invoke to-res
                               env.lookupVariable(UpgradeSymbols.SourceType).crossCons(Compound.nil) //source-type
                              ,null, globals).crossCons( //invoke list
                                env.lookupVariable(UpgradeSymbols.ToRes).apply( //invoke to-res
                                         env.lookupVariable(UpgradeSymbols.TargetType).crossCons(Compound.nil) //target-type
                                        ,null, globals).crossCons(Compound.nil) //invoke list
                              )
                              )
                           ,null, globals);
    } //ApplyNestedLetBinding
  /// <summary>
  /// Matcher for rule 1. It finds an element of the form (&amp;param-array ...) and binds s1 to the
  /// elements before it, arr to its operands and s2 to the elements after it. Example: (a b
  /// (&amp;param-array x y) c) gives s1=(a b), arr=(x y), s2=(c).
  /// </summary>
  public Flowable BuildSegmentFrame(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      return BuildSegmentFrameLoop(exp, exp, cframe, env, globals);
  } //BuildSegmentFrame

  /// <summary>
  /// iseg stays at the list start while exp walks forward. The scan stops at the first match and
  /// hands the search for later matches to promise label 7. That promise carries cframeq, the frame
  /// from before s1 was bound, so the resumed scan binds a fresh segment rather than widening the
  /// one already returned.
  /// </summary>
  public Flowable BuildSegmentFrameLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame cframeq = cframe;
    Flowable cframes = null;
    // The s1 segment runs from iseg to exp. It is empty on the first call, where both point at the
    // same cell, and setEnd widens it each time an element fails.
    SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, iseg2)); //registers the binding between s1 and the first segment
    while (exp != Compound.nil) {
      if ((cframes = EvaluateSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return cframes.interleave(new GenericPromise(this, 7, exp, iseg, cframeq, env, globals));
      exp = exp.cdr; iseg2.setEnd(exp); //updates the iseg to a new starting point
    }
    // When exp reaches nil, EvaluateSegmentTail returns the empty stream, so a list with no
    // &param-array element gives no match.
    return EvaluateSegmentTail(exp, cframe, env, globals);} //BuildSegmentFrameLoop

  /// <summary>
  /// Tests the current element. For each frame, label 6 binds s2 to the elements after that
  /// element.
  /// </summary>
  public Flowable EvaluateSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
      Flowable cframes = MatchSegmentHead(exp.car, cframe, env, globals);
      return cframes.flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals)); 
    } else { return KStream.theEmptyStream; }} //EvaluateSegmentTail

  public Flowable BuildRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindRestSegment(exp, exp, cframe, env, globals); } //BuildRestSegment

  /// <summary>
  /// s2 spans from exp to the end of the list and is empty when the matched element was the last
  /// one.
  /// </summary>
  public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    return  cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2,
                                            new SegmentAtom(exp,Compound.nil))); //registers the binding between s2 and the second segment
    } //BindRestSegment

  /// <summary>
  /// Any operands after &amp;param-array are accepted, including none, and become the arr segment.
  /// </summary>
  public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpParamArray)) != null) {
        return BindSegmentHeadOperand(((Compound) exp).cdr, cframe, env, globals);
    } else { return KStream.theEmptyStream;}
    } //MatchSegmentHead

  public Flowable BindSegmentHeadOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindSegmentHead(exp, exp, cframe, env, globals); } //BindSegmentHeadOperand

  public Flowable BindSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    return  cframe = cframe.addBinding(new Binding(UpgradeSymbols.Arr,
                                            new SegmentAtom(exp,Compound.nil))); //registers the binding between arr and the remaining segment
    } //BindSegmentHead

  public Flowable ApplySegmentAppend(Environment env, Globals globals) {
    // Rebuilds the list as s1, then (&array arr...), then s2, and passes it to force-type2, so
    // &param-array is replaced by &array with the same operands.
    return env.lookupVariable(UpgradeSymbols.ForceType2).apply( //invoke force-type2
                      env.lookupVariable(UpgradeSymbols.S1) //s1 segment
                        .crossAppend( //invoke append
                              env.lookupVariable(UpgradeSymbols.AmpArray).apply( //invoke &array
                                      env.lookupVariable(UpgradeSymbols.Arr) //arr segment
                                      .crossAppend(Compound.nil)
                                      ,null, globals).crossCons( //invoke cons
                            env.lookupVariable(UpgradeSymbols.S2) //s2 segment
                              .crossAppend(Compound.nil)
                          ))
                      ,null, globals);
    } //ApplySegmentAppend
  /// <summary>
  /// Matcher for rule 0, built from two nested lazy scans. It finds an element (&amp;array type
  /// ...) whose later operands include a (&amp;to lo hi) element that passes
  /// FinishOptionalOperandMatch. s1 and s2 surround the &amp;array element, type is its first
  /// operand, and a1 and a2 surround the &amp;to element.
  /// </summary>
  public Flowable BuildSegmentFrameAlt(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      return BuildSegmentFrameAltLoop(exp, exp, cframe, env, globals);
  } //BuildSegmentFrameAlt

  /// <summary>
  /// Same scan as BuildSegmentFrameLoop, but it looks for &amp;array elements and resumes later
  /// candidates through promise label 4.
  /// </summary>
  public Flowable BuildSegmentFrameAltLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame cframeq = cframe;
    Flowable cframes = null;
    SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, iseg2)); //registers the binding between s1 and the first segment
    while (exp != Compound.nil) {
      if ((cframes = EvaluateAltSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return cframes.interleave(new GenericPromise(this, 4, exp, iseg, cframeq, env, globals));
      exp = exp.cdr; iseg2.setEnd(exp); //updates the iseg to a new starting point
    }
    return EvaluateAltSegmentTail(exp, cframe, env, globals);} //BuildSegmentFrameAltLoop

  /// <summary>
  /// Once the inner &amp;to scan gives frames, label 3 binds s2 to the elements after the
  /// &amp;array element.
  /// </summary>
  public Flowable EvaluateAltSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
      Flowable cframes = MatchAltOperand(exp.car, cframe, env, globals);
      return cframes.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals)); 
    } else { return KStream.theEmptyStream; }} //EvaluateAltSegmentTail

  public Flowable BindAltRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindAltSegment(exp, exp, cframe, env, globals); } //BindAltRestSegment

  public Flowable BindAltSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    return  cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2,
                                            new SegmentAtom(exp,Compound.nil))); //registers the binding between s2 and the second segment
    } //BindAltSegment

  public Flowable MatchAltOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpArray)) != null) {
        return FinishAltOperandMatch(((Compound) exp).cdr, cframe, env, globals);
    } else { return KStream.theEmptyStream;}
    } //MatchAltOperand

  /// <summary>
  /// At least one operand must follow &amp;array. The first becomes type and the rest are scanned
  /// for a &amp;to element, so (&amp;array) alone gives no frames.
  /// </summary>
  public Flowable FinishAltOperandMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
      cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type,exp.car)); //registers the binding between type and the car of exp
      exp = exp.cdr;
    } else { return KStream.theEmptyStream; };
    return BuildOptionalSegmentLoop(exp, exp, cframe, env, globals); }//FinishAltOperandMatch

  /// <summary>
  /// Inner scan over the operands after type. a1 is the prefix before the element under test, and
  /// promise label 2 resumes the scan after a match. If no operand qualifies, the final call with
  /// nil returns the empty stream and this &amp;array candidate fails.
  /// </summary>
  public Flowable BuildOptionalSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame cframeq = cframe;
    Flowable cframes = null;
    SegmentAtom iseg2 = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.A1, iseg2)); //registers the binding between a1 and the first segment
    while (exp != Compound.nil) {
      if ((cframes = EvaluateOptionalSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
        return cframes.interleave(new GenericPromise(this, 2, exp, iseg, cframeq, env, globals));
      exp = exp.cdr; iseg2.setEnd(exp); //updates the iseg to a new starting point
    }
    return EvaluateOptionalSegmentTail(exp, cframe, env, globals);} //BuildOptionalSegmentLoop

  /// <summary>
  /// Tests one operand as a &amp;to element. For each frame, label 1 binds a2 to the operands after
  /// it.
  /// </summary>
  public Flowable EvaluateOptionalSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
      Flowable cframes = MatchOptionalOperand(exp.car, cframe, env, globals);
      return cframes.flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals)); 
    } else { return KStream.theEmptyStream; }} //EvaluateOptionalSegmentTail

  public Flowable BindOptionalRest(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindOptionalSegment(exp, exp, cframe, env, globals); } //BindOptionalRest

  public Flowable BindOptionalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    return  cframe = cframe.addBinding(new Binding(UpgradeSymbols.A2,
                                            new SegmentAtom(exp,Compound.nil))); //registers the binding between a2 and the second segment
    } //BindOptionalSegment

  /// <summary>
  /// Same head check as the others, with &amp;to as the required head. Its operands go on to
  /// FinishOptionalOperandMatch.
  /// </summary>
  public Flowable MatchOptionalOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,UpgradeSymbols.AmpTo)) != null) {
        return FinishOptionalOperandMatch(((Compound) exp).cdr, cframe, env, globals);
    } else { return KStream.theEmptyStream;}
    } //MatchOptionalOperand

  public Flowable FinishOptionalOperandMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Needs exactly two operands, and the combined result of the two constant checks on the first
    // operand must be the empty stream. So a first operand matching VbNameTable.IntegerZero
    // rejects the element. The second operand is never inspected.
    if (exp.Length() == 2 && EvaluateOptionalOperand(exp.car, cframe, env, globals) == KStream.theEmptyStream) {
      exp = exp.cdr;
      exp = exp.cdr;
      return cframe;
    } else { return KStream.theEmptyStream; }
  } //FinishOptionalOperandMatch

  /// <summary>
  /// Runs the VbNameTable.IntegerZero check now and the VbNameTable.IntegerOne check through
  /// promise label 0, with the saved frame cframeq.
  /// </summary>
  public Flowable EvaluateOptionalOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Frame cframeq = cframe;
    Flowable cframes = null;
    cframes = CheckConstantSecond(exp, cframe, env, globals);
    return cframes.interleave(new GenericPromise(this, 0, exp, cframeq, env, globals));} //EvaluateOptionalOperand

  /// <summary>
  /// Returns the frame unchanged when exp is equalp to the constant, and the empty stream
  /// otherwise.
  /// </summary>
  public Flowable CheckConstantSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return exp.equalp(VbNameTable.IntegerZero) ? cframe : KStream.theEmptyStream; } //CheckConstantSecond
  public Flowable CheckConstantFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return exp.equalp(VbNameTable.IntegerOne) ? cframe : KStream.theEmptyStream; } //CheckConstantFirst
  /// <summary>
  /// Body of rule 0. It rebuilds the list like ApplySegmentAppend, but the matched &amp;array
  /// element becomes &amp;array-inconsistent-dimensions applied to (type) alone. The dimension
  /// operands therefore do not appear in the rebuilt list.
  /// </summary>
  public Flowable ApplyOptionalAppend(Environment env, Globals globals) {
    return env.lookupVariable(UpgradeSymbols.ForceType2).apply( //invoke force-type2
            env.lookupVariable(UpgradeSymbols.S1) //s1 segment
              .crossAppend( //invoke append
                      env.lookupVariable(UpgradeSymbols.AmpArrayInconsistentDimensions).apply( //invoke &array-inconsistent-dimensions
                              env.lookupVariable(UpgradeSymbols.Type) //type
                                .crossCons(Compound.nil)
                              ,null, globals).crossCons( //invoke cons
                            env.lookupVariable(UpgradeSymbols.S2) //s2 segment
                              .crossAppend(Compound.nil)
                          ))
                ,null, globals);
    } //ApplyOptionalAppend


    /// <summary>
    /// Resumes deferred steps; the runtime calls back with the label and saved state of a
    /// GenericInternalFunction or GenericPromise. Flatmap labels get the current frame as arg and
    /// state [operands, env, globals]. Promise labels ignore arg and read the frame from state.
    /// Labels 16, 12, 8 and 5 run a rule body on the frame at arg's head.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable res = null;
        switch(label) {
          case 16:
            // Adjoins to this closure's own env field rather than to an environment from state.
            // The result passes through the static InternalFunction.addjoinresult, which every
            // instance shares.
            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
            res = ApplyEmptyEnvironment(InternalFunction.addjoinresult, (Globals) state[0]);
            break;
          case 15:
            res = BindTwoArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 14:
            res = BindSingleArgument((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 13:
            res = MatchOperand((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
          case 12:
            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
            res = ApplyNestedLetBinding(InternalFunction.addjoinresult, (Globals) state[0]);
            break;
          case 11:
            res = BindRestArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 10:
            res = BindOperand((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 9:
            res = MatchSubExpression((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
          case 8:
            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
            res = ApplySegmentAppend(InternalFunction.addjoinresult, (Globals) state[0]);
            break;
          case 7:
            // Resumes the segment scan one element further on, so the next candidate for the
            // &param-array element is tried lazily only when the consumer asks for more results.
            res = BuildSegmentFrameLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            break;
          case 6:
            res = BuildRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 5:
            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
            res = ApplyOptionalAppend(InternalFunction.addjoinresult, (Globals) state[0]);
            break;
          case 4:
            // Resumes the &array scan one element after the last match, like label 7.
            res = BuildSegmentFrameAltLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            break;
          case 3:
            res = BindAltRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 2:
            // Resumes the &to scan inside the &array operands one element further on.
            res = BuildOptionalSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            break;
          case 1:
            res = BindOptionalRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
            break;
          case 0:
            res = CheckConstantFirst((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
            break;
        }
        return res;
    }
    /// <summary>
    /// cid selects the rule that apply runs; env is handed to the base closure.
    /// </summary>
    public ConversionRuleClosure(int cid, Environment env, Globals globals) : base(env){closureid = cid;}
    /// <summary>
    /// Rule selector read by apply, with 3, 2, 1 and 0 as the handled values. Any other value falls
    /// through the switch, and apply returns null.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// exp is compared by reference with Callxoperator. In that mode every matching frame is mapped
    /// through the rule body lazily; otherwise only the first frame is used and the body runs at
    /// once. With no match, Callxoperator mode gives the empty stream, a symbol exp is returned as
    /// is, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Flowable res = null;
    Flowable cframes = null;
    switch (closureid) {
    case 3:
    cframes = EvaluateOperands(args, env, globals);
      // Failure is detected by identity with the shared empty stream, which is how every matcher
      // in this class reports no match.
      if (cframes != KStream.theEmptyStream) { 
        if (exp != UpgradeSymbols.Callxoperator) {
          res = ApplyEmptyEnvironment(env.adjoin((Frame) cframes.getHead()), globals);
        } else { res = cframes.flatmap(new GenericInternalFunction(this, 16, globals)); }
    }
      break;
    case 2:
    cframes = EvaluateTwoOperands(args, env, globals);
      if (cframes != KStream.theEmptyStream) { 
        if (exp != UpgradeSymbols.Callxoperator) {
          res = ApplyNestedLetBinding(env.adjoin((Frame) cframes.getHead()), globals);
        } else { res = cframes.flatmap(new GenericInternalFunction(this, 12, globals)); }
    }
      break;
    case 1:
    cframes = BuildSegmentFrame(args, env, globals);
      if (cframes != KStream.theEmptyStream) { 
        if (exp != UpgradeSymbols.Callxoperator) {
          res = ApplySegmentAppend(env.adjoin((Frame) cframes.getHead()), globals);
        } else { res = cframes.flatmap(new GenericInternalFunction(this, 8, globals)); }
    }
      break;
    case 0:
    cframes = BuildSegmentFrameAlt(args, env, globals);
      if (cframes != KStream.theEmptyStream) { 
        if (exp != UpgradeSymbols.Callxoperator) {
          res = ApplyOptionalAppend(env.adjoin((Frame) cframes.getHead()), globals);
        } else { res = cframes.flatmap(new GenericInternalFunction(this, 5, globals)); }
    }
      break;
    }
    if (cframes == KStream.theEmptyStream) {
      if (exp == UpgradeSymbols.Callxoperator) return KStream.theEmptyStream;
      else if (exp is SymbolAtom) return exp;
      else throw new OutOfTheLanguageException(exp); }
    return res;
    } //apply

    /// <summary>
    /// Copies only the rule selector and binds the copy to the given environment. globals is passed
    /// as null, and the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new ConversionRuleClosure(closureid, env, null); }
  }

}
