/*
 * Matches a two-element argument list whose first element names a variable against one of four
 * expression shapes, chosen by closureid, and returns either a boolean, the result of a runtime
 * lookup call, or a stream of binding frames. apply binds the variable name into a fresh frame,
 * hands the second element to a matcher, and runs the clause body in env adjoined with a resulting
 * frame. The nested matchers return KStream.theEmptyStream on failure and a Frame on success. The
 * segment and sequence matchers add lazy promises so that later match positions are produced on
 * demand. call is the re-entry point used by those deferred flatmaps and promises. Each label it
 * receives equals a clause id or a matcher step.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq {
  /// <summary>
  /// One closure type serves four clauses, and closureid picks the clause. Ids 0, 1 and 2 run a
  /// matcher over the second argument, and id 3 only checks the argument count.
  /// </summary>
  [Serializable()]
  public class MatchFormClosure: ClosureAtom {
    
    #region Method Above unary_op1

    /// <summary>
    /// Succeeds only when the argument list has exactly two elements, returning the empty frame.
    /// Any other length yields the empty stream, which apply treats as no match.
    /// </summary>
    public Flowable BindEmptyPattern(Compound exp, Environment env, Globals globals) 
      {
      Frame allvars = PairFrame.nil;
      if (exp.Length() == 2)
        {
        exp = exp.cdr;
        exp = exp.cdr;
        return allvars;
      }
      else
        {
        return KStream.theEmptyStream;
      }
    }

    #endregion
    #region Method Above evalquote

    /// <summary>
    /// Body of clause 3. It ignores the adjoined bindings and always answers FALSE.
    /// </summary>
    public Flowable ReturnFalse(Environment env, Globals globals)
      {
      return Globals.FALSE;
    }

    #endregion
    #region Method Above unless

    /// <summary>
    /// Binds VarName to the first argument, then requires exactly one more argument and matches it
    /// with SegmentMatcher. Too few or too many arguments give the empty stream.
    /// </summary>
    public Flowable MatchOneArgument(Compound exp, Environment env, Globals globals) 
      {
      Frame allvars = PairFrame.nil;
      if ((exp != Compound.nil))
        {
        allvars = allvars.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else
        {
        return KStream.theEmptyStream;
      }
      // Reads as "exp is non-nil and exp.cdr is nil", that is, exactly one element is left after
      // the variable name.
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
        {
        // The matcher list holds a single SegmentMatcher. The matching starts from the frame that
        // already binds VarName, which lets the matcher compare identifiers against that name.
        return new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env), null), exp.car, allvars, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new SegmentMatcher(env), null), exp.car, env));
      }
      else
        {
        return KStream.theEmptyStream;
      }
    }

    #endregion
    
    #region Method Above when

    /// <summary>
    /// Body of clause 2, run once per matching frame. The frame's bindings are not read.
    /// </summary>
    public Flowable ReturnTrue(Environment env, Globals globals)
      {
      return Globals.TRUE;
    }

    #endregion
    #region Method Above if

    /// <summary>
    /// Same shape as MatchOneArgument, but the second argument is tested with SingleMatcher.
    /// </summary>
    public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals) 
      {
      Frame allvars = PairFrame.nil;
      if ((exp != Compound.nil))
        {
        allvars = allvars.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else
        {
        return KStream.theEmptyStream;
      }
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
        {
        return new MatchSchArgs().apply(new SchMatcherFuncList(new SingleMatcher(env), null), exp.car, allvars, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new SingleMatcher(env), null), exp.car, env));
      }
      else
        {
        return KStream.theEmptyStream;
      }
    }

    #endregion
    
    #region Method Above not

    /// <summary>
    /// Body of clause 1. It answers TRUE whatever the matched bindings are.
    /// </summary>
    public Flowable ReturnTrueDefault(Environment env, Globals globals)
      {
      return Globals.TRUE;
    }

    #endregion
    #region Method Above unary_op

    /// <summary>
    /// Same shape as MatchOneArgument, but the second argument is tested with SequenceMatcher,
    /// which yields one frame per argument position holding the identifier.
    /// </summary>
    public Flowable MatchSingleArgumentForm(Compound exp, Environment env, Globals globals) 
      {
      Frame allvars = PairFrame.nil;
      if ((exp != Compound.nil))
        {
        allvars = allvars.addBinding(new Binding(RuleSymbols.VarName, (Flowable) exp.car));
        exp = exp.cdr;
      }
      else
        {
        return KStream.theEmptyStream;
      }
      if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
        {
        return new MatchSchArgs().apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, allvars, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new SequenceMatcher(env), null), exp.car, env));
      }
      else
        {
        return KStream.theEmptyStream;
      }
    }

    #endregion
    
    #region Method Above do

    /// <summary>
    /// Body of clause 0. It looks up the function bound to IsUsedAsParameterInCurrentSub and
    /// applies it to the two-element list (value of VarName, value of CurrentSub). The list is
    /// built with crossCons onto Compound.nil, and null is passed as the expression.
    /// </summary>
    public Flowable ApplyNilList(Environment env, Globals globals)
      {
      return env.lookupVariable(RuleSymbols.IsUsedAsParameterInCurrentSub).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.CurrentSub).crossCons(Compound.nil)), null, globals);
    }

    #endregion
    
    // constructor
    public int closureid = 0;
    
    /// <summary>
    /// Only the id is stored, and the globals parameter is not kept. Copies made by getcopy rebuild
    /// the closure from the id and a new environment.
    /// </summary>
    public MatchFormClosure(int cid, Environment env, Globals globals): base(env) {
      closureid = cid;
      
    }
    
    // compute
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      // ret and allvars start null. The fallback below checks the identity of allvars against
      // theEmptyStream, so a failed match must leave exactly that object.
      Flowable ret = null;
      Flowable allvars = null;
      // For ids 0 to 2, a non-CallXOperator exp runs the body once on the first frame.
      // CallXOperator instead flatmaps every frame through call with the same label, returning a
      // stream of results.
      switch ( closureid ) {
        // Clause 3 does not check exp, so it returns FALSE directly even under CallXOperator.
        case 3:
        allvars = BindEmptyPattern(args, env, globals );
        if (allvars != KStream.theEmptyStream) {
          ret = ReturnFalse(env.adjoin((Frame)allvars.getHead()), globals);
        }
        break;
        
        case 2:
        allvars = MatchOneArgument(args, env, globals );
        if (allvars != KStream.theEmptyStream) {
          if (exp != RuleSymbols.CallXOperator) {
            ret = ReturnTrue(env.adjoin((Frame)allvars.getHead()), globals);
          }
          else {
            ret = allvars.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
          }
        }
        break;
        
        case 1:
        allvars = MatchTwoArguments(args, env, globals );
        if (allvars != KStream.theEmptyStream) {
          if (exp != RuleSymbols.CallXOperator) {
            ret = ReturnTrueDefault(env.adjoin((Frame)allvars.getHead()), globals);
          }
          else {
            ret = allvars.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
          }
        }
        break;
        
        case 0:
        allvars = MatchSingleArgumentForm(args, env, globals );
        if (allvars != KStream.theEmptyStream) {
          if (exp != RuleSymbols.CallXOperator) {
            ret = ApplyNilList(env.adjoin((Frame)allvars.getHead()), globals);
          }
          else {
            ret = allvars.flatmap(new GenericInternalFunction(this, 0, new Object[]{globals}));
          }
        }
        break;
        
      }
      // With no match, CallXOperator gets an empty stream and a symbol exp is returned unchanged.
      // Any other exp raises OutOfTheLanguageException.
      if ( allvars == KStream.theEmptyStream) {
        if (exp == RuleSymbols.CallXOperator) {
          ret = KStream.theEmptyStream;
        }
        else {
          if ((exp is SymbolAtom)) {
            ret = exp;
          }
          else {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return ret;
    }
    
    // call
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable ret = null;
      // Labels 2, 1 and 0 mirror the clause ids used in apply. arg is the stream whose head is the
      // current frame.
      switch ( label ) {
        case 2:
        // The adjoined environment is written to the shared static InternalFunction.addjoinresult
        // before the body runs, so it holds the latest frame's environment.
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        ret = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        
        case 1:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        ret = ReturnTrueDefault(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        
        case 0:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        ret = ApplyNilList(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        
      }
      return ret;
    }
    
    // copy
    public override ClosureAtom getcopy(Environment env) {
      // Passes null for globals, which the constructor does not use.
      return new MatchFormClosure(closureid, env, null);
    }
    
    #region Method Above SchMatcherFunc

    /// <summary>
    /// Accepts a DefKeyword form whose elements after the keyword end with an (IdKeyword name) item
    /// matching VarName. SymbolS is bound to the segment of elements before that item.
    /// </summary>
    [Serializable()]
    public class SegmentMatcher: SchMatcherFunc {
      private Environment env = null;
      public SegmentMatcher(Environment e) {
        env = e;
        
      }
      
      #region SchMatcherFunc
      
      /// <summary>
      /// wfeFunctorCheckExpression returns the compound form when its functor is DefKeyword, or
      /// null otherwise. The keyword is then dropped and the tail is matched.
      /// </summary>
      public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        Sexp exp_tmp;
        if ((exp_tmp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DefKeyword)) != null)
        {
          exp = (Compound) exp_tmp;
          return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion

      #region Method Above dotdotdotelse

      public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        return MatchSegmentBody(exp, exp, cframe, env, globals);
      }

      #endregion
      #region Method Above dotdotdotleft

      /// <summary>
      /// Slides through the list, with sa spanning from iseg to the current suffix exp. For
      /// example, with (a b (Id v)) and VarName bound to v, the suffixes (a b (Id v)) and (b (Id
      /// v)) fail because more than one element remains. The suffix ((Id v)) succeeds, so SymbolS
      /// spans a b.
      /// </summary>
      public Flowable MatchSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
        // ntframe keeps the frame without SymbolS, so that a resumed search binds a fresh segment
        // atom instead of reusing sa.
        Frame ntframe = cframe;
        Flowable outexpr = null;
        SegmentAtom sa = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.SymbolS, sa));
        while ((exp != Compound.nil))
          {
          if ((outexpr = MatchSegmentFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
            // The first match is returned at once. The promise resumes at exp.cdr with label 0 and
            // yields any later matches lazily via interleave.
            return outexpr.interleave(new GenericPromise(this, 0, new Object[]{exp, iseg, ntframe, env, globals}));
          }
          else
            {
            exp = exp.cdr;
            // sa is already inside cframe, so moving its end here updates the binding seen by the
            // next attempt.
            sa.setEnd(exp);
          }
        }
        // Reached only when exp is nil, where MatchSegmentFirst always yields the empty stream.
        return MatchSegmentFirst(exp, cframe, env, globals);
      }

      #endregion
      #region Method Above dotdotdotmatch

      /// <summary>
      /// Only a one-element suffix can match, so the identifier must be the last element.
      /// </summary>
      public Flowable MatchSegmentFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
          return MatchSegmentItem(exp.car, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion
      #region Method Above segmentvariable

      public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        Sexp exp_tmp;
        if ((exp_tmp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
        {
          exp = (Compound) exp_tmp;
          return MatchSegmentEnd(((Compound) exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion
      #region Method Above variable

      /// <summary>
      /// Succeeds when the IdKeyword tail is exactly one element equal (by equalp) to the value
      /// bound to VarName. It then returns the frame unchanged as the single result.
      /// </summary>
      public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
        {
          return cframe;
        }
        return KStream.theEmptyStream;
      }

      #endregion
      
      public override Flowable call(int label, object[] state, Sexp arg) 
        {
        Flowable ret = null;
        switch (label)
          {
          case 0:
            // Promise label 0 resumes the slide one element further, using the saved iseg and the
            // frame without SymbolS.
            return MatchSegmentBody(((Compound)state[0]).cdr, ((Compound)state[1]), (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        }
        return ret;
      }

      public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchSegmentExpression(exp, cframe, env, globals);
      }

    }

    #endregion
    #region Method Above SchMatcherFunc

    /// <summary>
    /// Accepts an AssignKeyword form with exactly two operands where the second is (IdKeyword name)
    /// matching VarName. It binds nothing new.
    /// </summary>
    [Serializable()]
    public class SingleMatcher: SchMatcherFunc {
      private Environment env = null;
      public SingleMatcher(Environment e) {
        env = e;
        
      }
      
      #region SchMatcherFunc
      
      public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        Sexp exp_tmp;
        if ((exp_tmp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword)) != null)
        {
          exp = (Compound) exp_tmp;
          return MatchSingleTail(((Compound) exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion

      #region Method Above dotdotdotmatchex

      /// <summary>
      /// The first operand is skipped without being examined or bound.
      /// </summary>
      public Flowable MatchSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
        if ((exp != Compound.nil))
          {
          exp = exp.cdr;
        }
        else
          {
          return KStream.theEmptyStream;
        }
        // Exactly one element must follow the skipped operand. Missing or extra operands give the
        // empty stream.
        if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
          {
          return MatchSingleItem(exp.car, cframe, env, globals);
        }
        else
          {
          return KStream.theEmptyStream;
        }
      }

      #endregion
      #region Method Above match1

      public Flowable MatchSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        Sexp exp_tmp;
        if ((exp_tmp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
        {
          exp = (Compound) exp_tmp;
          return MatchSingleEnd(((Compound) exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion
      #region Method Above variable1

      public Flowable MatchSingleEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
        {
          return cframe;
        }
        return KStream.theEmptyStream;
      }

      #endregion
      
      public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchSingleExpression(exp, cframe, env, globals);
      }

    }

    #endregion
    #region Method Above SchMatcherFunc

    /// <summary>
    /// Accepts a CallKeyword form and yields one frame per argument that is (IdKeyword name)
    /// matching VarName. FunctionRef is bound to the callee, ParamOne to the arguments before the
    /// match, and ParamTwo to the arguments after it.
    /// </summary>
    [Serializable()]
    public class SequenceMatcher: SchMatcherFunc {
      private Environment env = null;
      public SequenceMatcher(Environment e) {
        env = e;
        
      }
      
      #region SchMatcherFunc
      
      public Flowable MatchSequenceExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        Sexp exp_tmp;
        if ((exp_tmp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallKeyword)) != null)
        {
          exp = (Compound) exp_tmp;
          return MatchSequenceTail(((Compound) exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion

      #region Method Above dotdotdotmatchfun

      public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
        if ((exp != Compound.nil))
          {
          // The first element after the keyword is bound as FunctionRef. The remaining arguments
          // form the list that is searched.
          cframe = cframe.addBinding(new Binding(RuleSymbols.FunctionRef, (Flowable) exp.car));
          exp = exp.cdr;
        }
        else
          {
          return KStream.theEmptyStream;
        }
        return MatchSequenceBody(exp, exp, cframe, env, globals);
      }

      #endregion
      #region Method Above dotdotdotleft1

      /// <summary>
      /// Works like SegmentMatcher's body, but the match may sit at any position. For example, with
      /// arguments (a (Id v) b), the suffix ((Id v) b) matches, giving ParamOne a and ParamTwo b.
      /// The promise then resumes at (b).
      /// </summary>
      public Flowable MatchSequenceBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) 
        {
        Frame ntframe = cframe;
        Flowable outexpr = null;
        SegmentAtom sa = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.ParamOne, sa));
        while ((exp != Compound.nil))
          {
          if ((outexpr = MatchSequenceHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
            // Label 1 resumes the search past the matched position, using the saved frame without
            // ParamOne.
            return outexpr.interleave(new GenericPromise(this, 1, new Object[]{exp, iseg, ntframe, env, globals}));
          }
          else
            {
            exp = exp.cdr;
            sa.setEnd(exp);
          }
        }
        return MatchSequenceHead(exp, cframe, env, globals);
      }

      #endregion
      #region Method Above dotdotdotmatch1

      public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        if ((exp != Compound.nil))
        {
          // The head is tested as an identifier. Each frame it produces is passed through label 0,
          // together with the remaining arguments, so that ParamTwo can be bound.
          return MatchSequenceItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env, globals}));
        }
        return KStream.theEmptyStream;
      }

      #endregion

      public Flowable MatchSequenceStart(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        return BindSequenceRest(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// ParamTwo spans from the remaining arguments to the end of the list. An empty remainder
      /// gives an empty segment.
      /// </summary>
      public Flowable BindSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
        return cframe.addBinding(new Binding(RuleSymbols.ParamTwo, new SegmentAtom(exp, Compound.nil)));
      }

      #region Method Above dotdotdotrepresentation

      public Flowable MatchSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
        Sexp exp_tmp;
        if ((exp_tmp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
        {
          exp = (Compound) exp_tmp;
          return MatchSequenceEndItem(((Compound) exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      #endregion
      #region Method Above variable11

      public Flowable MatchSequenceEndItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
        // Same test as the other matchers: a single name equal to VarName's value.
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
        {
          return cframe;
        }
        return KStream.theEmptyStream;
      }

      #endregion
      
      public override Flowable call(int label, object[] state, Sexp arg) 
        {
        Flowable ret = null;
        switch (label)
          {
          case 1:
            return MatchSequenceBody(((Compound)state[0]).cdr, ((Compound)state[1]), (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          case 0:
            // Unlike the outer call, arg here is cast directly to the frame produced by
            // MatchSequenceItem.
            return MatchSequenceStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        }
        return ret;
      }

      public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchSequenceExpression(exp, cframe, env, globals);
      }

    }

    #endregion
  }
}
