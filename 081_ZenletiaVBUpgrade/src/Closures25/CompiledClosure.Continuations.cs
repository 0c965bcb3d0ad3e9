/*
 * Resumes saved continuations by integer label and applies one of four compiled closure bodies
 * chosen by closureid. call unpacks an object[] state in one of two layouts and forwards its
 * pieces, and sometimes its argument as a frame, to the method the label names. apply either
 * adjoins a frame to the closure's environment and runs a query body, or, when no frame results,
 * falls back to the empty stream, the calling symbol, or an exception. getcopy rebuilds the
 * closure with the same id over another environment, which is the only way this class moves a body
 * to a new environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures25
{
 public partial class CompiledClosure:ClosureAtom{
 #region Inner closures
/// <summary>
/// Resumes the continuation named by label, and each label maps to exactly one method. state must
/// be an object[] laid out as that label expects. A wrong type in a slot throws
/// InvalidCastException, and a short array throws IndexOutOfRangeException. arg is read only by
/// labels that take their frame from it; the others ignore it.
/// </summary>
public override Flowable call(int label, object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
// A label with no case leaves returned__value null, so the caller gets null back rather than an
// exception.
Flowable returned__value=null;switch(label){
        // Five-slot layout: slot 0 is a compound whose cdr is passed on, so the callee continues
        // with the rest of that list. Slots 1 to 4 are a compound, a frame, an environment and the
        // globals, passed through unchanged.
        case 60:
        // The cast of slot 0 happens before cdr is read, so a null in slot 0 passes the cast and
        // then throws NullReferenceException on the cdr access.
        returned__value=MatchClauseSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    // Three-slot layout: slot 0 is a compound, and slots 1 and 2 are the environment and globals.
    // The frame comes from arg, so this label must be called with a Frame or the cast throws.
    case 59:
        returned__value=MatchClauseFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 58:
        returned__value=EvaluateSegmentSeries(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 57:
        returned__value=EvaluateWholeSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 56:
        returned__value=MatchSequenceSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 55:
        returned__value=MatchSegmentArguments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 54:
        returned__value=MatchOrderedSegments((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 53:
        returned__value=MatchOrderedSegmentsFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 52:
        returned__value=BindTrailingSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 51:
        returned__value=MatchStartSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 50:
        returned__value=MatchBodySegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 49:
        returned__value=MatchBodyFromStart((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 48:
        returned__value=MatchBodySegmentsFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 47:
        returned__value=MatchBodyFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 46:
        returned__value=EvaluateRuleSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 45:
        returned__value=EvaluateRuleFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 44:
        returned__value=EvaluateRuleSeries(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 43:
        returned__value=EvaluateRuleTail((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 42:
        returned__value=EvaluateRuleForms(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 41:
        returned__value=EvaluateRuleFormsFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 40:
        returned__value=BindRuleSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 39:
        returned__value=EvaluateRuleTailForms(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 38:
        returned__value=BindRuleTailSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 37:
        returned__value=EvaluateClauseSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 36:
        returned__value=EvaluateClauseSeries(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 35:
        returned__value=EvaluateClauseFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 34:
        returned__value=EvaluateClauseTail(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 33:
        returned__value=BindClauseSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 32:
        returned__value=EvaluateAssertion(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 31:
        returned__value=EvaluateAssertionFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 30:
        returned__value=EvaluateAssertionSeries(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 29:
        returned__value=EvaluateAssertionTail((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 28:
        returned__value=EvaluateSeriesFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 27:
        returned__value=EvaluateAllForms(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 26:
        returned__value=EvaluateTail((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 25:
        returned__value=EvaluateTailForms(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 24:
        returned__value=BindTailSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 23:
        returned__value=EvaluateAssertSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 22:
        returned__value=EvaluateNestedSegments(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 21:
        returned__value=EvaluateNestedAll((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 20:
        returned__value=EvaluateNestedBindings(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 19:
        returned__value=BindNestedTail((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    // The same two layouts hold for the lower labels: a label that reads the cdr needs five slots,
    // and one that casts arg needs three slots plus a Frame argument.
    case 18:
        returned__value=SolveGoals(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 17:
        returned__value=SolveGoalFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    // Labels 17, 16 and 15 all use the three-slot layout in a row, so each of them must be given a
    // Frame as arg.
    case 16:
        returned__value=SolveFirstGoal((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 15:
        returned__value=SolveNextGoal((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 14:
        returned__value=SolveGoalSeries(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 13:
        returned__value=SolveGoalSeriesFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 12:
        returned__value=SolveGoalTail((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 11:
        returned__value=SolveGoalTailForms(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 10:
        returned__value=BindGoalSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 9:
        returned__value=SolveFirstSeries(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 8:
        returned__value=SolveFirstSeriesFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 7:
        returned__value=SolveFirstTail((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 6:
        returned__value=SolveFirstTailForms(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 5:
        returned__value=BindFirstSegment((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 4:
        returned__value=SolveRestGoals(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 3:
        returned__value=SolveRestGoalsFrom(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    case 2:
        returned__value=SolveRestFromFrame((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
    case 1:
        returned__value=SolveBody(((Compound)((object[])state)[0]).cdr,(Compound)((object[])state)[1],(Frame)((object[])state)[2],(Environment)((object[])state)[3],(Globals)((object[])state)[4]);
    break;
    // Label 0 also uses the three-slot layout, so it needs a Frame argument like the other
    // frame-taking labels.
    case 0:
        returned__value=Solve((Compound)((object[])state)[0],(Frame)arg,(Environment)((object[])state)[1],(Globals)((object[])state)[2]);
    break;
  };
  // Whatever the chosen method returned is passed back as is, with no check made on it here.
  return returned__value;
  }

 #endregion
  
  /// <summary>
  /// Selects which compiled body apply runs, and only values 0 to 3 have cases there. It is public
  /// and writable, so changing it after construction changes what apply does.
  /// </summary>
  public int closureid=0;

  /// <summary>
  /// The globals argument is not stored; only the id and, through the base constructor, the
  /// environment are kept. getcopy's null for globals therefore has no effect here.
  /// </summary>
  public CompiledClosure(int cid,Environment env,Globals globals):base(env){
    this.closureid=cid;
    }
  /// <summary>
  /// Runs the body selected by closureid. val records the frame outcome: for ids 0, 2 and 3 it is
  /// the empty stream whenever args is non-nil, and for id 1 it is whatever MatchQueryArguments
  /// returns. globals is taken from this call, not from the closure.
  /// </summary>
  public override Flowable apply(Compound args,Flowable exp,Globals globals){
    Flowable returned__value=null;
    Flowable val=null;
    // An id outside 0 to 3 matches no case, so val stays null, the empty-stream test below is
    // false, and null is returned.
    switch(this.closureid){
      case 3:
        // Ids 0, 2 and 3 take no arguments, so only the nil list gets a frame. The head of
        // PairFrame.nil is adjoined to the closure environment, and the body runs in the
        // environment adjoin returns.
        if((args == Compound.nil)){
            val=PairFrame.nil;
            returned__value=EvaluateSecondQuery(env.adjoin((Frame)val.getHead()),globals);
          }else{
            // Any argument at all is a mismatch, and marking val as the empty stream sends control
            // to the fallback after the switch.
            val=KStream.theEmptyStream;
          };
      break;
      case 2:
        if((args == Compound.nil)){
            val=PairFrame.nil;
            returned__value=EvaluateFirstQuery(env.adjoin((Frame)val.getHead()),globals);
          }else{
            val=KStream.theEmptyStream;
          };
      break;
      case 1:
        // Id 1 matches the arguments instead of requiring nil, and the head of a non-empty result
        // is the frame the query is solved in.
        val=MatchQueryArguments(args,env,globals);
        // If matching yields the empty stream, no body runs here and the fallback after the switch
        // decides the result.
        if(((object)val != KStream.theEmptyStream)){
          returned__value=SolveQuery(env.adjoin((Frame)val.getHead()),globals);
        };
      break;
      case 0:
        // Id 0 follows the same nil-only rule as ids 2 and 3 but runs EvaluateQuery.
        if((args == Compound.nil)){
            val=PairFrame.nil;
            returned__value=EvaluateQuery(env.adjoin((Frame)val.getHead()),globals);
          }else{
            val=KStream.theEmptyStream;
          };
      break;
    };
    // This fallback runs only when no frame was produced. The comparison is by reference through
    // object, so only the very instance KStream.theEmptyStream triggers it.
    if(((object)val == KStream.theEmptyStream)){
      // When exp is the CallXOperator symbol, the failure is reported as the empty stream.
      // Otherwise a symbol is returned as itself: under id 0 with args (a) and exp a symbol s, val
      // becomes the empty stream and apply returns s.
      if((exp == SymbolRegistry.CallXOperator)){
          returned__value=KStream.theEmptyStream;
        }else{
          if((exp is SymbolAtom)){
              returned__value=exp;
            }else{
              // An exp that is neither CallXOperator nor a symbol cannot be returned here, so it
              // is raised inside OutOfTheLanguageException.
              throw new OutOfTheLanguageException(exp);
            };
        };
    };
    // For a match this is the body's result, for a mismatch it is the fallback value, and for an
    // unknown id it is null.
    return returned__value;
    }

  /// <summary>
  /// Builds a fresh closure with the same id bound to env, so the same compiled body runs against
  /// the new environment. Only the id is carried over from this instance.
  /// </summary>
  public override ClosureAtom getcopy(Environment env){
    CompiledClosure returned__value=new CompiledClosure(this.closureid,env,null);
    return returned__value;
    }
}

}
