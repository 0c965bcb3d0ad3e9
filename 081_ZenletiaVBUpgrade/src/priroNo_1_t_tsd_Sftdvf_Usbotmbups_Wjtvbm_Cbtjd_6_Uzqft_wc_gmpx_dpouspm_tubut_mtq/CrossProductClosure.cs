/*
 * Rewrites a list of arguments by trying one of four pattern rules, chosen by the closure's id.
 * Each rule matches the arguments by building a Frame of variable bindings. The matching steps are
 * chained through stream flatmap or interleave, and they resume through numbered labels in call. A
 * successful match is adjoined to the closure's environment, and the rule's template is then built
 * by looking up helper closures and applying them. A failed match yields the empty stream, and
 * apply then falls back on the form of exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{

  #region Used Namespace
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.exceptions;
  #endregion
  /// <summary>
  /// Each instance runs a single rule, fixed by closureid at construction; getcopy keeps that id
  /// when it rebinds the closure to another environment.
  /// </summary>
  [Serializable]
public class CrossProductClosure : ClosureAtom
{
  /// <summary>
  /// Rule 3 pattern: the first argument binds ExprSymbol, the second binds UnexpectedCase, and
  /// every remaining argument, possibly none, goes into the Cases segment. With fewer than two
  /// arguments it returns the empty stream.
  /// </summary>
  public Flowable BindTwoArguments (Compound exp, Environment env, Globals globals) 
  {
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil) {
      cframe = cframe.addBinding (new Binding (VbSymbolAtoms .ExprSymbol, ((Flowable)exp.car)));
      exp = exp.cdr;
    }
 else {
      return KStream.theEmptyStream;
    }

    if (exp != Compound.nil) {
      cframe = cframe.addBinding (new Binding (VbSymbolAtoms .UnexpectedCase, ((Flowable)exp.car)));
      exp = exp.cdr;
    }
 else {
      return KStream.theEmptyStream;
    }

    // The rest is passed as both segment start and current position, so Cases covers everything
    // after the second argument.
    return BindRestSegment (exp, exp, cframe, env, globals);

  }

  public Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
  {

    // The result is the extended frame itself, which the caller treats as a one-frame stream of
    // matches.
    return (cframe = cframe.addBinding (new Binding (VbSymbolAtoms .Cases, ((Flowable)new SegmentAtom (exp, Compound.nil)))));
  }

  public Flowable ApplyCrossCons (Environment env, Globals globals) 
  {

    // Calls ConvertSwitchToIf with ExprSymbol's value crossCons'd onto the crossAppend of the
    // Cases segment, so the unexpected case is left out of the rewrite.
    return (env.lookupVariable (VbSymbolAtoms .ConvertSwitchToIf).apply (env.lookupVariable (VbSymbolAtoms .ExprSymbol).crossCons (env.lookupVariable (VbSymbolAtoms .Cases).crossAppend (Compound.nil)), null, globals));
  }

  /// <summary>
  /// Rule 2 pattern: matches only when there is exactly one argument, binding it to ExprSymbol;
  /// zero or two or more arguments give the empty stream.
  /// </summary>
  public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals) 
  {
    Frame cframe = PairFrame.nil;

    if (exp == Compound.nil || exp.cdr != Compound.nil) {
      return KStream.theEmptyStream;
    }

    cframe = cframe.addBinding (new Binding (VbSymbolAtoms .ExprSymbol , ((Flowable)exp.car)));
    return cframe;
  }

  public Flowable ApplyEmptyArguments (Environment env, Globals globals) 
  {

    // The bound expression is not used here; SeqOperator is applied to an empty argument list.
    return (env.lookupVariable (VbSymbolAtoms .SeqOperator).apply (Compound.nil, null, globals));
  }

  /// <summary>
  /// Rule 1 pattern: (expr (CaseMarker (DefaultMarker) stat) rest...). The first argument binds
  /// ExprSymbol and the second is checked by EvaluateBody. Through label 4, every frame that
  /// matches is then extended with the arguments after the second as UnreachableCases.
  /// </summary>
  public Flowable BindAndFlatmapHead (Compound exp, Environment env, Globals globals) 
  {
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil) {
      cframe = cframe.addBinding (new Binding (VbSymbolAtoms .ExprSymbol , ((Flowable)exp.car)));
      exp = exp.cdr;
    }
 else {
      return KStream.theEmptyStream;
    }

    if (exp != Compound.nil) {
      // exp.cdr, the arguments after the case form, is saved in the label-4 continuation because
      // exp is no longer in scope when the flatmap runs.
      return EvaluateBody (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
    }
 else {
      return KStream.theEmptyStream;
    }

  }

  public Flowable BindSegmentFrame (Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    // iseg and exp are the same list, so the segment runs from here to the end of the arguments.
    return (BindSegment (exp, exp, cframe, env, globals));
  }

  public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
  {

    return (cframe = cframe.addBinding (new Binding (VbSymbolAtoms .UnreachableCases, ((Flowable)new SegmentAtom (exp, Compound.nil)))));
  }

  /// <summary>
  /// Accepts only a compound whose functor is CaseMarker, then matches its elements after the
  /// functor.
  /// </summary>
  public Flowable EvaluateBody (Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
    if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, VbSymbolAtoms .CaseMarker)) != null) {
      return EvaluateSequence (((Compound)exp).cdr, cframe, env, globals);
    }
 else {
      return KStream.theEmptyStream;
    }

  }

  /// <summary>
  /// The head must be a bare DefaultMarker form; through label 3, the elements after it must then
  /// be exactly one value, bound to Stat.
  /// </summary>
  public Flowable EvaluateSequence (Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    if (exp != Compound.nil) {
      return EvaluateHead (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
    }
 else {
      return KStream.theEmptyStream;
    }

  }

  /// <summary>
  /// Exactly one element is required: (CaseMarker (DefaultMarker) s) binds Stat to s, and
  /// (CaseMarker (DefaultMarker) s t) fails.
  /// </summary>
  public Flowable BindSingleValue (Compound exp, Frame cframe, Environment env, Globals globals) 
  {
    if (exp == Compound.nil || exp.cdr != Compound.nil) {
      return KStream.theEmptyStream;
    }

    cframe = cframe.addBinding (new Binding (VbSymbolAtoms .Stat , ((Flowable)exp.car)));
    return cframe;
  }

  public Flowable EvaluateHead (Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
    // The DefaultMarker form may carry no operands, so CheckEndOfList gets its cdr.
    if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, VbSymbolAtoms .DefaultMarker)) != null) {
      return CheckEndOfList (((Compound)exp).cdr, cframe, env, globals);
    }
 else {
      return KStream.theEmptyStream;
    }

  }

  public Flowable CheckEndOfList (Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    // For example, (DefaultMarker) passes the frame through, while (DefaultMarker x) fails.
    return (exp == Compound.nil ? cframe : KStream.theEmptyStream);
  }

  public Flowable ApplyCrossProduct (Environment env, Globals globals) 
  {

    // Builds SegmentSymbol applied to a single element, the result of ToResArrow applied to the
    // Stat value. ExprSymbol and UnreachableCases are bound but left out of the result.
    return (env.lookupVariable (VbSymbolAtoms .SegmentSymbol).apply (env.lookupVariable (VbSymbolAtoms .ToResArrow).apply (env.lookupVariable (VbSymbolAtoms .Stat).crossCons (Compound.nil), null, globals).crossCons (Compound.nil), null, globals));
  }

  /// <summary>
  /// Rule 0 pattern: (expr (CaseMarker cond... stmt) rest...). The conditions and the last
  /// statement are split by InterleaveSegments, and through label 1 the remaining arguments are
  /// bound as RestCases.
  /// </summary>
  public Flowable BindAndFlatmapTail (Compound exp, Environment env, Globals globals) 
  {
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil) {
      cframe = cframe.addBinding (new Binding (VbSymbolAtoms .ExprSymbol, ((Flowable)exp.car)));
      exp = exp.cdr;
    }
 else {
      return KStream.theEmptyStream;
    }

    if (exp != Compound.nil) {
      return EvaluateHeadExpression (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
    }
 else {
      return KStream.theEmptyStream;
    }

  }

  public Flowable BindRemainingSegment (Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    return (BindSegmentValue (exp, exp, cframe, env, globals));
  }

  public Flowable BindSegmentValue (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
  {

    return (cframe = cframe.addBinding (new Binding (VbSymbolAtoms .RestCases, ((Flowable)new SegmentAtom (exp, Compound.nil)))));
  }

  public Flowable EvaluateHeadExpression (Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
    if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, VbSymbolAtoms .CaseMarker)) != null) {
      return EvaluateTailSegment (((Compound)exp).cdr, cframe, env, globals);
    }
 else {
      return KStream.theEmptyStream;
    }

  }

  public Flowable EvaluateTailSegment (Compound exp, Frame cframe, Environment env, Globals globals) 
  {

    return (InterleaveSegments (exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Segment search. Conditions starts as the empty segment from iseg to exp and grows by one
  /// element for each failed split. The rest must be exactly one element to match. For (a b s), the
  /// tries are Conditions=() with rest (a b s), then (a) with rest (b s), then (a b) with rest (s),
  /// which binds StatementName=s.
  /// </summary>
  public Flowable InterleaveSegments (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
  {
    Frame oframe = cframe;
    Flowable smacres;
	SegmentAtom newvalue;
    // The binding holds newvalue itself, so setEnd below widens the Conditions already in cframe
    // without rebinding.
    cframe = cframe.addBinding (new Binding (VbSymbolAtoms .Conditions, ((Flowable)(newvalue = new SegmentAtom (iseg, exp)))));
    while (exp != Compound.nil) {
      if ((smacres = BindLastValue (exp, cframe, env, globals)) != KStream.theEmptyStream) {
        // On a match, the promise uses label 0 to resume from the next split with the untouched
        // oframe, so later matches are produced lazily.
        return smacres.interleave(new GenericPromise(this, 0, exp, iseg, oframe, env, globals));
      }

      exp = exp.cdr;
      // Widens Conditions to cover everything before the new exp.
      newvalue.setEnd((Compound)exp);
    }
    // The empty tail is also tried, and BindLastValue returns the empty stream for it, so an empty
    // case body never matches.
    return BindLastValue (exp, cframe, env, globals);
  }

  public Flowable BindLastValue (Compound exp, Frame cframe, Environment env, Globals globals) 
  {
    if (exp == Compound.nil || exp.cdr != Compound.nil) {
      return KStream.theEmptyStream;
    }

    cframe = cframe.addBinding (new Binding (VbSymbolAtoms .StatementName , ((Flowable)exp.car)));
    return cframe;
  }

  public Flowable ApplyJoinProduct (Environment env, Globals globals) 
  {

    // SegmentSymbol receives two parts. The first is an Epair of
    // SwitchConditionsToIfCondition(expr, conditions...) and ToResArrow(stmt). The second is
    // spliced in after it: the result of ConvertCasesToElseif(expr, rest cases...), which rewrites
    // the remaining cases with the same expression.
    return (env.lookupVariable (VbSymbolAtoms .SegmentSymbol).apply (env.lookupVariable (VbSymbolAtoms .Epair).apply (env.lookupVariable (VbSymbolAtoms .SwitchConditionsToIfCondition).apply (env.lookupVariable (VbSymbolAtoms .ExprSymbol).crossCons (env.lookupVariable (VbSymbolAtoms .Conditions).crossAppend (Compound.nil)), null, globals).crossCons (env.lookupVariable (VbSymbolAtoms .ToResArrow).apply (env.lookupVariable (VbSymbolAtoms .StatementName).crossCons (Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (VbSymbolAtoms .ConvertCasesToElseif).apply (env.lookupVariable (VbSymbolAtoms .ExprSymbol).crossCons (env.lookupVariable (VbSymbolAtoms .RestCases).crossAppend (Compound.nil)), null, globals).crossAppend (Compound.nil)), null, globals));
  }
  /// <summary>
  /// Resumes a suspended step. Labels 6, 5 and 2 hold only globals and build the template from a
  /// matched frame. Labels 4, 3 and 1 hold the unmatched list, environment and globals and continue
  /// a match. Label 0 holds the five arguments InterleaveSegments needs to go on.
  /// </summary>
  public override Flowable call(int label, Object[] state, Sexp arg)
  {
    Flowable resultValue = null;
    switch(label){			
      case 6: 
             // The shared addjoinresult field is set before use and read back right away as the
             // environment for the template.
             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
             resultValue = ApplyCrossCons(InternalFunction.addjoinresult,(Globals)state[0]);
              break;
      case 5: 
             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
             resultValue = ApplyCrossProduct(InternalFunction.addjoinresult,(Globals)state[0]);
              break;
      case 4: 
             resultValue = BindSegmentFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              break;
      case 3: 
             resultValue = BindSingleValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              break;
      case 2: 
             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
             resultValue = ApplyJoinProduct(InternalFunction.addjoinresult,(Globals)state[0]);
              break;
      case 1: 
             resultValue = BindRemainingSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
              break;
      case 0: 
             // Steps past the split that matched already; state[2] is the frame from before
             // Conditions was bound.
             resultValue = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
              break;
    }
    return resultValue;
  }

  /// <summary>
  /// Selects the rule in apply and is copied by getcopy; ids 0 to 3 are handled.
  /// </summary>
  public int closureid = (int)0;

  public CrossProductClosure (int cid, Environment env, Globals globals) : base(env)
  {
    closureid = cid;
  }
  /// <summary>
  /// exp chooses the mode. When it is CallXOperator, every frame that matches is rewritten through
  /// a flatmap continuation. For any other value, only the head frame is rewritten directly; rule 2
  /// always uses this direct path.
  /// </summary>
  public override Flowable apply (Compound args, Flowable exp, Globals globals)
  {
     Flowable resultValue = null;
     Flowable res = null;

    switch(closureid){			
    case 3:  
    {
       res = BindTwoArguments(args, env, globals);
          if (res != KStream.theEmptyStream) {
            // The direct path adjoins only the first match, so later alternatives in res are
            // dropped.
            if (exp != VbSymbolAtoms.CallXOperator ) {
              resultValue = ApplyCrossCons(env.adjoin((Frame)res.getHead()),globals); 
            } else {
              resultValue = res.flatmap(new GenericInternalFunction(this,6,globals));
            }
          }
}                       
	    break;       
    case 2:  
    {
       res = BindSingleArgument(args, env, globals);
          if (res != KStream.theEmptyStream) {
             resultValue = ApplyEmptyArguments(env.adjoin((Frame)res.getHead()),globals); 
          }
}                       
	    break;       
    case 1:  
    {
       res = BindAndFlatmapHead(args, env, globals);
          if (res != KStream.theEmptyStream) {
            if (exp != VbSymbolAtoms.CallXOperator ) {
              resultValue = ApplyCrossProduct(env.adjoin((Frame)res.getHead()),globals); 
            } else {
              resultValue = res.flatmap(new GenericInternalFunction(this,5,globals));
            }
          }
}                       
	    break;       
    case 0:  
    {
       res = BindAndFlatmapTail(args, env, globals);
          if (res != KStream.theEmptyStream) {
            if (exp != VbSymbolAtoms.CallXOperator ) {
              resultValue = ApplyJoinProduct(env.adjoin((Frame)res.getHead()),globals); 
            } else {
              resultValue = res.flatmap(new GenericInternalFunction(this,2,globals));
            }
          }
}                       
	    break;       
    }
    // On no match, CallXOperator gets the empty stream, another symbol is returned unchanged, and
    // any other value is rejected with OutOfTheLanguageException.
    if ((res == KStream.theEmptyStream) ) {
      if (exp == VbSymbolAtoms .CallXOperator) {
        resultValue = KStream.theEmptyStream; 
      }
 else if (exp is SymbolAtom) {
        resultValue = exp;
      }
 else {
        throw new OutOfTheLanguageException(exp);
      }

    }

    return resultValue;
  }
  public override ClosureAtom getcopy(Environment env)
  {
    // The constructor does not keep globals, so passing null here loses nothing.
    return new CrossProductClosure(closureid,env,null);
  }
}
}
