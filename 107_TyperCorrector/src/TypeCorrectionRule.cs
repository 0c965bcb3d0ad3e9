/*
 * Implements, as part of a Kablok closure, a rule that goes through a named symbol's arguments. It
 * records where an argument's original type differs from its solved type, and it rewrites an
 * argument whose solved type is not exposed. BuildArgumentFrame and BindSingleArgument turn
 * incoming argument lists into frames. Execute2 defines the shared environment variables and hands
 * a nested TypeCorrectionRule closure to MapSegment. EvaluateLoop works on one value through
 * ResultantArg and ArgDef. ProcessHead drives a small matcher, MatchExpression down to
 * BindPattern, whose lazy frame streams use KStream.theEmptyStream to mean no match.
 */
namespace TyperCorrector {
  using System;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  
  [Serializable]
  public partial class TypeCorrectionRule : ClosureAtom {
    /// <summary>
    /// Takes an argument list of exactly eight elements and binds them, in order, to Args,
    /// IsATypeChanged, PrevMsgs, IsBody, SolvedArgs, SymbName, SourceDecl and IsExposedFunction in
    /// one frame. Execute2 later reads several of these by name. Any other length, such as seven or
    /// nine, yields KStream.theEmptyStream, which works as a failed match rather than an error.
    /// </summary>
    public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (exp.Length() == 8) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.IsATypeChanged, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevMsgs, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.IsBody, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.SolvedArgs, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.SourceDecl, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolCatalog.IsExposedFunction, (Flowable) exp.car));
        exp = exp.cdr;
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Sets up per-call state and returns Bag applied to ChangedArgs, IsATypeChanged, ArgNames and
    /// PrevMsgs. SolvedArgType, OrigTypeValue and ExternalArgumentType start as nil and IsByVal as
    /// false, so later code can use setVariable on them. Each defineVariable result is forced so
    /// that the definition is in place before the next step reads it.
    /// </summary>
    public Flowable Execute2(Environment env, Globals globals) {
      env.defineVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable) null, globals)).forceAllSolutions();
      env.defineVariable(SymbolCatalog.SolvedArgType, (Flowable) Compound.nil).forceAllSolutions();
      env.defineVariable(SymbolCatalog.OrigTypeValue, (Flowable) Compound.nil).forceAllSolutions();
      env.defineVariable(SymbolCatalog.ExternalArgumentType, (Flowable) Compound.nil).forceAllSolutions();
      env.defineVariable(SymbolCatalog.IsByVal, (Flowable) Globals.FALSE).forceAllSolutions();
      Flowable indexResult;
      if(env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, (Flowable) null, globals).getHead() != Globals.FALSE) {
        Flowable temp_14_Env = env.defineVariable(SymbolCatalog.I, ComAtomTable.OneValue);
        indexResult = temp_14_Env;
      } else indexResult = Globals.TRUE;
      indexResult.forceAllSolutions();
      Flowable cnResult;
      if(env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, (Flowable) null, globals).getHead() != Globals.FALSE) {
        // Cn is the result of TyperGetDotCompleteName on SymbName, evaluated in ParentEnv. The
        // next guard computes P by evaluating GetHash of Cn and ByValRecord in TyperEnv, so this
        // definition must come first.
        Flowable temp_15_Env = env.defineVariable(SymbolCatalog.Cn, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperGetDotCompleteName).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), (Flowable) null, globals));
        cnResult = temp_15_Env;
      } else cnResult = Globals.TRUE;
      cnResult.forceAllSolutions();
      Flowable pResult;
      if(env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, (Flowable) null, globals).getHead() != Globals.FALSE) {
        Flowable temp_16_Env = env.defineVariable(SymbolCatalog.P, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(env.lookupVariable(SymbolCatalog.ByValRecord).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), (Flowable) null, globals));
        pResult = temp_16_Env;
      } else pResult = Globals.TRUE;
      pResult.forceAllSolutions();
      // CurrentPmeName is saved in PrevValue and switched to SymbName while the arguments are
      // mapped. It is then restored from PrevValue, so the outer value survives this call.
      env.defineVariable(SymbolCatalog.PrevValue, env.lookupVariable(SymbolCatalog.CurrentPmeName)).forceAllSolutions();
      env.setVariable(SymbolCatalog.CurrentPmeName, env.lookupVariable(SymbolCatalog.SymbName)).forceAllSolutions();
      // MapSegment receives a new TypeCorrectionRule closure built with index 4 over this
      // environment, together with Args. Its result becomes ChangedArgs, and that closure shares
      // the variables defined above.
      env.defineVariable(SymbolCatalog.ChangedArgs, env.lookupVariable(SymbolCatalog.MapSegment).apply(new TypeCorrectionRule(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
      // CurrentArgName, which EvaluateLoop puts into the PpinfoPutType key, is reset to
      // ComAtomTable.EmptyString once the mapping is done.
      env.setVariable(SymbolCatalog.CurrentArgName, ComAtomTable.EmptyString).forceAllSolutions();
      env.setVariable(SymbolCatalog.CurrentPmeName, env.lookupVariable(SymbolCatalog.PrevValue)).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.ChangedArgs).crossCons(env.lookupVariable(SymbolCatalog.IsATypeChanged).crossCons(env.lookupVariable(SymbolCatalog.ArgNames).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)))), (Flowable) null, globals);
    }
    
    /// <summary>
    /// Succeeds only for a list of exactly one element and binds that element to ArgDef, which
    /// ProcessHead falls back to when no rewrite applies. A nil list or a longer list gives the
    /// empty stream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if(exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgDef, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Builds ResultantArg from Evaluate's result. OrigTypeValue is reset to nil before Evaluate
    /// runs, so afterwards it holds only what that call set, or nil.
    /// </summary>
    public Flowable EvaluateLoop(Environment env, Globals globals) {
      env.setVariable(SymbolCatalog.OrigTypeValue, (Flowable) Compound.nil).forceAllSolutions();
      env.defineVariable(SymbolCatalog.ResultantArg, Evaluate(env, globals)).forceAllSolutions();
      Flowable notNullResult;
      // notNullResult is TRUE exactly when IsNull says OrigTypeValue is not null.
      if(env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.OrigTypeValue).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE) {
        Flowable temp_17_Env = Globals.FALSE;
        notNullResult = temp_17_Env;
      } else notNullResult = Globals.TRUE;
      Flowable changedResult;
      // changedResult is TRUE only when OrigTypeValue is non-null and IsEqual finds it different
      // from SolvedArgType. For example, original A with solved B gives TRUE, while a nil original
      // yields FALSE without calling IsEqual. When it is TRUE, PpinfoPutType gets a key that
      // StringAppend joins from CurrentModuleNameLower, CurrentPmeName and CurrentArgName with
      // DotSeparator between them, followed by SolvedArgType and OrigTypeValue.
      if(notNullResult.getHead() != Globals.FALSE) if(env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.OrigTypeValue).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE) {
        Flowable temp_18_Env = Globals.FALSE;
        changedResult = temp_18_Env;
      } else changedResult = Globals.TRUE; else changedResult = Globals.FALSE;
      (changedResult.getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.CurrentPmeName).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.CurrentArgName).crossCons(Compound.nil))))), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(env.lookupVariable(SymbolCatalog.OrigTypeValue).crossCons(Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
      Flowable hiddenTypeResult;
      // hiddenTypeResult is TRUE only when IsExposedFunction is set and TyperIsExposedType,
      // evaluated in ParentEnv, returns false for SolvedArgType. In that case ProcessHead rewrites
      // ResultantArg. Otherwise ResultantArg stays as Evaluate left it.
      if(env.lookupVariable(SymbolCatalog.IsExposedFunction).getHead() != Globals.FALSE) if(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsExposedType).apply(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE) {
        Flowable temp_19_Env = Globals.FALSE;
        hiddenTypeResult = temp_19_Env;
      } else hiddenTypeResult = Globals.TRUE; else hiddenTypeResult = Globals.FALSE;
      (hiddenTypeResult.getHead() == Globals.FALSE ? Globals.TRUE : ProcessHead(env, globals)).forceAllSolutions();
      (env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, (Flowable) null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.I, env.lookupVariable(SymbolCatalog.Plus).apply(env.lookupVariable(SymbolCatalog.I).crossCons(ComAtomTable.OneValue.crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
      return env.lookupVariable(SymbolCatalog.ResultantArg);
    }
    
    /// <summary>
    /// Searches the head of ResultantArg for an element equal to SolvedArgType. On a match it
    /// rebuilds the head as Functor applied to S1, then AmpInteger's result, then S2, so the
    /// matched element is replaced. Example: with head (f a T b) and SolvedArgType T, Functor is f,
    /// S1 is (a) and Type is T, so AmpInteger's result follows a in the new value.
    /// </summary>
    public Flowable ProcessHead(Environment env, Globals globals) {
      Sexp head1 = env.lookupVariable(SymbolCatalog.ResultantArg).getHead();
      Flowable matchResult = null;
      Frame cframe = PairFrame.nil;
      // The match stream is passed through internal function 45, and only its first frame is
      // adjoined below.
      matchResult = MatchExpression(head1, cframe, env, globals).flatmap(new GenericInternalFunction(this, 45, new object[] {
        env, globals
      }));
      if(matchResult != KStream.theEmptyStream) {
        env = env.adjoin(matchResult.getHead() as Frame);
        return env.setVariable(SymbolCatalog.ResultantArg, env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.AmpInteger).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil))), (Flowable) null, globals));
      } else {
        // With no match, ResultantArg falls back to ArgDef, the value BindSingleArgument bound,
        // and Evaluate's result is dropped.
        matchResult = PairFrame.nil;
        env = env.adjoin(matchResult.getHead() as Frame);
        return env.setVariable(SymbolCatalog.ResultantArg, env.lookupVariable(SymbolCatalog.ArgDef));
      }
    }
    
    public Flowable CombineResults(Environment env, Globals globals) {
      // Evaluates TyperIsAnEnum of SolvedArgType in ParentEnv and returns that value as is.
      return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TyperIsAnEnum).apply(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), (Flowable) null, globals);
    }
    
    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      
      return MatchExpressionChecked(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// If WfeHelper.wfeCheckExpression returns null for the expression, the match fails. Any other
    /// result is cast to Compound, so it has to be a list.
    /// </summary>
    public Flowable MatchExpressionChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchCompound((Compound) exp, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds the first element to Functor and matches the rest of the list; an empty list cannot
    /// match. Both segment arguments of MatchSegments start at the same tail, so S1 begins empty.
    /// </summary>
    public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable) exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return MatchSegments(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Scans left to right for the first position where MatchRest succeeds. S1 is one SegmentAtom
    /// running from iseg up to exp, and because that same object is bound in cframe, setEnd widens
    /// S1 in place after each failed position. For (a T b) with T wanted, a fails, S1 becomes (a),
    /// then T matches. A success is interleaved with promise 43, which carries that position and
    /// lframe, the frame without S1, so later positions can be tried lazily. If no element matches,
    /// the final MatchRest on nil returns the empty stream.
    /// </summary>
    public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame lframe = cframe;
      Flowable matchresult = null;
      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable) seg));
      while(exp != Compound.nil) {
        if((matchresult = MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
          Flowable tail_0 = matchresult;
          return tail_0.interleave(new GenericPromise(this, 43, new object[] {
            exp, iseg, lframe, env, globals
          }));
        }
        exp = exp.cdr;
        seg.setEnd(exp);
      }
      return MatchRest(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds the current element to Type and keeps the frame only if CheckMatchResult accepts it.
    /// Each accepted frame goes to internal function 42 together with the remaining tail.
    /// </summary>
    public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) {
        return CheckMatchResult(BindPattern(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 42, new object[] {
          exp.cdr, env, globals
        }));
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindWholeSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Binds S2 to a segment covering all of exp up to the end of the list.
    /// </summary>
    public Flowable BindWholeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable) new SegmentAtom(exp, Compound.nil)));
    }
    
    /// <summary>
    /// Filters a candidate frame by running TestFrame in env extended with that frame. An empty
    /// test result rejects the frame. A singleton result other than Globals.FALSE returns the
    /// original frame. A result with several values is flatmapped through function 41, which
    /// receives the frame.
    /// </summary>
    public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals) {
      if(matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      } else {
        Flowable evalpredres = null;
        
        evalpredres = TestFrame(env.adjoin((Frame) matchresult), globals);
        if(evalpredres == KStream.theEmptyStream) {
          evalpredres = KStream.theEmptyStream;
        } else {
          if(evalpredres.isSingletonStream()) {
            if(evalpredres != Globals.FALSE) {
              evalpredres = matchresult;
            } else {
              evalpredres = KStream.theEmptyStream;
            }
          } else {
            evalpredres = evalpredres.flatmap(new GenericInternalFunction(this, 41, new object[] {
              matchresult
            }));
          }
        }
        return evalpredres;
      }
    }
    
    public Flowable TestFrame(Environment env, Globals globals) {
      // Compares the element bound to Type with SolvedArgType through IsEqual, so the match
      // succeeds exactly on equal types.
      return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil)), (Flowable) null, globals);
    }
    
    /// <summary>
    /// Binds one candidate element to Type and returns the extended frame, which serves as a
    /// one-frame match result.
    /// </summary>
    public Flowable BindPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Type, (Flowable) exp));
      return cframe;
    }
  }
}
