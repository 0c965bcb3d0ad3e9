/*
 * Implements four pattern-matching closures, chosen by closureid. Each one accepts an argument
 * list of exactly two elements, checks each element against fixed UpgradeSymbols with
 * WfeHelper.wfeFunctorCheckExpression, and on a match applies the value bound to
 * UpgradeSymbols.AmpDecimal or UpgradeSymbols.PercentDecimal in the closure's environment. apply
 * runs the variant's sequence matcher, which checks the first element and then flatmaps into a
 * tail step that checks the last one. The alternatives for one position are chained lazily through
 * interleave and GenericPromise. Each deferred step carries an integer label and a state array,
 * and call is the one dispatcher that resumes it, so the label, the method that creates it and the
 * casts in call must agree.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures20
{
  /// <summary>
  /// Each instance runs one chain: closureid 3 uses the unsuffixed sequence methods, 2 the B ones,
  /// 1 the C ones and 0 the D ones. Inside a chain, the letter suffixes of the helper methods do
  /// not match the variant letter, so follow the calls rather than the suffixes.
  /// </summary>
  [Serializable]
  public class StreamClosure4 : ClosureAtom
  {
    /// <summary>
    /// Resumes a deferred step whose label was given to a GenericInternalFunction or GenericPromise
    /// in this class. Labels 21-16 belong to closureid 3, 15-11 to 2, 10-5 to 1 and 4-0 to 0. State
    /// layouts are {globals} for adjoin labels, {rest, env, globals} for tail labels and {exp,
    /// cframe, env, globals} for alternative labels. Only the adjoin and tail labels read arg; the
    /// alternative labels use state alone.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable ret_val = null;
      switch (label)
      {
        case 21:
          // Label 21 is the per-element flatmap step of apply for closureid 3. The Frame at arg's
          // head is adjoined to the closure's env, written to InternalFunction.addjoinresult, and
          // the body is applied in that environment.
          InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
          return this.ApplyAdjoinedBody(InternalFunction.addjoinresult, (Globals) state[0]);
        case 20:
          // Label 20 continues EvaluateSequence after the first element matched: state[0] is the
          // rest of the list, and arg is the frame that the first check produced.
          return this.EvaluateSequenceTail((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
        case 19:
          // Labels 19 to 16 try AmpDecimal, AmpLong, AmpInteger and AmpByte for the last element,
          // after AmpCurrency was tried in EvaluateInterleaved. Each label interleaves its result
          // with a promise for the next one, and 16 ends the chain without a further promise.
          return this.EvaluateBranch((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 18, new object[]{state[0], state[1], state[2], state[3]}));
        case 18:
          // The same four-entry state is forwarded unchanged, so the next label can cast it in the
          // same order.
          return this.EvaluateOrdered((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 17, new object[]{state[0], state[1], state[2], state[3]}));
        case 17:
          return this.EvaluateChoice((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 16, new object[]{state[0], state[1], state[2], state[3]}));
        case 16:
          return this.EvaluateGuarded((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
        case 15:
          InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
          // Label 15 is the closureid 2 counterpart of label 21 and applies ApplyAdjoinedBodyB.
          return this.ApplyAdjoinedBodyB(InternalFunction.addjoinresult, (Globals) state[0]);
        case 14:
          // Label 14 requires exactly one element after the first, and that element must pass the
          // AmpDecimal check.
          return this.EvaluateSequenceTailB((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
        case 13:
          // Labels 13 to 11 try AmpLong, AmpInteger and AmpByte for the first element of closureid
          // 2, after AmpCurrency in EvaluateInterleavedB. Label 11 is last and adds no promise.
          return this.EvaluateBranchB((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 12, new object[]{state[0], state[1], state[2], state[3]}));
        case 12:
          return this.EvaluateOrderedB((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 11, new object[]{state[0], state[1], state[2], state[3]}));
        case 11:
          return this.EvaluateChoiceB((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
        case 10:
          InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
          // Label 10 is the closureid 1 adjoin step and applies ApplyAdjoinedBodyC.
          return this.ApplyAdjoinedBodyC(InternalFunction.addjoinresult, (Globals) state[0]);
        case 9:
          // Label 9 checks the single remaining element for closureid 1.
          return this.EvaluateSequenceTailC((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
        case 8:
          // Labels 8 to 5 try PercentLong, PercentInt, PercentShort and PercentByte for the last
          // element of closureid 1, after PercentDecimal in EvaluateInterleavedC.
          return this.EvaluateBranchC((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, new object[]{state[0], state[1], state[2], state[3]}));
        case 7:
          return this.EvaluateOrderedD((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 6, new object[]{state[0], state[1], state[2], state[3]}));
        case 6:
          return this.EvaluateChoiceC((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 5, new object[]{state[0], state[1], state[2], state[3]}));
        case 5:
          return this.EvaluateOrderedC((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
        case 4:
          InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
          // Label 4 is the closureid 0 adjoin step and applies ApplyAdjoinedBodyD.
          return this.ApplyAdjoinedBodyD(InternalFunction.addjoinresult, (Globals) state[0]);
        case 3:
          // Label 3 requires one remaining element that passes the PercentDecimal check.
          return this.EvaluateSequenceTailD((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
        case 2:
          // Labels 2 to 0 try PercentInt, PercentShort and PercentByte for the first element of
          // closureid 0, after PercentLong in EvaluateInterleavedD.
          return this.EvaluateBranchD((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 1, new object[]{state[0], state[1], state[2], state[3]}));
        case 1:
          return this.EvaluateOrderedE((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new object[]{state[0], state[1], state[2], state[3]}));
        case 0:
          return this.EvaluateChoiceD((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
      }
      // Reached only for a label outside 0 to 21, in which case null is returned.
      return ret_val;
    }
    
    /// <summary>
    /// Holds 3, 2, 1 or 0 to choose the branch in apply; getcopy passes it on to the copy.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Only env goes to the base ClosureAtom; globals is not stored, and later steps take globals
    /// from apply's argument instead.
    /// </summary>
    public StreamClosure4(int cid, Environment env, Globals globals) : base(env)
    {
      this.closureid = cid;
    }
    
    /// <summary>
    /// When exp is UpgradeSymbols.Callxoperator (compared by reference), every element of the match
    /// stream goes through flatmap to the body. For any other exp, only the head of the stream is
    /// used, so the body runs once and further matches are dropped. With no match, Callxoperator
    /// yields the empty stream, a SymbolAtom exp is returned unchanged, and anything else, null
    /// included, throws OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable ret_val = null;
      Flowable _t = null;
      switch (this.closureid)
      {
        case 3:
          _t = this.EvaluateSequence(args, env, globals);
          if (_t != KStream.theEmptyStream)
          {
            // Non-Callxoperator form: only the first match is adjoined, and the body runs in that
            // environment.
            if (exp != UpgradeSymbols.Callxoperator)
            {
              ret_val = this.ApplyAdjoinedBody(env.adjoin((Frame) (object) _t.getHead()), globals);
            }
            else
            {
              // Label 21 resumes in call and performs the same adjoin and body application for
              // each element of _t.
              ret_val = _t.flatmap(new GenericInternalFunction(this, 21, new object[]{globals}));
            }
          }
          break;
        case 2:
          _t = this.EvaluateSequenceB(args, env, globals);
          if (_t != KStream.theEmptyStream)
          {
            if (exp != UpgradeSymbols.Callxoperator)
            {
              ret_val = this.ApplyAdjoinedBodyB(env.adjoin((Frame) (object) _t.getHead()), globals);
            }
            else
            {
              ret_val = _t.flatmap(new GenericInternalFunction(this, 15, new object[]{globals}));
            }
          }
          break;
        case 1:
          _t = this.EvaluateSequenceC(args, env, globals);
          if (_t != KStream.theEmptyStream)
          {
            if (exp != UpgradeSymbols.Callxoperator)
            {
              ret_val = this.ApplyAdjoinedBodyC(env.adjoin((Frame) (object) _t.getHead()), globals);
            }
            else
            {
              ret_val = _t.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
            }
          }
          break;
        case 0:
          _t = this.EvaluateSequenceD(args, env, globals);
          if (_t != KStream.theEmptyStream)
          {
            if (exp != UpgradeSymbols.Callxoperator)
            {
              ret_val = this.ApplyAdjoinedBodyD(env.adjoin((Frame) (object) _t.getHead()), globals);
            }
            else
            {
              ret_val = _t.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
            }
          }
          break;
      }
      // Checked after the switch so that all four variants share one failure path. A closureid
      // outside 0 to 3 leaves _t null, skips this block and returns null.
      if (_t == KStream.theEmptyStream)
      {
        if (exp == UpgradeSymbols.Callxoperator)
        {
          ret_val = KStream.theEmptyStream;
        }
        else
        {
          if (exp is SymbolAtom)
          {
            ret_val = exp;
          }
          else
          {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return ret_val;
    }
    
    /// <summary>
    /// Matcher for closureid 3. Starting from the empty PairFrame.nil, it checks the first element
    /// against AmpDecimal and then flatmaps into label 20. Example: take a two-element list whose
    /// first element passes AmpDecimal with a nil cdr and whose second passes only AmpLong.
    /// EvaluateFunctorCallE yields PairFrame.nil, label 20 calls EvaluateSequenceTail, the
    /// AmpCurrency and AmpDecimal checks give empty streams, and the label 18 promise yields the
    /// frame.
    /// </summary>
    public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return this.EvaluateFunctorCallE(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        // An empty args list fails at once, and apply then takes its failure path.
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// exp is the list after the first element and must hold exactly one element, so lists of one
    /// element or of three or more give the empty stream.
    /// </summary>
    public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
      {
        return this.EvaluateInterleaved(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tries AmpCurrency first and interleaves the result with a label 19 promise for the remaining
    /// alternatives, so later checks run only when the stream asks for more. The state order exp,
    /// cframe, env, globals must match the casts in call.
    /// </summary>
    public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe_sup = cframe;
      Flowable ret_val = null;
      ret_val = this.EvaluateFunctorCallD(exp, cframe, env, globals);
      return ret_val.interleave(new GenericPromise(this, 19, new object[]{exp, cframe_sup, env, globals}));
    }
    
    /// <summary>
    /// Last alternative of the closureid 3 chain (label 16): the AmpByte check.
    /// </summary>
    public Flowable EvaluateGuarded(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCall(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 17 alternative: the AmpInteger check.
    /// </summary>
    public Flowable EvaluateChoice(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallAlt(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 18 alternative: the AmpLong check.
    /// </summary>
    public Flowable EvaluateOrdered(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallB(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 19 alternative: the AmpDecimal check.
    /// </summary>
    public Flowable EvaluateBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallC(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches only when WfeHelper.wfeFunctorCheckExpression returns non-null for AmpByte. The
    /// returned value replaces exp and is cast to Compound, and its cdr must be nil. No bindings
    /// are added; the incoming frame passes through unchanged.
    /// </summary>
    public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
      {
        return this.ReturnFrameIfEnd(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Returns cframe itself as the Flowable result when exp is nil, and the empty stream
    /// otherwise. Every ReturnFrameIfEnd variant below behaves the same way.
    /// </summary>
    public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpInteger check, the same shape as EvaluateFunctorCall.
    /// </summary>
    public Flowable EvaluateFunctorCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
      {
        return this.ReturnFrameIfEndAlt(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndAlt(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpLong check.
    /// </summary>
    public Flowable EvaluateFunctorCallB(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
      {
        return this.ReturnFrameIfEndB(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndB(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpDecimal check, reached through EvaluateBranch.
    /// </summary>
    public Flowable EvaluateFunctorCallC(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDecimal)) != null)
      {
        return this.ReturnFrameIfEndC(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndC(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpCurrency check, the first alternative that EvaluateInterleaved tries.
    /// </summary>
    public Flowable EvaluateFunctorCallD(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
      {
        return this.ReturnFrameIfEndD(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndD(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpDecimal check like EvaluateFunctorCallC, used on the first element in EvaluateSequence.
    /// </summary>
    public Flowable EvaluateFunctorCallE(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDecimal)) != null)
      {
        return this.ReturnFrameIfEndE(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndE(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Looks up AmpDecimal in the environment built by adjoining the matched frame and applies it
    /// with a nil argument list and a null exp.
    /// </summary>
    public Flowable ApplyAdjoinedBody(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.AmpDecimal).apply(Compound.nil, null, globals);
    }
    
    /// <summary>
    /// Matcher for closureid 2. The first element may pass AmpCurrency, AmpLong, AmpInteger or
    /// AmpByte, and label 14 requires exactly one more element, which must pass AmpDecimal. This is
    /// the closureid 3 pattern with AmpDecimal moved to the last position.
    /// </summary>
    public Flowable EvaluateSequenceB(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return this.EvaluateInterleavedB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// As in EvaluateSequenceTail, exactly one element must remain.
    /// </summary>
    public Flowable EvaluateSequenceTailB(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
      {
        return this.EvaluateHeadB(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpDecimal check on the last element of closureid 2.
    /// </summary>
    public Flowable EvaluateHeadB(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpDecimal)) != null)
      {
        return this.ReturnFrameIfEndF(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndF(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tries AmpCurrency first, then a label 13 promise chains AmpLong, AmpInteger and AmpByte.
    /// </summary>
    public Flowable EvaluateInterleavedB(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe_sup = cframe;
      Flowable ret_val = null;
      ret_val = this.EvaluateFunctorCallI(exp, cframe, env, globals);
      return ret_val.interleave(new GenericPromise(this, 13, new object[]{exp, cframe_sup, env, globals}));
    }
    
    /// <summary>
    /// Label 11 alternative: the AmpByte check.
    /// </summary>
    public Flowable EvaluateChoiceB(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallF(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 12 alternative: the AmpInteger check.
    /// </summary>
    public Flowable EvaluateOrderedB(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallG(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 13 alternative: the AmpLong check.
    /// </summary>
    public Flowable EvaluateBranchB(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallH(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// AmpByte check.
    /// </summary>
    public Flowable EvaluateFunctorCallF(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
      {
        return this.ReturnFrameIfEndG(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndG(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpInteger check.
    /// </summary>
    public Flowable EvaluateFunctorCallG(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
      {
        return this.ReturnFrameIfEndH(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndH(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpLong check.
    /// </summary>
    public Flowable EvaluateFunctorCallH(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
      {
        return this.ReturnFrameIfEndI(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndI(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// AmpCurrency check, tried first in EvaluateInterleavedB.
    /// </summary>
    public Flowable EvaluateFunctorCallI(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
      {
        return this.ReturnFrameIfEndJ(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndJ(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same lookup and call as ApplyAdjoinedBody.
    /// </summary>
    public Flowable ApplyAdjoinedBodyB(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.AmpDecimal).apply(Compound.nil, null, globals);
    }
    
    /// <summary>
    /// Matcher for closureid 1, the closureid 3 pattern with Percent symbols. The first element
    /// must pass PercentDecimal, and the last may pass PercentDecimal, PercentLong, PercentInt,
    /// PercentShort or PercentByte.
    /// </summary>
    public Flowable EvaluateSequenceC(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return this.EvaluateFunctorCallO(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly one element must follow the first.
    /// </summary>
    public Flowable EvaluateSequenceTailC(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
      {
        return this.EvaluateInterleavedC(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tries PercentDecimal first, then a label 8 promise chains the other Percent checks.
    /// </summary>
    public Flowable EvaluateInterleavedC(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe_sup = cframe;
      Flowable ret_val = null;
      ret_val = this.EvaluateFunctorCallN(exp, cframe, env, globals);
      return ret_val.interleave(new GenericPromise(this, 8, new object[]{exp, cframe_sup, env, globals}));
    }
    
    /// <summary>
    /// Label 5 alternative, the last in the chain: the PercentByte check.
    /// </summary>
    public Flowable EvaluateOrderedC(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallJ(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 6 alternative: the PercentShort check.
    /// </summary>
    public Flowable EvaluateChoiceC(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallK(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 7 alternative: the PercentInt check.
    /// </summary>
    public Flowable EvaluateOrderedD(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallL(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 8 alternative: the PercentLong check.
    /// </summary>
    public Flowable EvaluateBranchC(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallM(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// PercentByte check.
    /// </summary>
    public Flowable EvaluateFunctorCallJ(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
      {
        return this.ReturnFrameIfEndK(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndK(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentShort check.
    /// </summary>
    public Flowable EvaluateFunctorCallK(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
      {
        return this.ReturnFrameIfEndL(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndL(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentInt check.
    /// </summary>
    public Flowable EvaluateFunctorCallL(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
      {
        return this.ReturnFrameIfEndM(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndM(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentLong check.
    /// </summary>
    public Flowable EvaluateFunctorCallM(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong)) != null)
      {
        return this.ReturnFrameIfEndN(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndN(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentDecimal check for the last element.
    /// </summary>
    public Flowable EvaluateFunctorCallN(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal)) != null)
      {
        return this.ReturnFrameIfEndO(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndO(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentDecimal check for the first element, called from EvaluateSequenceC.
    /// </summary>
    public Flowable EvaluateFunctorCallO(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal)) != null)
      {
        return this.ReturnFrameIfEndP(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndP(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Looks up PercentDecimal in the adjoined environment and applies it with no arguments.
    /// </summary>
    public Flowable ApplyAdjoinedBodyC(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.PercentDecimal).apply(Compound.nil, null, globals);
    }
    
    /// <summary>
    /// Matcher for closureid 0, the closureid 2 pattern with Percent symbols. The first element may
    /// pass PercentLong, PercentInt, PercentShort or PercentByte, and the last must pass
    /// PercentDecimal.
    /// </summary>
    public Flowable EvaluateSequenceD(Compound exp, Environment env, Globals globals)
    {
      Frame cframe = PairFrame.nil;
      if (exp != Compound.nil)
      {
        return this.EvaluateInterleavedD(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly one element must follow the first.
    /// </summary>
    public Flowable EvaluateSequenceTailD(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp != Compound.nil && (exp.cdr == Compound.nil)))
      {
        return this.EvaluateHeadD(exp.car, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentDecimal check on the last element.
    /// </summary>
    public Flowable EvaluateHeadD(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentDecimal)) != null)
      {
        return this.ReturnFrameIfEndQ(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndQ(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Tries PercentLong first, then a label 2 promise chains PercentInt, PercentShort and
    /// PercentByte.
    /// </summary>
    public Flowable EvaluateInterleavedD(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame cframe_sup = cframe;
      Flowable ret_val = null;
      ret_val = this.EvaluateFunctorCallS(exp, cframe, env, globals);
      return ret_val.interleave(new GenericPromise(this, 2, new object[]{exp, cframe_sup, env, globals}));
    }
    
    /// <summary>
    /// Label 0 alternative: the PercentByte check, the end of the chain.
    /// </summary>
    public Flowable EvaluateChoiceD(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallP(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 1 alternative: the PercentShort check.
    /// </summary>
    public Flowable EvaluateOrderedE(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallQ(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Label 2 alternative: the PercentInt check.
    /// </summary>
    public Flowable EvaluateBranchD(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateFunctorCallR(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// PercentByte check.
    /// </summary>
    public Flowable EvaluateFunctorCallP(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
      {
        return this.ReturnFrameIfEndR(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndR(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentShort check.
    /// </summary>
    public Flowable EvaluateFunctorCallQ(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
      {
        return this.ReturnFrameIfEndS(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndS(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentInt check.
    /// </summary>
    public Flowable EvaluateFunctorCallR(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
      {
        return this.ReturnFrameIfEndT(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndT(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// PercentLong check.
    /// </summary>
    public Flowable EvaluateFunctorCallS(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong)) != null)
      {
        return this.ReturnFrameIfEndU(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ReturnFrameIfEndU(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same lookup and call as ApplyAdjoinedBodyC.
    /// </summary>
    public Flowable ApplyAdjoinedBodyD(Environment env, Globals globals)
    {
      return env.lookupVariable(UpgradeSymbols.PercentDecimal).apply(Compound.nil, null, globals);
    }
    
    /// <summary>
    /// Builds a new instance of the same variant bound to env. Passing null for globals has no
    /// effect, because the constructor does not store it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new StreamClosure4(closureid, env, null);
    }
  }
}
