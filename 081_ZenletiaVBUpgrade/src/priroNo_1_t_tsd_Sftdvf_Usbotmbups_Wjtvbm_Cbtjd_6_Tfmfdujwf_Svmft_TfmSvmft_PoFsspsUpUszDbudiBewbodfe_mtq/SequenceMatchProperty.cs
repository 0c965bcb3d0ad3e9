/*
 * Matches an expression against two alternative patterns and returns a stream of binding frames,
 * one per successful match. Both alternatives need an AssignOperator form with exactly two
 * arguments. The first argument is bound to RefKeyword in the frame, and the
 * IsDotnetSecondaryEffectsExpression function must return FALSE for it. The first alternative then
 * needs the second argument to be a NothingKeyword form with no arguments of its own. The second
 * alternative needs that argument to be of type ConstantExpressionRule. smatch starts from an
 * empty frame, and call runs the numbered continuations that the stream operations invoke later.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{  
  [Serializable]
  public class SequenceMatchProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
  {    
    
    public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame _cframe = cframe;
      Flowable flowable = null;
      flowable = MatchPatternForm(exp, cframe, env, globals);
      // The second alternative is wrapped in a promise with label 4, so call builds it only when
      // interleave asks for it. _cframe carries the same starting frame into that branch.
      return flowable.interleave(new GenericPromise(this, 4, new object[]{exp, _cframe, env, globals}));
    }

    public Flowable MatchRestPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchListTail(exp, cframe, env, globals);
    }

    public Flowable MatchListTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // A null result from the functor check ends this branch with no frames. Otherwise the cdr is
      // the argument list, so (AssignOperator a b) yields (a b).
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.AssignOperator)) != null)
        return MatchElements(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) 
        {
          // The first argument is bound and checked. Each surviving frame then reaches call label
          // 3 as arg, together with the remaining arguments.
          return ExtendMatchFrame(BindPatternVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
        }
      else
        return KStream.theEmptyStream;
    }

    public Flowable CheckSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Only a list of exactly one element passes. For (AssignOperator a b) the rest is (b) and
      // passes, while (AssignOperator a b c) leaves (b c) and yields nothing.
      if(exp == Compound.nil || exp.cdr != Compound.nil)
        return KStream.theEmptyStream;
      else
        {
          // On success the incoming frame is returned unchanged as a one-frame stream, with no new
          // binding.
          if(!AMHelper.isType(OnErrorSymbols.ConstantExpressionRule, exp.car, env, globals))
            return KStream.theEmptyStream;
          else
            return cframe;
        }
    }

    /// <summary>
    /// Keeps matchresult only while the predicate, evaluated with that frame's bindings, is not
    /// FALSE. An empty match result returns before any evaluation.
    /// </summary>
    public Flowable ExtendMatchFrame(Flowable matchresult, Environment env, Globals globals) {
      if(matchresult == KStream.theEmptyStream)
        return KStream.theEmptyStream;
      else
        {
          Flowable reverificationResult = null;
          
          // Adjoining the frame makes the RefKeyword binding visible to the predicate.
          reverificationResult = EvalNotPredicate(env.adjoin((Frame) matchresult), globals);
          
          if(reverificationResult == KStream.theEmptyStream)
            reverificationResult = KStream.theEmptyStream;
          else if(reverificationResult.isSingletonStream())
            {
              // A single non-FALSE value keeps the frame and FALSE drops it. Multi-valued results
              // go through call label 2, which yields the frame for each non-FALSE value.
              if(reverificationResult != Globals.FALSE)
                reverificationResult = matchresult;
              else
                reverificationResult = KStream.theEmptyStream;
            }
          else
            reverificationResult = reverificationResult.flatmap(new GenericInternalFunction(this, 2, new object[]{matchresult}));
          
          return reverificationResult;
        }
    }

    public Flowable EvalNotPredicate(Environment env, Globals globals) {
      // Applies the function bound to IsDotnetSecondaryEffectsExpression to a one-element list
      // holding the RefKeyword value, then inverts the result. The check passes only when the
      // function's head result is FALSE. EvalNegatedMatch is identical.
      if(env.lookupVariable(OnErrorSymbols.IsDotnetSecondaryEffectsExpression).apply(env.lookupVariable(OnErrorSymbols.RefKeyword).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
        {
          Flowable flowable = Globals.FALSE;
          return flowable;
        }
      else
        return Globals.TRUE;
    }

    /// <summary>
    /// Binds RefKeyword to the pattern element so the predicate can look it up. The extended frame
    /// doubles as a one-frame stream.
    /// </summary>
    public Flowable BindPatternVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(OnErrorSymbols.RefKeyword, exp));
      return cframe;
    }

    public Flowable MatchPatternForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Same functor check as MatchListTail, here opening the first alternative.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.AssignOperator)) != null)
        return MatchPatternElements(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchPatternElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp != Compound.nil) 
        {
          // Same shape as MatchElements, but surviving frames continue at call label 1.
          return ExtendWithPredicate(BindPatternItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
        }
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil || exp.cdr != Compound.nil)
        return KStream.theEmptyStream;
      else
        {
          // The single remaining argument must itself be a NothingKeyword form.
          return MatchKeywordForm(exp.car, cframe, env, globals);
        }
    }

    public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.NothingKeyword)) != null)
        return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
      else
        return KStream.theEmptyStream;
    }

    public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      // That form must have no arguments, so (NothingKeyword) matches and (NothingKeyword x)
      // yields nothing.
      if(exp == Compound.nil) 
        {
          return cframe;
        }
      else
        return KStream.theEmptyStream;
    }

    public Flowable ExtendWithPredicate(Flowable matchresult, Environment env, Globals globals) {
      if(matchresult == KStream.theEmptyStream)
        return KStream.theEmptyStream;
      else
        {
          Flowable reverificationResult = null;
          
          // Mirrors ExtendMatchFrame. Multi-valued predicate results go through call label 0.
          reverificationResult = EvalNegatedMatch(env.adjoin((Frame) matchresult), globals);
          
          if(reverificationResult == KStream.theEmptyStream)
            reverificationResult = KStream.theEmptyStream;
          else if(reverificationResult.isSingletonStream())
            {
              if(reverificationResult != Globals.FALSE)
                reverificationResult = matchresult;
              else
                reverificationResult = KStream.theEmptyStream;
            }
          else
            reverificationResult = reverificationResult.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
          
          return reverificationResult;
        }
    }

    public Flowable EvalNegatedMatch(Environment env, Globals globals) {
      if(env.lookupVariable(OnErrorSymbols.IsDotnetSecondaryEffectsExpression).apply(env.lookupVariable(OnErrorSymbols.RefKeyword).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
        {
          Flowable flowable = Globals.FALSE;
          return flowable;
        }
      else
        return Globals.TRUE;
    }

    public Flowable BindPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(OnErrorSymbols.RefKeyword, exp));
      return cframe;
    }

    /// <summary>
    /// Resumes deferred steps. Label 4 starts the second alternative from the stored state. Labels
    /// 3 and 1 receive the frame as arg. Labels 2 and 0 receive a predicate value and return the
    /// saved frame unless that value is FALSE. An unlisted label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable outcome = null;
      switch(label) {
        case 4: outcome = MatchRestPattern(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])); break;
        case 3: outcome = CheckSingleElement(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); break;
        case 2: if(arg != Globals.FALSE)
            outcome = (Flowable) state[0];
          else
            return KStream.theEmptyStream;
          break;
        case 1: outcome = MatchSingleItem(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); break;
        case 0: if(arg != Globals.FALSE)
            outcome = (Flowable) state[0];
          else
            return KStream.theEmptyStream;
          break;
      }
      return outcome;
    }

    
    public SequenceMatchProperty(Environment e, Globals g) {
      type = OnErrorSymbols.ResumeNextStatNotHandled;
      env = e;
      globals = g;
      // Defines ResumeNextStatNotHandled in e as this instance, so constructing the object
      // registers it in the environment.
      env.defineVariable(OnErrorSymbols.ResumeNextStatNotHandled, this);
    }

    override public Flowable smatch(Sexp exp, Environment env, Globals globals) {
      Flowable result = null;
      // Each frame in result holds the RefKeyword binding of the first argument.
      Frame cframe = PairFrame.nil;
      result = MatchInterleaved(exp, cframe, env, globals);
      return result;
    }
  }
}
