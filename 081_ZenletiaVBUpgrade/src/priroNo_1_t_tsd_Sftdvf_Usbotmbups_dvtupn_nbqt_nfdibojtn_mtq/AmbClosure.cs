/*
 * Implements a compiled pattern-matching closure whose behaviour is chosen by closureid. apply
 * matches the argument list against one of four patterns, producing a stream of binding frames. It
 * then runs a body in the closure environment extended with one of those frames. The matchers
 * chain through flatmap continuations and interleaved promises that come back into call with a
 * numeric label and a captured state array, so the labels and state layouts built here must stay
 * in step with the switch in call. When nothing matches, apply returns the empty stream, echoes a
 * symbol, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
  /// <summary>
  /// Each matcher here signals failure by returning KStream.theEmptyStream and success by returning
  /// a Frame. apply detects failure by comparing by reference with that singleton.
  /// </summary>
  [Serializable]
  public class AmbClosure : ClosureAtom
  {
    /// <summary>
    /// Pattern for closure id 3: it succeeds with an empty frame only when args holds exactly one
    /// element, and that element is not bound. For example, (a) matches, while () and (a b) do not.
    /// </summary>
    public Flowable SingleArgumentFrame(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if(exp.isNil() == false &&
        exp.cdr.isNil())
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Body for id 3: looks up Segment, applies it to an empty argument list with no expression,
    /// and returns whatever stream that call produces.
    /// </summary>
    public Flowable InvokeFailure(Environment env, Globals globals)
    {
      return env.lookupVariable(CustomMappingSymbols.Segment).apply(Compound.nil, null, globals);
    }
    
    /// <summary>
    /// Pattern for id 2: args must hold exactly one argument, which is then matched as a nested
    /// list starting from an empty frame.
    /// </summary>
    public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if(exp.isNil() == false &&
        exp.cdr.isNil())
      {
        return EvaluateChecked(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// The argument is passed through WfeHelper.wfeCheckExpression. A null result means no match;
    /// otherwise the checked value is cast to Compound and matched head first.
    /// </summary>
    public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
        return EvaluateSequence((Compound)exp, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The head is matched against the keyword alternatives, and each resulting frame is flatmapped
    /// through label 4, which binds the rest of the list. An empty list fails because the pattern
    /// needs a head.
    /// </summary>
    public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.isNil() == false)
      {
        Flowable s1 = EvaluateInterleaved(exp.car, cframe, env, globals);
        AmbClosure closure = this;
        // The label 4 state layout is {rest, env, globals}, and call reads it back in that order.
        GenericInternalFunction continuation = new GenericInternalFunction(closure, 4, new object[] { exp.cdr, env, globals });
        return s1.flatmap(continuation);
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Reached via label 4 with the tail after the keyword. The tail must be a one-element list,
    /// whose element is bound to SingleName in the incoming frame. For example, tail (x) binds
    /// SingleName to x, while () or (x y) fails.
    /// </summary>
    public Flowable AddArgumentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.isNil() == false &&
        exp.cdr.isNil())
      {
        cframe = (Frame)cframe.addBinding(new Binding(CustomMappingSymbols.SingleName, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// The head may match ConstructorKeyword, which is tested now, or IdKeyword, which is deferred
    /// in a promise that call runs as label 3. interleave merges the immediate result with the
    /// deferred one.
    /// </summary>
    public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe1 = cframe;
      Flowable a1 = null;
      a1 = MatchSecondarySymbol(exp, cframe, env, globals);
      Flowable first = a1;
      AmbClosure closure = this;
      // The label 3 state layout is {exp, frame, env, globals}, and cframe1 keeps the frame as it
      // was on entry.
      GenericPromise promise = new GenericPromise(closure, 3, new object[] { exp, cframe1, env, globals });
      return first.interleave(promise);
    }
    
    /// <summary>
    /// Accepts IdKeyword either bare or as the expression inside a typed expression, returning the
    /// frame unchanged without adding a binding.
    /// </summary>
    public Flowable MatchPrimarySymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.equalp(CustomMappingSymbols.IdKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(CustomMappingSymbols.IdKeyword)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Same test for ConstructorKeyword; this is the alternative evaluated eagerly.
    /// </summary>
    public Flowable MatchSecondarySymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.equalp(CustomMappingSymbols.ConstructorKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(CustomMappingSymbols.ConstructorKeyword)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Body for id 2: the result is the value bound to SingleName, which is the element that
    /// followed the keyword.
    /// </summary>
    public Flowable LookupArgument(Environment env, Globals globals)
    {
      return env.lookupVariable(CustomMappingSymbols.SingleName);
    }
    
    /// <summary>
    /// Pattern for id 1 has the same outer shape as id 2, but the nested list must start with a dot
    /// keyword followed by exactly two elements.
    /// </summary>
    public Flowable EvaluateFirstOperand(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if(exp.isNil() == false &&
        exp.cdr.isNil())
      {
        return EvaluateCheckedOperand(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    public Flowable EvaluateCheckedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
        return EvaluateOperands((Compound)exp, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The head is matched through EvaluateOperandInterleaved, then each frame continues at label 1
    /// with state {rest, env, globals} to bind the two operands.
    /// </summary>
    public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.isNil() == false)
      {
        Flowable s1 = EvaluateOperandInterleaved(exp.car, cframe, env, globals);
        AmbClosure closure = this;
        GenericInternalFunction continuation = new GenericInternalFunction(closure, 1, new object[] { exp.cdr, env, globals });
        return s1.flatmap(continuation);
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Reached via label 1, this binds Exp1 and Exp2 to the two tail elements in order, but only
    /// when the tail length is exactly 2. For example, tail (a b) gives Exp1=a and Exp2=b, while
    /// (a) or (a b c) fails.
    /// </summary>
    public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.Length() == 2)
      {
        cframe = (Frame)cframe.addBinding(new Binding(CustomMappingSymbols.Exp1, exp.car));
        exp = (Compound)exp.cdr;
        cframe = (Frame)cframe.addBinding(new Binding(CustomMappingSymbols.Exp2, exp.car));
        exp = (Compound)exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// The head may match ConstructorDotKeyword, tested now, or DotKeyword, deferred through label
    /// 0, and the two are merged by interleave.
    /// </summary>
    public Flowable EvaluateOperandInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe1 = cframe;
      Flowable a1 = null;
      a1 = MatchOperatorSymbol(exp, cframe, env, globals);
      Flowable first = a1;
      AmbClosure closure = this;
      GenericPromise promise = new GenericPromise(closure, 0, new object[] { exp, cframe1, env, globals });
      return first.interleave(promise);
    }
    
    /// <summary>
    /// Accepts DotKeyword bare or wrapped in a typed expression; this runs only as the deferred
    /// label 0 alternative.
    /// </summary>
    public Flowable MatchTertiarySymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.equalp(CustomMappingSymbols.DotKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(CustomMappingSymbols.DotKeyword)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    public Flowable MatchOperatorSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if(exp.equalp(CustomMappingSymbols.ConstructorDotKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(CustomMappingSymbols.ConstructorDotKeyword)))
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Body for id 1: converts Exp1 and Exp2 with AstRescueToString, then applies StringAppend to
    /// the three-element list (text of Exp1, DotStringAtom, text of Exp2). With Exp1=a and Exp2=b,
    /// the result appends the text of a, the dot atom and the text of b.
    /// </summary>
    public Flowable BuildOperatorCall(Environment env, Globals globals)
    {
      return env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.AstRescueToString).apply(env.lookupVariable(CustomMappingSymbols.Exp1).crossCons(Compound.nil), null, globals).crossCons(((Sexp)SyntaxAtoms.DotStringAtom).crossCons(env.lookupVariable(CustomMappingSymbols.AstRescueToString).apply(env.lookupVariable(CustomMappingSymbols.Exp2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
    }
    
    /// <summary>
    /// Pattern for id 0 accepts any single argument and binds it to UnexpectedCase. (x) binds x,
    /// while () and (x y) fail.
    /// </summary>
    public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if(exp.isNil() == false &&
        exp.cdr.isNil())
      {
        cframe = (Frame)cframe.addBinding(new Binding(CustomMappingSymbols.UnexpectedCase, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      };
    }
    
    /// <summary>
    /// Body for id 0: applies ReportErrorToConsole to (UnexpectedAstStructureAtom, the
    /// UnexpectedCase value) and forces every solution of that call so it runs now. Its result is
    /// discarded and BlankTextAtom is returned.
    /// </summary>
    public Flowable ForceSolutions(Environment env, Globals globals)
    {
      env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(((Sexp)SyntaxAtoms.UnexpectedAstStructureAtom).crossCons(env.lookupVariable(CustomMappingSymbols.UnexpectedCase).crossCons(Compound.nil)), null, globals).forceAllSolutions();
      return SyntaxAtoms.BlankTextAtom;
    }
    
    /// <summary>
    /// Selects which of the four pattern and body pairs apply runs (0 to 3); getcopy carries it
    /// into the copy.
    /// </summary>
    public int closureid = 0;
    
    public AmbClosure(int cid, Environment env, Globals globals): base(env)
    {
      closureid = cid;
    }
    
    /// <summary>
    /// Re-entry point for the continuations and promises created above; label picks the step, and
    /// state is the array captured when it was created. Labels 0 and 3 are the deferred keyword
    /// alternatives, 1 and 4 bind the tail for the frame arg, and 2 and 5 run a body for one
    /// solution.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      
      switch(label)
      {
        case 5:
          {
            // The frame is the head of arg. The extended environment is stored in
            // InternalFunction.addjoinresult before being passed to the id 2 body.
            InternalFunction.addjoinresult =
              env.adjoin((Frame)arg.getHead());
            Globals globals = (Globals)state[(int)0];
            result = LookupArgument(InternalFunction.addjoinresult, globals);
          };
          break;
        case 4:
          {
            result = AddArgumentBinding((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
          };
          break;
        case 3:
          {
            result = MatchPrimarySymbol((Sexp)state[(int)0], (Frame)state[(int)1], (Environment)state[(int)2], (Globals)state[(int)3]);
          };
          break;
        case 2:
          {
            InternalFunction.addjoinresult =
              env.adjoin((Frame)arg.getHead());
            Globals globals = (Globals)state[(int)0];
            result = BuildOperatorCall(InternalFunction.addjoinresult, globals);
          };
          break;
        case 1:
          {
            result = BindTwoArguments((Compound)state[(int)0], (Frame)arg, (Environment)state[(int)1], (Globals)state[(int)2]);
          };
          break;
        case 0:
          {
            result = MatchTertiarySymbol((Sexp)state[(int)0], (Frame)state[(int)1], (Environment)state[(int)2], (Globals)state[(int)3]);
          };
          break;
      };
      
      return result;
    }
    
    /// <summary>
    /// Creates a new closure with the same id over another environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new AmbClosure(closureid, env, null);
    }
    
    /// <summary>
    /// Matches args with the pattern chosen by closureid, and on a match runs the body in env
    /// adjoined with a frame. exp acts as a mode flag: CallXOperator makes ids 1 and 2 run the body
    /// for every solution and return the combined stream, while any other value uses only the first
    /// solution.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable solutions = null;
      
      switch(closureid)
      {
        case 3:
          {
            // Ids 3 and 0 use only the first solution whatever exp is.
            solutions = SingleArgumentFrame(args, env, globals);
            
            
            if(solutions != KStream.theEmptyStream)
            {
              
              result = InvokeFailure(env.adjoin((Frame)solutions.getHead()), globals);
            };
          };
          break;
        case 2:
          {
            solutions = EvaluateSingleArgument(args, env, globals);
            
            
            if(solutions != KStream.theEmptyStream)
            {
              if(exp != CustomMappingSymbols.CallXOperator)
                
                result = LookupArgument(env.adjoin((Frame)solutions.getHead()), globals);
              else
              {
                {
                  Flowable s1 = solutions;
                  AmbClosure closure = this;
                  // Label 5 runs LookupArgument for each frame in the solution stream, so every
                  // way the argument matched yields a result.
                  GenericInternalFunction continuation = new GenericInternalFunction(closure, 5, new object[] { globals });
                  result = s1.flatmap(continuation);
                };
              };
            };
          };
          break;
        case 1:
          {
            solutions = EvaluateFirstOperand(args, env, globals);
            
            
            if(solutions != KStream.theEmptyStream)
            {
              if(exp != CustomMappingSymbols.CallXOperator)
                
                result = BuildOperatorCall(env.adjoin((Frame)solutions.getHead()), globals);
              else
              {
                {
                  Flowable s1 = solutions;
                  AmbClosure closure = this;
                  // Label 2 does the same with BuildOperatorCall for each matching frame.
                  GenericInternalFunction continuation = new GenericInternalFunction(closure, 2, new object[] { globals });
                  result = s1.flatmap(continuation);
                };
              };
            };
          };
          break;
        case 0:
          {
            solutions = BindSingleOperand(args, env, globals);
            
            
            if(solutions != KStream.theEmptyStream)
            {
              
              result = ForceSolutions(env.adjoin((Frame)solutions.getHead()), globals);
            };
          };
          break;
      };
      
      // When there is no match, CallXOperator mode returns the empty stream, a symbol exp is
      // returned as itself, and any other exp raises OutOfTheLanguageException.
      if(solutions == KStream.theEmptyStream)
      {
        if(exp == CustomMappingSymbols.CallXOperator)
          
          result = KStream.theEmptyStream;
        else
        {
          if(exp is SymbolAtom)
            
            result = exp;
          else
            
            throw new OutOfTheLanguageException(exp);
        };
      };
      
      return result;
    }
  }
}
