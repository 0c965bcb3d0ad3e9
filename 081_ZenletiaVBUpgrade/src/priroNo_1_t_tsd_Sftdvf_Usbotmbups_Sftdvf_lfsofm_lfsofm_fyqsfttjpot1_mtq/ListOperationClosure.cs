/*
 * Two pairs of classes attach three operations to a pattern that matches a run of one or more
 * expressions, one pair under SubtractSimp and one under AddSimp. Each pattern constructor's match
 * walks an input list, requires every element to satisfy the RExpression type, and returns a frame
 * that binds Parametros to a SegmentAtom covering the matched run. When the walk hits a branching
 * result, it resumes through flatmap and the constructor's call method. Each constructor's
 * execbody registers three closures on its environment, and each closure picks its body by
 * closureid. Those bodies look up Parametros and pass it to other functions found in the
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq { 

using Zenletia.Kablok.Runtime.utils; 
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
using Zenletia.Kablok.Runtime.evaluator; 
using Zenletia.Kablok.Runtime.evaluator.environments; 
using Zenletia.Kablok.Runtime.evaluator.streams; 
using Zenletia.Kablok.Runtime.exceptions; 
using Zenletia.Kablok.Runtime.matcher; 
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

/// <summary>
/// Closure that carries one of three bodies for the SubtractSimp pattern. closureid chooses the
/// body: 0 for BuildLengthCall, 1 for BuildConditionalLookup, 2 for BuildTailCall.
/// </summary>
[System.Serializable()]
public class ListOperationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Body for closureid 2. It applies the function bound to SubtractSimpArrow to an argument list
  /// made by crossAppending the Parametros value onto nil.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailCall (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.lookupVariable(ParserSymbols.SubtractSimpArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
      null /* __implicitArg__ */
      , globals);
  }
  /// <summary>
  /// Body for closureid 1. It takes one of two output shapes, depending on whether a comparison of
  /// the segment's length against OneAtom comes back FALSE.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConditionalLookup (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The Parametros value is passed to SegmentLength with crossCons onto nil, but later calls use
    // crossAppend, so the two argument lists are built differently. The length result and OneAtom
    // then go to the Assign function, and only the head of its result is compared, by reference,
    // with Globals.FALSE.
    if (env.lookupVariable(ParserSymbols.Assign).apply(env.lookupVariable(ParserSymbols.SegmentLength).apply(env.lookupVariable(ParserSymbols.Parametros).crossCons(
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null /* __implicitArg__ */, globals).crossCons(OperatorTokens.OneAtom.crossCons(
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null /* __implicitArg__ */, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
      // FALSE branch: Concat receives OpenParen, then the result of UseSeparator applied to
      // SubtractOperator followed by the segment, then CloseParen.
      return env.lookupVariable(ParserSymbols.Concat).apply(OperatorTokens.OpenParen.crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(OperatorTokens.SubtractOperator
        .crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null /* __implicitArg__ */, globals).crossCons(OperatorTokens.CloseParen.crossCons(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null /* __implicitArg__ */, globals);
    } else {
      // Otherwise Concat receives SubtractOperator, followed by the crossAppended result of
      // ToStringArrow applied to the segment. No parentheses are added.
      return env.lookupVariable(ParserSymbols.Concat).apply(OperatorTokens.SubtractOperator.crossCons(env.lookupVariable(ParserSymbols.ToStringArrow).apply(
        env.lookupVariable(ParserSymbols.Parametros).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null /* __implicitArg__ */, globals)
        .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null /* __implicitArg__ */, globals);
    }
  }
  /// <summary>
  /// Body for closureid 0. It applies the GetMaximumType function to the segment, crossAppended
  /// onto nil, and returns that result unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLengthCall (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.lookupVariable(ParserSymbols.GetMaximumType).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null /* __implicitArg__ */, globals);
  }

  /// <summary>
  /// Selects which body apply runs. Only 0, 1 and 2 have a case, and any other value makes apply
  /// return null.
  /// </summary>
  public int closureid = 0;
  /// <summary>
  /// The globals argument is accepted but not stored. apply receives globals on each call instead.
  /// </summary>
  public ListOperationClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    closureid = cid;
  }
  /// <summary>
  /// Runs the selected body, but only when called with an empty argument list. Non-empty arguments
  /// fall through to the fallback below.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
    switch (closureid) {
      case 2:
        // The reference comparison with Compound.nil means any argument at all rejects the call.
        if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          // ret is set to the empty PairFrame. Its head, cast to Frame, is adjoined to the
          // closure's environment, so the body looks up names through one fresh, empty frame.
          ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = BuildTailCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
        } else {
          ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      case 1:
        if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = BuildConditionalLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
        } else {
          ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      case 0:
        if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = BuildLengthCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
        } else {
          ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
    }
 
    // Fallback for rejected arguments. An unknown closureid leaves ret null and skips this block.
    if( ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
      // If exp is the CallXOperator object itself, the call yields no results rather than an
      // error.
      if( exp == ParserSymbols.CallXOperator ){
        result =Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else {
        // Any other symbol is handed back unchanged as the result.
        if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ){
          result = exp;
        } else {
          // Anything that is not a symbol cannot be handled here and raises
          // OutOfTheLanguageException carrying exp.
          throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
        }
      }
    }
 
    return result;
  }


  /// <summary>
  /// Makes a closure with the same closureid bound to the given environment. globals is passed as
  /// null, which the constructor ignores.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new ListOperationClosure(closureid,env,null);
  }

}
/// <summary>
/// Type constructor for the SubtractSimp pattern. It matches a non-empty list whose elements all
/// satisfy RExpression, and it installs the ListOperationClosure methods.
/// </summary>
[System.Serializable()]
public class SegmentPatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {


  /// <summary>
  /// Binds functor in env to a new constructor. The constructor also binds RArithmeticExpression to
  /// itself in that same env.
  /// </summary>
  public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.defineVariable(functor,new SegmentPatternConstructor(env,globals));
  }
  /// <summary>
  /// Runs the registration only while env reports it is not initialized. ExpressionType gets
  /// closure 0, SqlPrintl gets closure 1 and ResTo gets closure 2.
  /// </summary>
  public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!env.IsInitialized()) {
      env.defineMethod(ParserSymbols.ExpressionType,new ListOperationClosure(0, env, globals));
      env.defineMethod(ParserSymbols.SqlPrintl,new ListOperationClosure(1, env, globals));
      env.defineMethod(ParserSymbols.ResTo,new ListOperationClosure(2, env, globals));
    }
  }

  /// <summary>
  /// Entry point of the matcher. The first element must pass MatchSexpElement. For each frame that
  /// results, call label 1 continues with the rest of the list, and the whole list is passed as the
  /// segment start.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // An empty list yields the empty stream, so this pattern never matches zero elements.
    if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return MatchSexpElement(exp.car, frame, env, globals).
        flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[]{exp.cdr,exp,env,globals}));
    } else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  } 
  /// <summary>
  /// Matches the elements after the first and binds the segment. Example: for (a b c) with all
  /// three as RExpressions, this is entered with exp=(b c) and iseg=(a b c). Each pass advances exp
  /// and moves the segment end, to (c) and then nil, and FinishMatch returns the bound frame. If b
  /// failed, FinishMatch would see (b c) and return the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    // oldframe keeps the frame without the Parametros binding. Element checks run against it,
    // while cframe, with the binding, is what gets returned.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
    // The segment runs from iseg, the whole input list, up to the unmatched remainder exp. setEnd
    // narrows it as elements are consumed.
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

    // cframe is replaced by the frame that addBinding returns, so the caller's frame variable is
    // not reused for the result.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parametros,nseg));
    while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      // Each element is checked against oldframe, and the empty stream is identified by reference.
      if ((result = MatchElement(exp.car, oldframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        exp = exp.cdr;
        // A single result lets the loop go on in place, taking the head as the frame for the next
        // element.
        if (result.isSingletonStream()) {
          oldframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
        } else {
          // More than one result cannot be followed in this loop. Each frame resumes through call
          // label 0, with the already advanced exp and the same segment start, so each branch
          // builds its own SegmentAtom.
          return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp,iseg,env,globals}));
        }
      } else {
        // Reached only while exp is still non-empty, so a failed element always turns into the
        // empty stream.
        return FinishMatch( exp, cframe, env, globals );
      }
      // The end is moved only after a single-result step. The branching path returns before this
      // line.
      nseg.setEnd(exp);
    }
    // The loop ends only when exp is nil, so this returns cframe with Parametros bound to the full
    // segment.
    return FinishMatch( exp, cframe, env, globals );
  }
  /// <summary>
  /// Succeeds when AMHelper.isType accepts exp as RExpression, and passes cframe through unchanged
  /// as the single result.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      return cframe;
    }
  }
  /// <summary>
  /// Same RExpression check as MatchElement, used for the first element in match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      return cframe;
    }
  }
  /// <summary>
  /// The match succeeds only if the whole input was consumed. Any leftover elements mean no match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return cframe;
    } else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Continuation target for flatmap, where arg is the frame produced so far. The state layout for
  /// both labels is remaining list, segment start, env and globals. Labels 0 and 1 do the same
  /// thing, and any other label returns null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;  
    switch(label){
    case 1: result = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
    case 0: result = MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
    }
    return result;
  }
  /// <summary>
  /// Registers the constructor under SubtractSimp and stores env and globals for later use by match
  /// and execbody.
  /// </summary>
  public SegmentPatternConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.SubtractSimp){ 
    env = e;
    globals = g;
    // Both the declared type and an environment binding use RArithmeticExpression, and the binding
    // is made on the constructor's own environment while it is being built.
    type = ParserSymbols.RArithmeticExpression;
    e.defineVariable(ParserSymbols.RArithmeticExpression,this);
  }
}
/// <summary>
/// Closure that carries one of three bodies for the AddSimp pattern, selected by closureid exactly
/// as in ListOperationClosure.
/// </summary>
[System.Serializable()]
public class SequenceOperationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Body for closureid 2. It applies the AddSimpArrow function to the segment, crossAppended onto
  /// nil.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendCall (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.lookupVariable(ParserSymbols.AddSimpArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
      null /* __implicitArg__ */
      , globals);
  }
  /// <summary>
  /// Body for closureid 1. Unlike the SubtractSimp version, it has no length test, so it always
  /// wraps the UseSeparator result of AddOperator plus the segment in OpenParen and CloseParen.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLookupCall (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.lookupVariable(ParserSymbols.Concat).apply(OperatorTokens.OpenParen.crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(OperatorTokens.AddOperator
      .crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null /* __implicitArg__ */, globals).crossCons(OperatorTokens.CloseParen.crossCons(
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null /* __implicitArg__ */, globals);
  }
  /// <summary>
  /// Body for closureid 0. It has the same GetMaximumType call as the SubtractSimp closure.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstCall (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.lookupVariable(ParserSymbols.GetMaximumType).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null /* __implicitArg__ */, globals);
  }

  /// <summary>
  /// Only 0, 1 and 2 run a body. Any other value leaves both ret and result null.
  /// </summary>
  public int closureid = 0;
  public SequenceOperationClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    closureid = cid;
  }
  /// <summary>
  /// Accepts only an empty argument list, and adjoins a fresh empty frame before running the body.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
    switch (closureid) {
      case 2:
        if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = BuildAppendCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
        } else {
          ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      case 1:
        if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = BuildLookupCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
        } else {
          ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      case 0:
        if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
          ret = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result = BuildFirstCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ret.getHead()), globals);
        } else {
          ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
    }
 
    // For non-empty arguments: CallXOperator gives the empty stream, any other symbol is returned
    // unchanged, and anything else throws OutOfTheLanguageException.
    if( ret == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
      if( exp == ParserSymbols.CallXOperator ){
        result =Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else {
        if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ){
          result = exp;
        } else {
          throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
        }
      }
    }
 
    return result;
  }


  /// <summary>
  /// Copies the closure id onto a new environment and passes null for globals.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new SequenceOperationClosure(closureid,env,null);
  }

}
/// <summary>
/// Type constructor for the AddSimp pattern. Its matching is the same as SegmentPatternConstructor,
/// and it installs the SequenceOperationClosure methods.
/// </summary>
[System.Serializable()]
public class SequencePatternConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {


  /// <summary>
  /// Binds functor in env to a new constructor, which also binds RArithmeticExpression to itself in
  /// that env.
  /// </summary>
  public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequencePattern (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return env.defineVariable(functor,new SequencePatternConstructor(env,globals));
  }
  /// <summary>
  /// Registration is skipped once env reports it is initialized. The method names are the same
  /// three as for SegmentPatternConstructor: ExpressionType, SqlPrintl and ResTo.
  /// </summary>
  public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!env.IsInitialized()) {
      env.defineMethod(ParserSymbols.ExpressionType,new SequenceOperationClosure(0, env, globals));
      env.defineMethod(ParserSymbols.SqlPrintl,new SequenceOperationClosure(1, env, globals));
      env.defineMethod(ParserSymbols.ResTo,new SequenceOperationClosure(2, env, globals));
    }
  }

  /// <summary>
  /// Requires a non-empty list whose head is an RExpression. It then continues through call label 1
  /// with the tail, the whole list as segment start, env and globals.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if ( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return MatchSequenceSexp(exp.car, frame, env, globals).
        flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[]{exp.cdr,exp,env,globals}));
    } else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  } 
  /// <summary>
  /// Binds Parametros to a SegmentAtom running from iseg to the end of exp once every remaining
  /// element passes MatchSequenceElementAt. The first failing element makes the whole match fail.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom nseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);

    // Elements are checked against oldframe, but the frame returned is this bound cframe.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Parametros,nseg));
    while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      // A single result continues the loop with its head as the frame. Several results resume per
      // frame through call label 0.
      if ((result = MatchSequenceElementAt(exp.car, oldframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        exp = exp.cdr;
        if (result.isSingletonStream()) {
          oldframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
        } else {
          // The state holds the advanced exp, so each resumed branch starts at the next unmatched
          // element.
          return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp,iseg,env,globals}));
        }
      } else {
        // The list is non-empty here, so this yields the empty stream.
        return FinishSequenceMatch( exp, cframe, env, globals );
      }
      // Keeps the segment end in step with the consumed prefix. Example: (x y), entered with
      // exp=(y), ends with the end set to nil.
      nseg.setEnd(exp);
    }
    return FinishSequenceMatch( exp, cframe, env, globals );
  }
  /// <summary>
  /// RExpression check on one element. On success it passes cframe through unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceElementAt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      return cframe;
    }
  }
  /// <summary>
  /// RExpression check for the first element of the list.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.RExpression,exp,env,globals)) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      return cframe;
    }
  }
  /// <summary>
  /// Gives cframe only when nothing is left to match, and otherwise the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequenceMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return cframe;
    } else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Both labels unpack the same state layout into MatchSequenceTail, with arg as the current
  /// frame. Other labels return null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;  
    switch(label){
    case 1: result = MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
    case 0: result = MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;
    }
    return result;
  }
  /// <summary>
  /// Registers under AddSimp and stores env and globals for match and execbody.
  /// </summary>
  public SequencePatternConstructor (Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.AddSimp){ 
    env = e;
    globals = g;
    type = ParserSymbols.RArithmeticExpression;
    // Also binds RArithmeticExpression, the same symbol that SegmentPatternConstructor binds.
    e.defineVariable(ParserSymbols.RArithmeticExpression,this);
  }
}
}
