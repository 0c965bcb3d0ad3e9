/*
 * Runs one of four closures chosen by closureid; each matches its argument list against a fixed
 * shape and returns either a frame of bindings or KStream.theEmptyStream. A successful frame is
 * adjoined to the closure's env, and a body then reads the bound symbols back through
 * lookupVariable. The largest body, ExecuteSequence, computes a new type for a variable from a
 * pair, decides its array sizes, builds a dim form, may record the qualified type, and collects
 * log messages that come before the dim form in the result. Lazy steps resume through call, which
 * maps integer labels from GenericInternalFunction and GenericPromise objects back to methods
 * here. When the arguments do not match, apply returns the empty stream, returns a symbol
 * unchanged, or throws, depending on the calling expression.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
 /// <summary>
 /// Serializable closure whose behaviour depends only on closureid and the environment given to the
 /// base class; getcopy relies on this to rebuild it for another environment.
 /// </summary>
 [System.Serializable]
 public class EvaluationClosure:ClosureAtom
 {
  /// <summary>
  /// Selects the matcher and body in apply: 3 for the Epair form run through ExecuteSequence, 2 and
  /// 1 for the one- and two-argument type wrappers, and 0 for the KeywordRest array form. No case
  /// in apply handles any other value.
  /// </summary>
  public int closureid = 0;

  public EvaluationClosure(int cid,Environment env, Globals globals) : base(env) {closureid = cid;}


  /// <summary>
  /// Closure 3's matcher accepts exactly one argument, which must be an Epair form with two
  /// operands, and returns a frame binding V and T. Example: args ((Epair x integer)) give {V=x,
  /// T=integer}; zero or two arguments give theEmptyStream.
  /// </summary>
  public Flowable ApplyToFirstArgument(Compound exp, Environment env, Globals globals) 
  {
  Frame cframe = PairFrame.nil;

  // This negated test passes only when exp is non-empty and its cdr is nil, that is, when it holds
  // exactly one element.
  if(!((((exp)==(Compound.nil))||(((exp).cdr)!=(Compound.nil)))))
  {
   return ProcessWfeForm((exp).car,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable ProcessWfeForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  // A non-null result from wfeFunctorCheckExpression is reassigned to exp and treated as a
  // compound whose cdr holds the operands; null means the functor did not match.
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair))))!=null) 
   {
   return BindTwoSymbols(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable BindTwoSymbols(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  // Needs exactly two operands: the first is bound to V and the second to T. The result of
  // addBinding is reassigned each time so that both bindings accumulate.
  if((((exp).Length()==2)))
  {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.V,((Flowable)(exp).car)));
   exp=exp.cdr;
   cframe = cframe.addBinding(new Binding(SymbolCatalog.T,((Flowable)(exp).car)));
   exp=exp.cdr;
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Body of closure 3, run with V and T bound. Each statement ends with forceAllSolutions, so its
  /// change to env is made before the next statement looks the variable up.
  /// </summary>
  public Flowable ExecuteSequence(Environment env, Globals globals) 
  {
  // NewType starts as GetAstType(V T); later steps may replace it.
  env.defineVariable(SymbolCatalog.NewType,env.lookupVariable(SymbolCatalog.GetAstType).apply((env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(((Flowable)Compound.nil)))),null,globals)).forceAllSolutions();
  // TEMP1 and TEMP2 are one-element argument lists built on first use and cached in static
  // ComAtomTable fields, so later runs reuse them.
  Compound TEMP1 = ComAtomTable.CompoundCache06;
  if(((TEMP1)==null))
  {
   TEMP1 = new Compound(((Sexp)ComAtomTable.VbaLibraryName),((Compound)Compound.nil));
   ComAtomTable.CompoundCache06 = TEMP1;
  };
  // In the next statement, when NewType equals the AmpTypeDot of the two AmpId results, NewType is
  // recomputed as GetTypeCollection(V T). Otherwise the ternary yields TRUE and nothing changes.
  Compound TEMP2 = ComAtomTable.CompoundCache05;
  if(((TEMP2)==null))
  {
   TEMP2 = new Compound(((Sexp)ComAtomTable.CollectionTypeName),((Compound)Compound.nil));
   ComAtomTable.CompoundCache05 = TEMP2;
  };
  (((((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.AmpTypeDot).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(TEMP1,null,globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(TEMP2,null,globals).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil))),null,globals)).getHead())==Globals.FALSE)) ? ((Flowable)Globals.TRUE) : env.setVariable(SymbolCatalog.NewType,env.lookupVariable(SymbolCatalog.GetTypeCollection).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(((Flowable)Compound.nil))),null,globals))).forceAllSolutions();
  // ArraySize defaults to an empty segment, and DetermineArraySizes(T) replaces it when
  // IsLastTypeArray is true. If IsLastTypeArrayInconsistent is true, ClearGoalFlag then wraps
  // NewType and turns IsLastTypeArray off, so the VarDim choice below takes the scalar branch.
  env.defineVariable(SymbolCatalog.ArraySize,env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil),null,globals)).forceAllSolutions();
  (((((env.lookupVariable(SymbolCatalog.IsLastTypeArray)).getHead())==Globals.FALSE)) ? ((Flowable)Globals.TRUE) : env.setVariable(SymbolCatalog.ArraySize,env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply((env.lookupVariable(SymbolCatalog.T).crossCons(((Flowable)Compound.nil))),null,globals))).forceAllSolutions();
  (((((env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent)).getHead())==Globals.FALSE)) ? ((Flowable)Globals.TRUE) : ClearGoalFlag(env, globals)).forceAllSolutions();
  // VarDim is AmpDim(NewType V) for a scalar, or AmpDimArray(NewType V s1 ... sn) with ArraySize's
  // elements spliced in by crossAppend; for example, an ArraySize holding (1 10) gives
  // AmpDimArray(NewType V 1 10). When CorrectingSub is true, the next statement calls
  // PpinfoPutType with a key joined by StringAppend from CurrentModuleNameLower, CurrentPmeName
  // and V, separated by DotSeparator. Its other arguments are
  // GetCompleteType(TyperQualifyType(NewType)) and AmpVariant().
  env.defineVariable(SymbolCatalog.VarDim,((((env.lookupVariable(SymbolCatalog.IsLastTypeArray))).getHead())==Globals.FALSE) ? env.lookupVariable(SymbolCatalog.AmpDim).apply((env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(((Flowable)Compound.nil)))),null,globals) : env.lookupVariable(SymbolCatalog.AmpDimArray).apply((env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(((Flowable)Compound.nil))))),null,globals)).forceAllSolutions();
  (((((env.lookupVariable(SymbolCatalog.CorrectingSub)).getHead())==Globals.FALSE)) ? ((Flowable)Globals.TRUE) : env.lookupVariable(SymbolCatalog.PpinfoPutType).apply((env.lookupVariable(SymbolCatalog.StringAppend).apply((env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.CurrentPmeName).crossCons(((Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(((Flowable)Compound.nil))))))),null,globals).crossCons(env.lookupVariable(SymbolCatalog.GetCompleteType).apply(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.AmpVariant).apply(((Compound)Compound.nil),null,globals).crossCons(((Flowable)Compound.nil))))),null,globals)).forceAllSolutions();
  // TEMP3 negates Asp(): it is TRUE exactly when Asp returns FALSE.
  Flowable TEMP3=null;
  if((((env.lookupVariable(SymbolCatalog.Asp).apply(((Compound)Compound.nil),null,globals)).getHead())!=Globals.FALSE))
  {
   TEMP3=Globals.FALSE;
  }
  else
  {
   TEMP3=Globals.TRUE;
  };
  // Msgs is defined on both branches so that later statements can read it. Outside Asp, the
  // flatmap evaluates an or-chain through labels 6, 5 and 3: first ProcessingSkeleton, then
  // whether T is an AmpVariant or AmpObject form with no operands, then the same test on NewType.
  // Only when all three are FALSE does Msgs get a single LogEwi(Var V VariantTypeName ...) entry
  // built with GetStrPlain(NewType).
  if((((TEMP3).getHead())!=Globals.FALSE))
  {
   env.defineVariable(SymbolCatalog.Msgs,(((env.lookupVariable(SymbolCatalog.ProcessingSkeleton).flatmap(new GenericInternalFunction(this,6,
   env,
   globals))).getHead())==Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.Var).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(((Sexp)ComAtomTable.VariantTypeName).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil))))),null,globals).crossCons(((Flowable)Compound.nil)),null,globals) : env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil),null,globals)).forceAllSolutions();
  }
  else
  {
   env.defineVariable(SymbolCatalog.Msgs,env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil),null,globals)).forceAllSolutions();
  };
  Flowable TEMP4=null;
  if((((env.lookupVariable(SymbolCatalog.Asp).apply(((Compound)Compound.nil),null,globals)).getHead())!=Globals.FALSE))
  {
   TEMP4=Globals.FALSE;
  }
  else
  {
   TEMP4=Globals.TRUE;
  };
  // Outside Asp, a ScalarToArray log entry is prepared when ProcessingSkeleton is FALSE,
  // HasSolution is FALSE and IsLastTypeArray is true; otherwise the new segment is empty.
  // AppendSegment receives the new segment first and Msgs second.
  if((((TEMP4).getHead())!=Globals.FALSE))
  {
   Flowable TEMP5=null;
   if((((env.lookupVariable(SymbolCatalog.ProcessingSkeleton)).getHead())!=Globals.FALSE))
   {
    TEMP5=Globals.FALSE;
   }
   else
   {
    TEMP5=Globals.TRUE;
   };
   Flowable TEMP6=null;
   if((((TEMP5).getHead())!=Globals.FALSE))
   {
    Flowable TEMP7=null;
    if((((HasSolution(env, globals)).getHead())!=Globals.FALSE))
    {
     TEMP7=Globals.FALSE;
    }
    else
    {
     TEMP7=Globals.TRUE;
    };
    // TEMP6 becomes IsLastTypeArray only when HasSolution is FALSE; any earlier failed condition
    // leaves it FALSE.
    TEMP6=(((TEMP7).getHead())==Globals.FALSE) ? ((Flowable)Globals.FALSE) : env.lookupVariable(SymbolCatalog.IsLastTypeArray);
   }
   else
   {
    TEMP6=Globals.FALSE;
   };
   env.setVariable(SymbolCatalog.Msgs,env.lookupVariable(SymbolCatalog.AppendSegment).apply((((((TEMP6).getHead())==Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil),null,globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(((Flowable)Compound.nil))),null,globals).crossCons(((Flowable)Compound.nil)),null,globals)).crossCons(env.lookupVariable(SymbolCatalog.Msgs).crossCons(((Flowable)Compound.nil)))),null,globals)).forceAllSolutions();
  };
  // TEMP8 is TRUE when Msgs is not empty.
  Flowable TEMP8=null;
  if((((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Msgs).crossCons(((Flowable)Compound.nil)),null,globals)).getHead())!=Globals.FALSE))
  {
   TEMP8=Globals.FALSE;
  }
  else
  {
   TEMP8=Globals.TRUE;
  };
  // With no messages, the result is just AmpDimList(VarDim). Otherwise the elements of Msgs are
  // spliced into a segment followed by the AmpDimList form; for example, Msgs (m1 m2) gives the
  // segment (m1 m2 AmpDimList(VarDim)).
  return (((TEMP8).getHead())==Globals.FALSE) ? env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.VarDim).crossCons(((Flowable)Compound.nil)),null,globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Msgs).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.VarDim).crossCons(((Flowable)Compound.nil)),null,globals).crossCons(((Flowable)Compound.nil))),null,globals);
 }



  /// <summary>
  /// Returns TRUE when the head of OriginalType matches an AmpArray form with a single operand, and
  /// FALSE otherwise; the Type binding produced by the match is not used.
  /// </summary>
  public Flowable HasSolution(Environment env, Globals globals) 
  {
  Sexp v1 = env.lookupVariable(SymbolCatalog.OriginalType).getHead();


  Flowable exit1 =null;
  Frame v2 = PairFrame.nil;
  if(((exit1 = (SearchSolutions((v1), v2, env, globals)))!=KStream.theEmptyStream))
  {
   return Globals.TRUE;
  };
  return Globals.FALSE;
 }



  /// <summary>
  /// Matches the AmpArray functor and passes its operands to BindSingleSymbol.
  /// </summary>
  public Flowable SearchSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray))))!=null) 
   {
   return BindSingleSymbol(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Needs exactly one operand, which is bound to Type; no operands or several give theEmptyStream.
  /// </summary>
  public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if(!((((exp)==(Compound.nil))||(((exp).cdr)!=(Compound.nil)))))
  {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,((Flowable)(exp).car)));
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Label 6, run for each value of ProcessingSkeleton. A non-FALSE constant is returned as is,
  /// which ends the or-chain; FALSE falls through to the test on T, continued by label 5. A
  /// symbolic value cannot be decided and raises UnknownErrorException.
  /// </summary>
  public Flowable ReduceConditionalBranch(Sexp arg, Environment env, Globals globals) 
  {
  if((((arg).symbolicP())))
  {
   throw new UnknownErrorException("Condition not reducible to constant");
  };
  if((((arg)==Globals.FALSE)))
  {
   return TestGoalSolvable(env, globals).flatmap(new GenericInternalFunction(this,5,
   env,
   globals));
  }
  else
  {
   return arg;
  };
 }



  /// <summary>
  /// Returns TRUE when the stream from InterleaveWithPromise differs from theEmptyStream. That
  /// stream alternates the AmpVariant match of T's head with a delayed AmpObject match (label 4).
  /// Only the identity of the result is compared; its frames are not used.
  /// </summary>
  public Flowable TestGoalSolvable(Environment env, Globals globals) 
  {
  Sexp v7 = env.lookupVariable(SymbolCatalog.T).getHead();


  Flowable exit6 =null;
  Frame v8 = PairFrame.nil;
  if(((exit6 = (InterleaveWithPromise((v7), v8, env, globals)))!=KStream.theEmptyStream))
  {
   return Globals.TRUE;
  };
  return Globals.FALSE;
 }



  /// <summary>
  /// tmp2 keeps the incoming frame for the promise, so the delayed AmpObject attempt starts from
  /// the same bindings as the AmpVariant attempt.
  /// </summary>
  public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  Frame tmp2 =cframe;

  Flowable exit5 =null;
  exit5=ParseArgumentForm(exp, cframe, env, globals);
  return exit5.interleave(new GenericPromise(this,4,
  exp,
  tmp2,
  env,
  globals));
 }



  /// <summary>
  /// Label 4 target: runs the delayed AmpObject alternative on T.
  /// </summary>
  public Flowable EvaluateSexpForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  return ParseWfeForm(exp, cframe, env, globals);
 }



  public Flowable ParseWfeForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject))))!=null) 
   {
   return ReturnFrameIfEmpty(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Succeeds only for a functor with no operands, and returns the frame unchanged.
  /// </summary>
  public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp)==(Compound.nil))))
  {
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Matches the AmpVariant functor; CheckNoArgsForFrame then requires that it have no operands.
  /// </summary>
  public Flowable ParseArgumentForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant))))!=null) 
   {
   return CheckNoArgsForFrame(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable CheckNoArgsForFrame(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp)==(Compound.nil))))
  {
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Label 5: a non-FALSE value passes through, while FALSE moves the or-chain to the test on
  /// NewType, continued by label 3.
  /// </summary>
  public Flowable ReduceSecondCondition(Sexp arg, Environment env, Globals globals) 
  {
  if((((arg).symbolicP())))
  {
   throw new UnknownErrorException("Condition not reducible to constant");
  };
  if((((arg)==Globals.FALSE)))
  {
   return TestSubjectSolvable(env, globals).flatmap(new GenericInternalFunction(this,3,
   env,
   globals));
  }
  else
  {
   return arg;
  };
 }



  /// <summary>
  /// Runs the same test as TestGoalSolvable, but on the head of NewType, using label 2 for the
  /// delayed AmpObject alternative.
  /// </summary>
  public Flowable TestSubjectSolvable(Environment env, Globals globals) 
  {
  Sexp v5 = env.lookupVariable(SymbolCatalog.NewType).getHead();


  Flowable exit4 =null;
  Frame v6 = PairFrame.nil;
  if(((exit4 = (InterleaveSubjectWithPromise((v5), v6, env, globals)))!=KStream.theEmptyStream))
  {
   return Globals.TRUE;
  };
  return Globals.FALSE;
 }



  public Flowable InterleaveSubjectWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  Frame tmp3 =cframe;

  Flowable exit7 =null;
  exit7=ParseSubjectArgument(exp, cframe, env, globals);
  return exit7.interleave(new GenericPromise(this,2,
  exp,
  tmp3,
  env,
  globals));
 }



  /// <summary>
  /// Label 2 target: the delayed AmpObject match on the head of NewType.
  /// </summary>
  public Flowable ResolveSubjectForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  return ParseSubjectForm(exp, cframe, env, globals);
 }



  public Flowable ParseSubjectForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject))))!=null) 
   {
   return ReturnSubjectFrameIfEmpty(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable ReturnSubjectFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp)==(Compound.nil))))
  {
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable ParseSubjectArgument(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant))))!=null) 
   {
   return ReturnSubjectFrameIfNoArgs(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable ReturnSubjectFrameIfNoArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp)==(Compound.nil))))
  {
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Label 3, the last link of the or-chain: FALSE stays FALSE, any other constant passes through,
  /// and symbolic input throws as in the other links.
  /// </summary>
  public Flowable ReduceSubjectCondition(Sexp arg, Environment env, Globals globals) 
  {
  if((((arg).symbolicP())))
  {
   throw new UnknownErrorException("Condition not reducible to constant");
  };
  if((((arg)==Globals.FALSE)))
  {
   return Globals.FALSE;
  }
  else
  {
   return arg;
  };
 }



  /// <summary>
  /// Replaces NewType with AmpArrayInconsistentDimensions(NewType) and sets IsLastTypeArray to
  /// FALSE, so the later steps of ExecuteSequence treat the variable as a scalar. The return value
  /// comes from setVariable.
  /// </summary>
  public Flowable ClearGoalFlag(Environment env, Globals globals) 
  {
  env.setVariable(SymbolCatalog.NewType,env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(((Flowable)Compound.nil)),null,globals)).forceAllSolutions();
  return env.setVariable(SymbolCatalog.IsLastTypeArray,Globals.FALSE);
 }



  /// <summary>
  /// Closure 2's matcher: exactly one argument, which is bound to Type.
  /// </summary>
  public Flowable BindFirstSymbolFrame(Compound exp, Environment env, Globals globals) 
  {
  Frame cframe = PairFrame.nil;

  if(!((((exp)==(Compound.nil))||(((exp).cdr)!=(Compound.nil)))))
  {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,((Flowable)(exp).car)));
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Returns Type unchanged when IsLastTypeArray is FALSE, and otherwise wraps it as
  /// AmpArray(Type).
  /// </summary>
  public Flowable ContinueIfGoalFlagSet(Environment env, Globals globals) 
  {
  return (((env.lookupVariable(SymbolCatalog.IsLastTypeArray)).getHead())==Globals.FALSE) ? env.lookupVariable(SymbolCatalog.Type) : env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(((Flowable)Compound.nil)),null,globals);
 }



  /// <summary>
  /// Closure 1's matcher: exactly two arguments, bound to SymbName and Type in that order.
  /// </summary>
  public Flowable BindTwoSymbolsFrame(Compound exp, Environment env, Globals globals) 
  {
  Frame cframe = PairFrame.nil;

  if((((exp).Length()==2)))
  {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName,((Flowable)(exp).car)));
   exp=exp.cdr;
   cframe = cframe.addBinding(new Binding(SymbolCatalog.Type,((Flowable)(exp).car)));
   exp=exp.cdr;
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Builds AstType as GetAstType(SymbName Type) and, as ContinueIfGoalFlagSet does, wraps it in
  /// AmpArray when IsLastTypeArray is true.
  /// </summary>
  public Flowable ExecuteAlternateSequence(Environment env, Globals globals) 
  {
  env.defineVariable(SymbolCatalog.AstType,env.lookupVariable(SymbolCatalog.GetAstType).apply((env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(((Flowable)Compound.nil)))),null,globals)).forceAllSolutions();
  return (((env.lookupVariable(SymbolCatalog.IsLastTypeArray)).getHead())==Globals.FALSE) ? env.lookupVariable(SymbolCatalog.AstType) : env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.AstType).crossCons(((Flowable)Compound.nil)),null,globals);
 }



  /// <summary>
  /// Closure 0's matcher binds the first argument to SymName, and exactly one more argument must
  /// follow: a KeywordRest form whose first operand is a KeywordArray form and whose single further
  /// operand is bound to DynamicType through label 0. Example: (s (KeywordRest (KeywordArray e d1
  /// d2) t)) binds SymName=s, StaticElementType=e, Dims=segment(d1 d2) and DynamicType=t.
  /// </summary>
  public Flowable BindFirstOfTwoSymbols(Compound exp, Environment env, Globals globals) 
  {
  Frame cframe = PairFrame.nil;

  if((!(((exp)==(Compound.nil)))))
  {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.SymName,((Flowable)(exp).car)));
   exp=exp.cdr;
  }
  else
  {
   return KStream.theEmptyStream;
  };
  if(!((((exp)==(Compound.nil))||(((exp).cdr)!=(Compound.nil)))))
  {
   return ParseFirstExpression((exp).car,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable ParseFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordRest))))!=null) 
   {
   return ProcessExpressionList(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// Needs at least one operand. The first is matched as a KeywordArray form, and for each
  /// resulting frame label 0 checks that the remaining operands, carried in the state array, hold
  /// exactly one element.
  /// </summary>
  public Flowable ProcessExpressionList(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if((!(((exp)==(Compound.nil)))))
  {
   return ParseExpressionForm((exp).car,cframe,env, globals).flatmap(new GenericInternalFunction(this,0,
   (exp).cdr,
   env,
   globals));
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable BindSingleSymbolFrame(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if(!((((exp)==(Compound.nil))||(((exp).cdr)!=(Compound.nil)))))
  {
   cframe = cframe.addBinding(new Binding(SymbolCatalog.DynamicType,((Flowable)(exp).car)));
   return cframe;
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  public Flowable ParseExpressionForm(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((((exp) = (WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordArray))))!=null) 
   {
   return ProcessFormAndBind(((Compound)(exp)).cdr,cframe,env, globals);
  }
  else
  {
   return KStream.theEmptyStream;
  };
 }



  /// <summary>
  /// The first operand becomes StaticElementType unless AMHelper.isType reports it as
  /// LateBindingType, in which case the whole match fails. The remaining operands go to
  /// BuildSegmentFrame.
  /// </summary>
  public Flowable ProcessFormAndBind(Compound exp, Frame cframe, Environment env, Globals globals) 
  {
  if((!(((exp)==(Compound.nil)))))
  {
   if((((CheckTypeMatch((exp).car,cframe,env, globals))!=(KStream.theEmptyStream))))
   {
    return KStream.theEmptyStream;
   }
   else
   {
    cframe = cframe.addBinding(new Binding(SymbolCatalog.StaticElementType,((Flowable)(exp).car)));
    exp=exp.cdr;
   };
  }
  else
  {
   return KStream.theEmptyStream;
  };
  return BuildSegmentFrame(exp,exp,cframe,env, globals);
 }



  /// <summary>
  /// Binds Dims to a SegmentAtom over the remaining operands, which may be empty, so that they can
  /// later be spliced in as separate arguments.
  /// </summary>
  public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
  {
  return cframe = cframe.addBinding(new Binding(SymbolCatalog.Dims,((Flowable)new SegmentAtom(exp,((Compound)Compound.nil)))));
 }



  /// <summary>
  /// Returns the frame when exp is a LateBindingType and theEmptyStream otherwise;
  /// ProcessFormAndBind uses it as a negative test.
  /// </summary>
  public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals) 
  {
  if((!(AMHelper.isType(SymbolCatalog.LateBindingType,exp,env, globals))))
  {
   return KStream.theEmptyStream;
  };
  return cframe;
 }



  /// <summary>
  /// Rebuilds the array type as KeywordArray(StaticElementType d1 ... dn), with Dims spliced in by
  /// crossAppend, and passes it to GetAstType together with SymName.
  /// </summary>
  public Flowable ExecuteSegmentSequence(Environment env, Globals globals) 
  {
  return env.lookupVariable(SymbolCatalog.GetAstType).apply((env.lookupVariable(SymbolCatalog.SymName).crossCons(env.lookupVariable(SymbolCatalog.KeywordArray).apply((env.lookupVariable(SymbolCatalog.StaticElementType).crossCons(env.lookupVariable(SymbolCatalog.Dims).crossAppend(((Flowable)Compound.nil)))),null,globals).crossCons(((Flowable)Compound.nil)))),null,globals);
 }



  /// <summary>
  /// Resumes lazy work for the GenericInternalFunction and GenericPromise objects created in this
  /// class. Each label unpacks state in the order in which its creator passed the extra arguments,
  /// so changing a constructor call means changing the matching case.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg)
  {
  Flowable res = null;
  switch(label)
  {
   case 7:
    // Labels 7 and 1 take a frame as arg, extend the closure's env with it through the static
    // scratch field addjoinresult, and run the body in that environment with state[0] as globals.
    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg).getHead()));
    res = ExecuteSequence(InternalFunction.addjoinresult,((Globals)state[0]));
   break;
   case 6:
    res = ReduceConditionalBranch(arg,((Environment)state[0]),((Globals)state[1]));
   break;
   case 5:
    res = ReduceSecondCondition(arg,((Environment)state[0]),((Globals)state[1]));
   break;
   case 4:
    res = EvaluateSexpForm(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
   break;
   case 3:
    res = ReduceSubjectCondition(arg,((Environment)state[0]),((Globals)state[1]));
   break;
   case 2:
    res = ResolveSubjectForm(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
   break;
   case 1:
    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg).getHead()));
    res = ExecuteSegmentSequence(InternalFunction.addjoinresult,((Globals)state[0]));
   break;
   case 0:
    // Here arg is the frame from the KeywordArray match, and state[0] holds the remaining
    // KeywordRest operands.
    res = BindSingleSymbolFrame(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
   break;
  }
  return res;
 }



  /// <summary>
  /// Matches args with the matcher chosen by closureid. On success the body runs directly on the
  /// head frame. For closures 3 and 0, when exp is CallXOperator, the body instead runs through
  /// flatmap for each frame (labels 7 and 1).
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
  Flowable res = null;
  Flowable bound = null;
  switch(closureid)
  {
   case 3:
    bound = ApplyToFirstArgument(args,env,globals);
    if((!(((bound)==KStream.theEmptyStream))))
    {
     if((!(((exp)==SymbolCatalog.CallXOperator))))
     {
      res = ExecuteSequence(env.adjoin(((Frame)(bound).getHead())),globals);
     }
     else
     {
      res = bound.flatmap(new GenericInternalFunction(this,7,
      globals)
      );
     };
    };
   break;
   case 2:
    bound = BindFirstSymbolFrame(args,env,globals);
    if((!(((bound)==KStream.theEmptyStream))))
    {
     res = ContinueIfGoalFlagSet(env.adjoin(((Frame)(bound).getHead())),globals);
    };
   break;
   case 1:
    bound = BindTwoSymbolsFrame(args,env,globals);
    if((!(((bound)==KStream.theEmptyStream))))
    {
     res = ExecuteAlternateSequence(env.adjoin(((Frame)(bound).getHead())),globals);
    };
   break;
   case 0:
    bound = BindFirstOfTwoSymbols(args,env,globals);
    if((!(((bound)==KStream.theEmptyStream))))
    {
     if((!(((exp)==SymbolCatalog.CallXOperator))))
     {
      res = ExecuteSegmentSequence(env.adjoin(((Frame)(bound).getHead())),globals);
     }
     else
     {
      res = bound.flatmap(new GenericInternalFunction(this,1,
      globals)
      );
     };
    };
   break;
  }
  // On a failed match, CallXOperator gets theEmptyStream, a SymbolAtom exp is returned as the
  // result, and any other exp raises OutOfTheLanguageException.
  if((((bound)==KStream.theEmptyStream))) 
  {
   if((((exp)==SymbolCatalog.CallXOperator)))
   {
    res = KStream.theEmptyStream;
   }
   else
   {
    if((((exp) is SymbolAtom)))
    {
     res = exp;
    }
    else
    {
     throw new OutOfTheLanguageException(exp);
    }
   };
  };
  return res;
 }

 /// <summary>
 /// Makes an equivalent closure bound to another environment; closureid is the only state carried
 /// over.
 /// </summary>
 public override ClosureAtom getcopy(Environment env)
 {
  return (new EvaluationClosure(closureid,env,null));
 }


 }
}
