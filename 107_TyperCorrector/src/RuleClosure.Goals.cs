/*
 * Matches query and rule patterns against frames of bindings and returns streams of frames, where
 * the empty stream means no match. An (Epair v t) query binds V and T, and ExecuteRuleBody then
 * defines NewType, IsType, Msgs, RestDims and Result in the shared environment. That order matters
 * because each step looks up what earlier steps defined, and the last step hands over to
 * ApplyRuleResult to build the output form. Pattern helpers check a form's functor, then bind its
 * arguments or require that none remain. Continuations for flatmap and interleave are wrapper
 * objects built from this closure, a numeric id and captured arguments.
 */
using System;

using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
[Serializable()]
public partial class RuleClosure : ClosureAtom
{

#region Rule-defined functions

  /// <summary>
  /// Chains a goal list. The first goal is evaluated against an empty frame, each resulting frame
  /// goes through one continuation, and each of its results goes through a second continuation that
  /// also captures the remaining goals (exp.cdr). An empty goal list yields the empty stream, so it
  /// gives no solutions rather than one trivial solution.
  /// </summary>
  public Flowable SolveSequence(Compound exp,Environment env,Globals globals)
  {
    Frame startFrame = PairFrame.nil;
    if ( !object.ReferenceEquals(exp, Compound.nil) )
    {
      Flowable firstResults = this.EvaluateQuery(exp.car,startFrame,env,globals);
      RuleClosure firstTarget = this;
      int firstCallId = 25;
      object[] firstArgs = new object[]{env,globals};
      Flowable mappedResults = firstResults.flatmap((InternalFunction)(new GenericInternalFunction(firstTarget,firstCallId,firstArgs)));
      RuleClosure restTarget = this;
      int restCallId = 26;
      object[] restArgs = new object[]{exp.cdr,env,globals};
      return mappedResults.flatmap((InternalFunction)(new GenericInternalFunction(restTarget,restCallId,restArgs)));
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Accepts only a list of exactly one goal, such as (g); both nil and (g h) give the empty
  /// stream. The goal is matched through MatchSchArgs, and each result is flatmapped through a
  /// matcher function keyed on Srch, both built over an EnvironmentMatcher for env.
  /// </summary>
  public Flowable MatchSingleGoal(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    if ( !object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil) )
    {
      return (new MatchSchArgs()).apply(new SchMatcherFuncList(new EnvironmentMatcher(env),null), exp.car, cframe, env, globals).flatmap((InternalFunction)(new SchMatcherInternalFunction(SymbolCatalog.Srch,new SchMatcherFuncList(new EnvironmentMatcher(env),null),exp.car,env)));
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Returns the value stored under CorrectingSub as it is, without applying it.
  /// </summary>
  public Flowable GetCurrentQuery(Environment env,Globals globals)
  {
    return env.lookupVariable(SymbolCatalog.CorrectingSub);
  }

  public Flowable EvaluateQuery(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    return this.EvaluateQueryBody(exp,cframe,env,globals);
  }

  /// <summary>
  /// wfeFunctorCheckExpression is non-null only when exp is a form headed by Epair, and the cdr of
  /// the returned form is its argument list. Any other shape yields no frames.
  /// </summary>
  public Flowable EvaluateQueryBody(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null )
    {
      return this.AddPairBindings(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Requires exactly two arguments. For (Epair x int) the frame gains V = x, then T = int, and
  /// that frame is returned as the single solution. One or three arguments give the empty stream.
  /// </summary>
  public Flowable AddPairBindings(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    if ( exp.Length() == 2.0 )
    {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.V,(Flowable)(exp.car)));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(SymbolCatalog.T,(Flowable)(exp.car)));
      exp = exp.cdr;
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Each defineVariable result is forced at once. The order of the definitions matters because
  /// later lookups read NewType, IsType, Msgs and RestDims.
  /// </summary>
  public Flowable ExecuteRuleBody(Environment env,Globals globals)
  {
    // NewType is the GetAstType value applied to the two-element list (V T) bound by the query.
    env.defineVariable(SymbolCatalog.NewType,env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
    env.defineVariable(SymbolCatalog.IsType,Globals.TRUE).forceAllSolutions();
    Flowable notAsp;
    // These TRUE/FALSE assignments negate a test, and the same pattern recurs below: any head
    // other than the FALSE atom counts as true.
    if ( env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil,null,globals).getHead() == Globals.FALSE )
    {
      notAsp = Globals.TRUE;
    }
    else
    {
      notAsp = Globals.FALSE;
    }
    // Messages are only considered when Asp() returns FALSE; otherwise Msgs becomes an empty
    // Segment() in the else branch.
    if ( notAsp.getHead() != Globals.FALSE )
    {
      Environment msgsEnv = env;
      SymbolAtom msgsSymbol = SymbolCatalog.Msgs;
      Flowable notSkeleton;
      if ( env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() == Globals.FALSE )
      {
        notSkeleton = Globals.TRUE;
      }
      else
      {
        notSkeleton = Globals.FALSE;
      }
      Flowable guard;
      if ( notSkeleton.getHead() != Globals.FALSE )
      {
        Flowable noMatches;
        // CheckRuleMatches is TRUE when NewType matches one of the alternatives in
        // MatchAlternatives. A message is only possible when it matches none of them.
        if ( this.CheckRuleMatches(env,globals).getHead() == Globals.FALSE )
        {
          noMatches = Globals.TRUE;
        }
        else
        {
          noMatches = Globals.FALSE;
        }
        if ( noMatches.getHead() != Globals.FALSE )
        {
          Flowable typeDiffers;
          // IsType was just set to TRUE, so typeDiffers comes from IsEqual(NewType, OrigType). For
          // example, NewType int with OrigType float gives FALSE from IsEqual, so typeDiffers is
          // TRUE.
          if ( env.lookupVariable(SymbolCatalog.IsType).getHead() != Globals.FALSE )
          {
            if ( env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.OrigType).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE )
            {
              typeDiffers = Globals.TRUE;
            }
            else
            {
              typeDiffers = Globals.FALSE;
            }
          }
          else
          {
            typeDiffers = Globals.FALSE;
          }
          RuleClosure guardTarget = this;
          int guardCallId = 20;
          object[] guardArgs = new object[]{env,globals};
          // The guard is the continuation's stream over typeDiffers, and only its head is tested
          // below.
          guard = typeDiffers.flatmap((InternalFunction)(new GenericInternalFunction(guardTarget,guardCallId,guardArgs)));
        }
        else
        {
          guard = Globals.FALSE;
        }
      }
      else
      {
        guard = Globals.FALSE;
      }
      // A failed guard makes Msgs an empty Segment(). Otherwise Msgs is a segment holding one
      // LogEwi(Var, V, old, new) entry, where both types pass through GetStrPlain. The old type is
      // OrigType, or AmpVariant() when IsType is FALSE.
      Flowable msgsDefinition = msgsEnv.defineVariable(msgsSymbol,((guard.getHead() == Globals.FALSE)? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals): env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.Var).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply((((env.lookupVariable(SymbolCatalog.IsType).getHead() == Globals.FALSE)? env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil,null,globals): env.lookupVariable(SymbolCatalog.OrigType)).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals).crossCons(Compound.nil),null,globals)));
      msgsDefinition.forceAllSolutions();
    }
    else
    {
      env.defineVariable(SymbolCatalog.Msgs,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals)).forceAllSolutions();
    }
    Environment dimsEnv = env;
    SymbolAtom dimsSymbol = SymbolCatalog.RestDims;
    Flowable hasPrevDim;
    // hasPrevDim is TRUE only when PrevDim is not an empty segment.
    if ( env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.PrevDim).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE )
    {
      hasPrevDim = Globals.TRUE;
    }
    else
    {
      hasPrevDim = Globals.FALSE;
    }
    RuleClosure dimsTarget = this;
    int dimsCallId = 23;
    object[] dimsArgs = new object[]{env,globals};
    // RestDims becomes AmpSeq() when the continuation over hasPrevDim yields a FALSE head.
    // Otherwise it is AmpDimList over Modifiers, PrevDim and RestDim joined in that order.
    dimsEnv.defineVariable(dimsSymbol,(hasPrevDim.flatmap((InternalFunction)(new GenericInternalFunction(dimsTarget,dimsCallId,dimsArgs))).getHead() == Globals.FALSE)? env.lookupVariable(SymbolCatalog.AmpSeq).apply(Compound.nil,null,globals): env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Compound.nil))),null,globals)).forceAllSolutions();
    // Result wraps Srch and RestDims in Caret; ApplyRuleResult decides whether it is reshaped.
    env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Srch).crossCons(env.lookupVariable(SymbolCatalog.RestDims).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
    return this.ApplyRuleResult(env,globals);
  }

  /// <summary>
  /// If Result is an (AmpSeq ...) form, its arguments are bound to Stats. The return is then AmpSeq
  /// over the Msgs elements, one AmpDimList form (Modifiers, then AmpConstDecl of IsRenames
  /// followed by NewType, V and Value), and the Stats elements. Any other Result is returned
  /// unchanged.
  /// </summary>
  public Flowable ApplyRuleResult(Environment env,Globals globals)
  {
    Sexp result = env.lookupVariable(SymbolCatalog.Result).getHead();
    Flowable matches = null;
    Frame startFrame = PairFrame.nil;
    // Failure is detected by reference comparison with theEmptyStream, and only the first frame of
    // a match is adjoined.
    if ( !object.ReferenceEquals((matches = this.MatchRuleHead(result,startFrame,env,globals)), KStream.theEmptyStream) )
    {
      env = env.adjoin((Frame)matches.getHead());
      return env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.Msgs).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.AmpConstDecl).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil)))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Stats).crossAppend(Compound.nil))),null,globals);
    }
    else
    {
      // An empty frame is adjoined so the lookup goes through an extended environment, as in the
      // match branch, and the stored Result is returned.
      matches = PairFrame.nil;
      env = env.adjoin((Frame)matches.getHead());
      return env.lookupVariable(SymbolCatalog.Result);
    }
  }

  public Flowable MatchRuleHead(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSeq)) != null )
    {
      return this.MatchRuleArguments(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  public Flowable MatchRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    return this.BindRestSegment(exp,exp,cframe,env,globals);
  }

  /// <summary>
  /// Binds Stats to a segment of the whole argument list, so (AmpSeq a b) gives Stats = a b; this
  /// step yields exactly one frame.
  /// </summary>
  public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
  {
    return cframe.addBinding(new Binding(SymbolCatalog.Stats,(Flowable)(new SegmentAtom(exp,Compound.nil))));
  }

  /// <summary>
  /// Throws UnknownErrorException for a symbolic argument. notSymbolic is then reused to mean "arg
  /// is not FALSE". Any other constant is returned as is. For FALSE, the result is a continuation's
  /// stream over whether RestDim is a non-empty segment.
  /// </summary>
  public Flowable ReduceCondition(Sexp arg,Environment env,Globals globals)
  {
    bool notSymbolic = !arg.symbolicP();
    if ( !notSymbolic )
    {
      throw new UnknownErrorException("Condition not reducible to constant");
    }
    notSymbolic = !object.ReferenceEquals(arg, Globals.FALSE);
    Flowable reduced;
    if ( !notSymbolic )
    {
      Flowable hasRestDim;
      if ( env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.RestDim).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE )
      {
        hasRestDim = Globals.TRUE;
      }
      else
      {
        hasRestDim = Globals.FALSE;
      }
      RuleClosure target = this;
      int callId = 22;
      object[] args = new object[]{env,globals};
      reduced = hasRestDim.flatmap((InternalFunction)(new GenericInternalFunction(target,callId,args)));
    }
    else
    {
      reduced = arg;
    }
    return reduced;
  }

  /// <summary>
  /// Applies the same symbolic check, but FALSE maps to FALSE, so every non-symbolic argument comes
  /// back as itself.
  /// </summary>
  public Flowable ReduceConditionValue(Sexp arg,Environment env,Globals globals)
  {
    bool notSymbolic = !arg.symbolicP();
    if ( !notSymbolic )
    {
      throw new UnknownErrorException("Condition not reducible to constant");
    }
    notSymbolic = !object.ReferenceEquals(arg, Globals.FALSE);
    Flowable reduced;
    if ( !notSymbolic )
    {
      reduced = Globals.FALSE;
    }
    else
    {
      reduced = arg;
    }
    return reduced;
  }

  /// <summary>
  /// Reduces the match stream to TRUE or FALSE and drops any bindings it produced.
  /// </summary>
  public Flowable CheckRuleMatches(Environment env,Globals globals)
  {
    Sexp newType = env.lookupVariable(SymbolCatalog.NewType).getHead();
    Flowable matches = null;
    Frame startFrame = PairFrame.nil;
    if ( !object.ReferenceEquals((matches = this.MatchAlternatives(newType,startFrame,env,globals)), KStream.theEmptyStream) )
    {
      return Globals.TRUE;
    }
    else
    {
      matches = PairFrame.nil;
      return Globals.FALSE;
    }
  }

  /// <summary>
  /// Tries the (AmpVariant) pattern first and interleaves its results with a promise capturing exp
  /// and the incoming frame, so the second alternative starts from the same frame. Interleaving
  /// lets solutions from both alternatives alternate instead of waiting for the first to finish.
  /// </summary>
  public Flowable MatchAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    Frame originalFrame = cframe;
    Flowable firstMatches = null;
    firstMatches = this.MatchFirstGoal(exp,cframe,env,globals);
    Flowable matches = firstMatches;
    RuleClosure target = this;
    int callId = 21;
    object[] args = new object[]{exp,originalFrame,env,globals};
    return matches.interleave((Forzable)(new GenericPromise(target,callId,args)));
  }

  public Flowable MatchInterleavedGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    return this.MatchFunctorGoal(exp,cframe,env,globals);
  }

  /// <summary>
  /// Succeeds with the unchanged frame only for a bare (AmpObject) form.
  /// </summary>
  public Flowable MatchFunctorGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) != null )
    {
      return this.TerminateGoalList(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Succeeds with cframe only when no arguments remain, so (AmpObject x) fails.
  /// </summary>
  public Flowable TerminateGoalList(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    if ( object.ReferenceEquals(exp, Compound.nil) )
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// (AmpVariant) matches with the frame unchanged; (AmpVariant x) or any other functor yields the
  /// empty stream.
  /// </summary>
  public Flowable MatchFirstGoal(Sexp exp,Frame cframe,Environment env,Globals globals)
  {
    if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) != null )
    {
      return this.TerminateFrameMatch(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Succeeds with cframe only when no arguments remain after the functor.
  /// </summary>
  public Flowable TerminateFrameMatch(Compound exp,Frame cframe,Environment env,Globals globals)
  {
    if ( object.ReferenceEquals(exp, Compound.nil) )
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
  }
#endregion

}

}
