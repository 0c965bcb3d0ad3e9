/*
 * Rewrites an operator call's argument list by finding the first item whose head is the
 * ConditionalOperator, wrapping that item's rebuilt call in a ParenOperator call, and applying one
 * of four operators to the new list. closureid picks the family: 3 uses AndAlsoOperator, 2
 * AndOperator, 1 OrElseOperator and 0 OrOperator. Each family repeats the same chain of Run,
 * Conjoin, Evaluate, Bind and Join methods. The search lazily yields frames binding S1 (items
 * before the match), Func2 (its head), S3 (its other items) and S2 (items after it), which Join
 * reads back through the closure's environment adjoined with a frame. Deferred steps are
 * GenericInternalFunction and GenericPromise objects that re-enter this object through call with a
 * numeric label, so each label must stay matched to its case there.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
  /// <summary>
  /// Serializable closure whose behaviour depends only on closureid and on the environment held by
  /// the ClosureAtom base.
  /// </summary>
  [Serializable] 
  public class QueryClosure2 : ClosureAtom
  {
    /// <summary>
    /// Selects the family in apply. A value outside 0 to 3 reaches no case, so matches stays null,
    /// never equals theEmptyStream, and apply returns null.
    /// </summary>
    public int closureid = 0 ;
    /// <summary>
    /// The globals argument is not stored, which is why getcopy can pass null for it.
    /// </summary>
    public QueryClosure2( int cid, Environment env, Globals globals ) : base(env) 
      {
      closureid = cid ;
      }
    /// <summary>
    /// Runs the chosen family's search over args. If exp is not CallXOperator, only the first match
    /// frame is rewritten and returned. If it is, every match is rewritten through flatmap. With no
    /// match, CallXOperator gives theEmptyStream, a SymbolAtom exp is returned as it stands, and
    /// any other exp raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply( Compound args, Flowable exp, Globals globals ) 
      {
      Flowable result = null;
      Flowable matches = null;
      switch (closureid)
      {
      // Rule family: per-match joins come back through call label 11.
      case 3:
        matches = RunRule(args, env, globals) ;
        if ((object)matches != (object)KStream.theEmptyStream) 
          {
          // exp is compared by reference with the CallXOperator symbol object, not by structure.
          if ((object)exp != (object)Symbols.CallXOperator) 
            {
            // Only getHead is forced here, so later matches in the interleaved stream need not be
            // computed for a single result.
            result = JoinRuleResults(env.adjoin((Frame)matches.getHead()), globals);
            }
          else 
            {
            // Each match frame reaches call as arg under label 11, with globals as state[0].
            result = matches.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
            }
          }
        break;
      // Goal family, using label 8 for per-match joins.
      case 2:
        matches = RunGoal(args, env, globals) ;
        if ((object)matches != (object)KStream.theEmptyStream) 
          {
          if ((object)exp != (object)Symbols.CallXOperator) 
            {
            result = JoinGoalResults(env.adjoin((Frame)matches.getHead()), globals);
            }
          else 
            {
            result = matches.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
            }
          }
        break;
      // Assertion family, using label 5 for per-match joins.
      case 1:
        matches = RunAssertion(args, env, globals) ;
        if ((object)matches != (object)KStream.theEmptyStream) 
          {
          if ((object)exp != (object)Symbols.CallXOperator) 
            {
            result = JoinAssertionResults(env.adjoin((Frame)matches.getHead()), globals);
            }
          else 
            {
            result = matches.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
            }
          }
        break;
      // Pattern family, using label 2 for per-match joins.
      case 0:
        matches = RunPattern(args, env, globals) ;
        if ((object)matches != (object)KStream.theEmptyStream) 
          {
          if ((object)exp != (object)Symbols.CallXOperator) 
            {
            result = JoinPatternResults(env.adjoin((Frame)matches.getHead()), globals);
            }
          else 
            {
            result = matches.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
            }
          }
        break;
      }
      // When no item matches, Conjoin ends by returning theEmptyStream itself, which is what this
      // reference test detects.
      if ((object)matches == (object)KStream.theEmptyStream) 
        {
        if ((object)exp == (object)Symbols.CallXOperator) 
          {
          result = KStream.theEmptyStream;
          }
        else if (exp is SymbolAtom) 
          {
          // A bare symbol that finds no match is passed through unchanged.
          result = exp;
          }
        else 
          {
          throw (new OutOfTheLanguageException(exp)) ;
          }
        }
      return result;
      }
    /// <summary>
    /// Entry point for the deferred steps built in this class. label picks the step, state holds
    /// the values captured when the step was created, and arg is the frame the stream supplies.
    /// </summary>
    public override Flowable call( int label, object[] state, Sexp arg ) 
      {
      Flowable result = null;
      switch (label)
      {
      case 11:
        // The adjoined environment is written to the static InternalFunction.addjoinresult and
        // read back from it on the next line, so that field is shared by every caller of these
        // join steps.
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = JoinRuleResults(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      // Promise continuation from ConjoinRuleClauses. state[0] is the list position where a match
      // was found, so taking cdr resumes the search after that item, with the original iseg and
      // the startFrame that has no S1 yet.
      case 10:
        result = ConjoinRuleClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      // Flatmap step from EvaluateRuleClauses. arg is a frame with S1, Func2 and S3 bound, and
      // state[0] is the tail after the matched item, which becomes S2.
      case 9:
        result = RunRuleSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      // Labels 8, 7 and 6 repeat 11, 10 and 9 for the goal family, as 5, 4, 3 do for assertions
      // and 2, 1, 0 for patterns.
      case 8:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = JoinGoalResults(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 7:
        result = ConjoinGoalClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 6:
        result = RunGoalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 5:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = JoinAssertionResults(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 4:
        result = ConjoinAssertionClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 3:
        result = RunAssertionSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      case 2:
        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
        result = JoinPatternResults(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
      case 1:
        result = ConjoinPatternClauses(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
      case 0:
        result = RunPatternSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      }
      return result;
      }
    /// <summary>
    /// Makes a closure of the same family over the given env. globals is not kept, so null is
    /// passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) 
      {
      return (ClosureAtom)(new QueryClosure2(closureid, env, null)) ;
      }
    /// <summary>
    /// Starts from an empty frame with iseg equal to exp, so S1 begins as an empty segment.
    /// </summary>
    public Flowable RunRule( Compound exp, Environment env, Globals globals ) 
      {
      Frame startFrame = PairFrame.nil ;
      return ConjoinRuleClauses(exp, exp, startFrame, env, globals);
      }
    /// <summary>
    /// Tries each item from exp onward as the conditional item and returns the first non-empty
    /// result interleaved with a promise to search the rest. Example, assuming wfeCheckExpression
    /// returns each item: for args a (Cond x y) b, with Cond the ConditionalOperator, the pass at a
    /// yields nothing. exp and the end of seg then move on, so S1 covers a. The next pass binds
    /// Func2 to Cond, S3 to x y and, through label 9, S2 to b. JoinRuleResults then applies AndAlso
    /// to a, the Paren call around Cond over x y, and b.
    /// </summary>
    public Flowable ConjoinRuleClauses( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      Flowable results;
      Flowable x;
      // Kept before S1 is added, so the continuation can bind a fresh S1 instead of stacking a
      // second one onto this frame.
      Frame startFrame = cframe;
      // One SegmentAtom, from iseg up to exp, is shared with the frame. setEnd below mutates it,
      // so S1 in cframe follows the current split without building a new frame.
      SegmentAtom seg = new SegmentAtom(iseg, exp) ;
      cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)seg));
      // Each pass moves the split point one item to the right.
      while ((object)exp != (object)Compound.nil) {
        results = EvaluateRuleClauses(exp, cframe, env, globals) ;
        if ((object)results != (object)KStream.theEmptyStream) 
          {
          x = results;
          // The promise captures exp at the match, not its tail. Label 10 applies cdr, so on
          // resumption the matched item falls into S1.
          GenericPromise promise = new GenericPromise(this, 10, new object[] { exp, iseg, startFrame, env, globals }) ;
          return x.interleave(promise);
          }
        exp = exp.cdr;
        seg.setEnd(exp);
        }
      // Reached only when exp is Compound.nil, where EvaluateRuleClauses returns theEmptyStream
      // itself.
      return EvaluateRuleClauses(exp, cframe, env, globals);
      }
    /// <summary>
    /// Evaluates only the item at exp.car. Each frame it yields is passed through label 9 together
    /// with exp.cdr, so the rest of the list is bound as S2.
    /// </summary>
    public Flowable EvaluateRuleClauses( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp != (object)Compound.nil) {
        Flowable results = EvaluateRuleExpression(exp.car, cframe, env, globals) ;
        GenericInternalFunction next = new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }) ;
        return results.flatmap(next);
        }
      return KStream.theEmptyStream ;
      }
    public Flowable RunRuleSegment( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      return BindRuleSegment(exp, exp, cframe, env, globals);
      }
    /// <summary>
    /// Binds S2 to the segment from exp to Compound.nil and returns the extended frame as the
    /// result stream.
    /// </summary>
    public Flowable BindRuleSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    /// <summary>
    /// A null from wfeCheckExpression counts as no match. Any other result is cast to Compound,
    /// which throws if it is not one.
    /// </summary>
    public Flowable EvaluateRuleExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) 
      {
      exp = WfeHelper.wfeCheckExpression(exp) ;
      if ((object)exp != (object)null) {
        return EvaluateRuleBody((Compound)exp, cframe, env, globals);
        }
      return KStream.theEmptyStream ;
      }
    /// <summary>
    /// An item matches only when its head equals ConditionalOperator, either directly or as the
    /// expression inside a typed expression. An empty list, or any other head, gives
    /// theEmptyStream.
    /// </summary>
    public Flowable EvaluateRuleBody( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp == (object)Compound.nil) 
        {
        return KStream.theEmptyStream;
        }
      if (!(exp.car.equalp((Sexp)Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)Symbols.ConditionalOperator))) 
        {
        return KStream.theEmptyStream;
        }
      // Func2 keeps the head as written, typed wrapper included, so the rebuilt call uses that
      // same head.
      cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp.car));
      exp = exp.cdr;
      // The matched list's remaining items become S3.
      return BindRuleRemainder(exp, exp, cframe, env, globals);
      }
    public Flowable BindRuleRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    /// <summary>
    /// Applies AndAlsoOperator to a list made of S1's items, then one new item, then S2's items.
    /// The new item is ParenOperator applied to a one-item list holding Func2 applied to S3's
    /// items. Every name is looked up in env, so the adjoined frame must bind S1, S2, S3 and Func2,
    /// and env must supply the operator symbols.
    /// </summary>
    public Flowable JoinRuleResults( Environment env, Globals globals ) 
      {
      return env.lookupVariable(Symbols.AndAlsoOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
      }
    /// <summary>
    /// Goal family: the same search as RunRule, resuming through label 7 and binding S2 through
    /// label 6.
    /// </summary>
    public Flowable RunGoal( Compound exp, Environment env, Globals globals ) 
      {
      Frame startFrame = PairFrame.nil ;
      return ConjoinGoalClauses(exp, exp, startFrame, env, globals);
      }
    /// <summary>
    /// Same split-and-resume loop as ConjoinRuleClauses; its promise uses label 7.
    /// </summary>
    public Flowable ConjoinGoalClauses( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      Flowable results;
      Flowable x;
      Frame startFrame = cframe;
      SegmentAtom seg = new SegmentAtom(iseg, exp) ;
      cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)seg));
      while ((object)exp != (object)Compound.nil) {
        results = EvaluateGoalClauses(exp, cframe, env, globals) ;
        if ((object)results != (object)KStream.theEmptyStream) 
          {
          x = results;
          GenericPromise promise = new GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }) ;
          return x.interleave(promise);
          }
        exp = exp.cdr;
        seg.setEnd(exp);
        }
      return EvaluateGoalClauses(exp, cframe, env, globals);
      }
    /// <summary>
    /// Flatmaps each frame through call label 6.
    /// </summary>
    public Flowable EvaluateGoalClauses( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp != (object)Compound.nil) {
        Flowable results = EvaluateGoalExpression(exp.car, cframe, env, globals) ;
        GenericInternalFunction next = new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }) ;
        return results.flatmap(next);
        }
      return KStream.theEmptyStream ;
      }
    public Flowable RunGoalSegment( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      return BindGoalSegment(exp, exp, cframe, env, globals);
      }
    public Flowable BindGoalSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    public Flowable EvaluateGoalExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) 
      {
      exp = WfeHelper.wfeCheckExpression(exp) ;
      if ((object)exp != (object)null) {
        return EvaluateGoalBody((Compound)exp, cframe, env, globals);
        }
      return KStream.theEmptyStream ;
      }
    public Flowable EvaluateGoalBody( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp == (object)Compound.nil) 
        {
        return KStream.theEmptyStream;
        }
      if (!(exp.car.equalp((Sexp)Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)Symbols.ConditionalOperator))) 
        {
        return KStream.theEmptyStream;
        }
      cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp.car));
      exp = exp.cdr;
      return BindGoalRemainder(exp, exp, cframe, env, globals);
      }
    public Flowable BindGoalRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    /// <summary>
    /// Same rebuild as JoinRuleResults, but applies AndOperator.
    /// </summary>
    public Flowable JoinGoalResults( Environment env, Globals globals ) 
      {
      return env.lookupVariable(Symbols.AndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
      }
    /// <summary>
    /// Assertion family: resumes through label 4 and binds S2 through label 3.
    /// </summary>
    public Flowable RunAssertion( Compound exp, Environment env, Globals globals ) 
      {
      Frame startFrame = PairFrame.nil ;
      return ConjoinAssertionClauses(exp, exp, startFrame, env, globals);
      }
    /// <summary>
    /// Same loop as ConjoinRuleClauses; its promise uses label 4.
    /// </summary>
    public Flowable ConjoinAssertionClauses( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      Flowable results;
      Flowable x;
      Frame startFrame = cframe;
      SegmentAtom seg = new SegmentAtom(iseg, exp) ;
      cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)seg));
      while ((object)exp != (object)Compound.nil) {
        results = EvaluateAssertionClauses(exp, cframe, env, globals) ;
        if ((object)results != (object)KStream.theEmptyStream) 
          {
          x = results;
          GenericPromise promise = new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }) ;
          return x.interleave(promise);
          }
        exp = exp.cdr;
        seg.setEnd(exp);
        }
      return EvaluateAssertionClauses(exp, cframe, env, globals);
      }
    /// <summary>
    /// Flatmaps each frame through call label 3.
    /// </summary>
    public Flowable EvaluateAssertionClauses( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp != (object)Compound.nil) {
        Flowable results = EvaluateAssertionExpression(exp.car, cframe, env, globals) ;
        GenericInternalFunction next = new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }) ;
        return results.flatmap(next);
        }
      return KStream.theEmptyStream ;
      }
    public Flowable RunAssertionSegment( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      return BindAssertionSegment(exp, exp, cframe, env, globals);
      }
    public Flowable BindAssertionSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    public Flowable EvaluateAssertionExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) 
      {
      exp = WfeHelper.wfeCheckExpression(exp) ;
      if ((object)exp != (object)null) {
        return EvaluateAssertionBody((Compound)exp, cframe, env, globals);
        }
      return KStream.theEmptyStream ;
      }
    public Flowable EvaluateAssertionBody( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp == (object)Compound.nil) 
        {
        return KStream.theEmptyStream;
        }
      if (!(exp.car.equalp((Sexp)Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)Symbols.ConditionalOperator))) 
        {
        return KStream.theEmptyStream;
        }
      cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp.car));
      exp = exp.cdr;
      return BindAssertionRemainder(exp, exp, cframe, env, globals);
      }
    public Flowable BindAssertionRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    /// <summary>
    /// Same rebuild as JoinRuleResults, but applies OrElseOperator.
    /// </summary>
    public Flowable JoinAssertionResults( Environment env, Globals globals ) 
      {
      return env.lookupVariable(Symbols.OrElseOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
      }
    /// <summary>
    /// Pattern family: resumes through label 1 and binds S2 through label 0.
    /// </summary>
    public Flowable RunPattern( Compound exp, Environment env, Globals globals ) 
      {
      Frame startFrame = PairFrame.nil ;
      return ConjoinPatternClauses(exp, exp, startFrame, env, globals);
      }
    /// <summary>
    /// Same loop as ConjoinRuleClauses; its promise uses label 1.
    /// </summary>
    public Flowable ConjoinPatternClauses( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      Flowable results;
      Flowable x;
      Frame startFrame = cframe;
      SegmentAtom seg = new SegmentAtom(iseg, exp) ;
      cframe = cframe.addBinding(new Binding(Symbols.S1, (Flowable)seg));
      while ((object)exp != (object)Compound.nil) {
        results = EvaluatePatternClauses(exp, cframe, env, globals) ;
        if ((object)results != (object)KStream.theEmptyStream) 
          {
          x = results;
          GenericPromise promise = new GenericPromise(this, 1, new object[] { exp, iseg, startFrame, env, globals }) ;
          return x.interleave(promise);
          }
        exp = exp.cdr;
        seg.setEnd(exp);
        }
      return EvaluatePatternClauses(exp, cframe, env, globals);
      }
    /// <summary>
    /// Flatmaps each frame through call label 0.
    /// </summary>
    public Flowable EvaluatePatternClauses( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp != (object)Compound.nil) {
        Flowable results = EvaluatePatternExpression(exp.car, cframe, env, globals) ;
        GenericInternalFunction next = new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }) ;
        return results.flatmap(next);
        }
      return KStream.theEmptyStream ;
      }
    public Flowable RunPatternSegment( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      return BindPatternSegment(exp, exp, cframe, env, globals);
      }
    public Flowable BindPatternSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S2, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    public Flowable EvaluatePatternExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) 
      {
      exp = WfeHelper.wfeCheckExpression(exp) ;
      if ((object)exp != (object)null) {
        return EvaluatePatternBody((Compound)exp, cframe, env, globals);
        }
      return KStream.theEmptyStream ;
      }
    /// <summary>
    /// Same head test as EvaluateRuleBody.
    /// </summary>
    public Flowable EvaluatePatternBody( Compound exp, Frame cframe, Environment env, Globals globals ) 
      {
      if ((object)exp == (object)Compound.nil) 
        {
        return KStream.theEmptyStream;
        }
      if (!(exp.car.equalp((Sexp)Symbols.ConditionalOperator) || exp.car.typedExpressionp() && exp.car.getExpression().equalp((Sexp)Symbols.ConditionalOperator))) 
        {
        return KStream.theEmptyStream;
        }
      cframe = cframe.addBinding(new Binding(Symbols.Func2, (Flowable)exp.car));
      exp = exp.cdr;
      return BindPatternRemainder(exp, exp, cframe, env, globals);
      }
    public Flowable BindPatternRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
      {
      return cframe = cframe.addBinding(new Binding(Symbols.S3, (Flowable)(new SegmentAtom(exp, (Compound)Compound.nil))));
      }
    /// <summary>
    /// Same rebuild as JoinRuleResults, but applies OrOperator.
    /// </summary>
    public Flowable JoinPatternResults( Environment env, Globals globals ) 
      {
      return env.lookupVariable(Symbols.OrOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
      }
    }
}
