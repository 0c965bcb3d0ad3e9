/*
 * Decides whether an s-expression fits the SqlItemExpression type by building a lazy stream of
 * binding frames, one per way it matches, where the shared empty stream means no match. smatch
 * starts from an empty frame, and MatchAll merges three alternatives. The first is a list headed
 * by one of thirteen arithmetic, logical or comparison operator symbols, with the remaining items
 * bound to S. The second is a list headed by MathRound, StringLength or StringSubstring whose
 * arguments are searched position by position, binding S0 to the items before an accepted element
 * and S1 to those after it; the third is any expression AMHelper.isType accepts as RDatetimeMath.
 * Deferred alternatives travel as GenericPromise objects and flatmap continuations as
 * GenericInternalFunction objects, each holding an integer label and an object array, and call
 * casts that array back to the arguments of the method the label stands for, so labels and array
 * order must stay in step with call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
  /// <summary>
  /// Registered in its environment by the constructor under ParserSymbols.SqlItemExpression;
  /// matching enters through smatch, and each deferred step created here re-enters through call.
  /// </summary>
  [Serializable]
  public class ExpressionMatcher : Property
  {
    #region GenericInternalFunction MatchAll ()
    /// <summary>
    /// Tries the operator-headed list form first and hands the checked-expression form and the
    /// RDatetimeMath type check to label 19, so interleave merges the results of all three into one
    /// stream.
    /// </summary>
    public Flowable MatchAll(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      #region Private variables declaration
      // Keeps the incoming frame for the deferred alternatives, which must start from the same
      // frame as the first one.
      Frame fExp = cframe;
      Flowable result = null;
      #endregion
      result = MatchSubexpression(exp, cframe, env, globals);
      return result.interleave(new GenericPromise(this, 19, new Object[]{exp, fExp, env, globals}));
    }
    #endregion
    #region GenericInternalFunction MatchTypeCheck ()
    /// <summary>
    /// Third alternative, reached through label 18: when exp has the RDatetimeMath type in env the
    /// unchanged frame is the success result, otherwise no frames are produced.
    /// </summary>
    public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(AMHelper.isType(ParserSymbols.RDatetimeMath, exp, env, globals)))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion

    #region GenericInternalFunction MatchEntry ()
    /// <summary>
    /// Second alternative, reached through label 19; it only forwards to MatchCheckedExpression and
    /// adds no bindings itself.
    /// </summary>
    public Flowable MatchEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchCheckedExpression(exp, cframe, env, globals);
    }
    #endregion
    #region GenericInternalFunction MatchCheckedExpression ()
    public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null from wfeCheckExpression rejects exp; otherwise the value it returns, not the
      // original exp, is matched as a list.
      if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return MatchCompoundList((Compound)exp, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    #endregion
    #region GenericInternalFunction MatchCompoundList ()
    /// <summary>
    /// Tests the head against MathRound, StringLength and StringSubstring, then for each frame that
    /// test yields continues with the argument list through label 17. An empty list has no head, so
    /// it yields no frames.
    /// </summary>
    public Flowable MatchCompoundList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(object.ReferenceEquals(exp, Compound.nil)))
      {
        return MatchFirstBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new Object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    #endregion
    #region GenericInternalFunction MatchSegmentList (Frame arg)
    /// <summary>
    /// Reached through label 17 with a frame from the head test; the segment start and the scan
    /// position both begin at the first argument, so S0 starts out empty.
    /// </summary>
    public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchSegmentPrefix(exp, exp, cframe, env, globals);
    }
    #endregion
    #region GenericInternalFunction MatchSegmentPrefix ()
    /// <summary>
    /// Scans exp for the first element MatchArguments accepts, with S0 covering iseg up to that
    /// element. On a hit it returns those frames interleaved with a deferred retry from the next
    /// position, so later positions are still explored; on a miss it moves on. Example: for
    /// arguments (a b) where a is accepted, the first frames bind S0 to () and S1 to (b), and the
    /// retry then tests b with S0 = (a) and S1 = ().
    /// </summary>
    public Flowable MatchSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      #region Private variables declaration
      Frame fExp = cframe;
      Flowable result = null;
      // A single SegmentAtom runs from iseg to exp; since it is placed in the frame before the
      // loop, moving its end later changes the S0 binding without building a new frame.
      SegmentAtom capturedSegment = new SegmentAtom(iseg, exp);
      #endregion
      // cframe now carries S0, while fExp still holds the frame from before this binding, which
      // the retry needs because it binds its own fresh segment.
      cframe = cframe.addBinding(new Binding(ParserSymbols.S0, capturedSegment));
      while (exp != Compound.nil)
      {
        // Failure is recognised by reference to the shared empty stream, so any other result
        // counts as a hit and ends the scan.
        if ((result = MatchArguments(exp, cframe, env, globals)) != KStream.theEmptyStream)
        {
          // Label 16 restarts from exp.cdr with the same segment start and the frame without S0,
          // which lengthens S0 by the element just accepted.
          return result.interleave(new GenericPromise(this, 16, new Object[]{exp, iseg, fExp, env, globals}));
        }
        exp = exp.cdr;
        // The end moves to the new position so S0 now also covers the element just rejected.
        capturedSegment.setEnd(exp);
      }
      // Reached only when exp is nil, where MatchArguments yields the empty stream, so a list with
      // no accepted element produces no frames.
      return MatchArguments(exp, cframe, env, globals);
    }
    #endregion
    #region GenericInternalFunction MatchArguments ()
    /// <summary>
    /// Tests the element at the current position and, for each frame it yields, binds everything
    /// after it to S1 through label 15; a nil position yields no frames.
    /// </summary>
    public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(object.ReferenceEquals(exp, Compound.nil)))
      {
        // The element is matched by MatchSchArgs with a TypeCheckMatcher list for env, each
        // resulting frame goes through SchMatcherInternalFunction given ParserSymbols.S and the
        // same element, and each frame from that goes on to bind the tail.
        return new MatchSchArgs().apply(new SchMatcherFuncList(new TypeCheckMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.S, new SchMatcherFuncList(new TypeCheckMatcher(env), null), exp.car, env)).flatmap(new GenericInternalFunction(this, 15, new Object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    #endregion
    #region GenericInternalFunction MatchSegmentTail (Frame arg)
    /// <summary>
    /// Reached through label 15 with a frame from the element match; exp is the list after the
    /// matched element.
    /// </summary>
    public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindSegmentTail(exp, exp, cframe, env, globals);
    }
    #endregion
    #region GenericInternalFunction BindSegmentTail ()
    /// <summary>
    /// Binds S1 to the segment from exp to the end of the list and returns the extended frame as
    /// the result; iseg is not read. Example: after matching b in (a b c), S1 covers (c).
    /// </summary>
    public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
    }
    #endregion

    #region GenericInternalFunction MatchFirstBranch ()
    /// <summary>
    /// Head test for the checked-expression form: MathRound is tried directly, then StringLength
    /// and StringSubstring follow through labels 14 and 13, all from the same frame.
    /// </summary>
    public Flowable MatchFirstBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      #region Private variables declaration
      Frame fExp = cframe;
      Flowable result = null;
      #endregion
      result = MatchKeywordGamma(exp, cframe, env, globals);
      return result.interleave(new GenericPromise(this, 14, new Object[]{exp, fExp, env, globals}));
    }
    #endregion
    #region GenericInternalFunction MatchKeywordAlpha ()
    /// <summary>
    /// Accepts StringSubstring either as exp itself or as the expression inside a typed expression;
    /// reached through label 13 as the last head alternative, with nothing deferred after it.
    /// </summary>
    public Flowable MatchKeywordAlpha(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.StringSubstring) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.StringSubstring))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordBeta ()
    /// <summary>
    /// Same test for StringLength, reached through label 14, which also defers the StringSubstring
    /// test.
    /// </summary>
    public Flowable MatchKeywordBeta(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.StringLength) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.StringLength))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordGamma ()
    /// <summary>
    /// Same test for MathRound; MatchFirstBranch calls it directly, so it is the first head
    /// alternative tried.
    /// </summary>
    public Flowable MatchKeywordGamma(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.MathRound) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.MathRound))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion

    #region GenericInternalFunction MatchSubexpression ()
    /// <summary>
    /// First alternative of MatchAll; as in MatchCheckedExpression, a null from wfeCheckExpression
    /// rejects exp and otherwise the returned value is matched as a list.
    /// </summary>
    public Flowable MatchSubexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return MatchSubexpressionList((Compound)exp, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    #endregion
    #region GenericInternalFunction MatchSubexpressionList ()
    /// <summary>
    /// Tests the head against the operator symbols, then for each frame that test yields binds the
    /// remaining items to S through label 12; an empty list yields no frames.
    /// </summary>
    public Flowable MatchSubexpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(object.ReferenceEquals(exp, Compound.nil)))
      {
        return MatchNextBranch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new Object[]{exp.cdr, env, globals}));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    #endregion
    #region GenericInternalFunction MatchRestList (Frame arg)
    /// <summary>
    /// Reached through label 12 with a frame from an operator test; exp is the list after the
    /// operator.
    /// </summary>
    public Flowable MatchRestList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindRestSegment(exp, exp, cframe, env, globals);
    }
    #endregion
    #region GenericInternalFunction BindRestSegment ()
    /// <summary>
    /// Binds S to the segment from exp to the end of the list and returns that frame; iseg is not
    /// read. Example: for (Add x y), S covers (x y).
    /// </summary>
    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.S, new SegmentAtom(exp, Compound.nil)));
    }
    #endregion
    #region GenericInternalFunction MatchNextBranch ()
    /// <summary>
    /// Runs the thirteen operator tests as a chain: Add directly, then labels 11 down to 0 for
    /// Subtract, Divide, Multiply, And, Or, Not, Equality, NotEqual, Less, LessOrEqual, Greater and
    /// GreaterOrEqual, each deferring the next and all starting from the same frame.
    /// </summary>
    public Flowable MatchNextBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      #region Private variables declaration
      Frame fExp = cframe;
      Flowable result = null;
      #endregion
      result = MatchKeywordPi(exp, cframe, env, globals);
      return result.interleave(new GenericPromise(this, 11, new Object[]{exp, fExp, env, globals}));
    }
    #endregion
    #region GenericInternalFunction MatchKeywordDelta ()
    /// <summary>
    /// Last operator test, reached through label 0; accepts GreaterOrEqual as exp or inside a typed
    /// expression and defers nothing further.
    /// </summary>
    public Flowable MatchKeywordDelta(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.GreaterOrEqual) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.GreaterOrEqual))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordEpsilon ()
    /// <summary>
    /// Tests for Greater, reached through label 1, which then defers label 0.
    /// </summary>
    public Flowable MatchKeywordEpsilon(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Greater) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Greater))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordZeta ()
    /// <summary>
    /// Tests for LessOrEqual, reached through label 2.
    /// </summary>
    public Flowable MatchKeywordZeta(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.LessOrEqual) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.LessOrEqual))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordEta ()
    /// <summary>
    /// Tests for Less, reached through label 3.
    /// </summary>
    public Flowable MatchKeywordEta(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Less) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Less))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordTheta ()
    /// <summary>
    /// Tests for NotEqual, reached through label 4.
    /// </summary>
    public Flowable MatchKeywordTheta(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.NotEqual) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.NotEqual))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordIota ()
    /// <summary>
    /// Tests for Equality, reached through label 5.
    /// </summary>
    public Flowable MatchKeywordIota(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Equality) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Equality))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordKappa ()
    /// <summary>
    /// Tests for Not, reached through label 6.
    /// </summary>
    public Flowable MatchKeywordKappa(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Not) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Not))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordLambda ()
    /// <summary>
    /// Tests for Or, reached through label 7.
    /// </summary>
    public Flowable MatchKeywordLambda(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Or) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Or))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordMu ()
    /// <summary>
    /// Tests for And, reached through label 8.
    /// </summary>
    public Flowable MatchKeywordMu(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.And) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.And))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordNu ()
    /// <summary>
    /// Tests for Multiply, reached through label 9.
    /// </summary>
    public Flowable MatchKeywordNu(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Multiply) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Multiply))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordXi ()
    /// <summary>
    /// Tests for Divide, reached through label 10.
    /// </summary>
    public Flowable MatchKeywordXi(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Divide) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Divide))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordOmicron ()
    /// <summary>
    /// Tests for Subtract, reached through label 11.
    /// </summary>
    public Flowable MatchKeywordOmicron(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Subtract) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Subtract))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region GenericInternalFunction MatchKeywordPi ()
    /// <summary>
    /// Tests for Add; MatchNextBranch calls it directly, so it is the first operator tried.
    /// </summary>
    public Flowable MatchKeywordPi(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(exp.equalp(ParserSymbols.Add) || (exp.typedExpressionp() && exp.getExpression().equalp(ParserSymbols.Add))))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }
    #endregion
    #region Overridden evaluation methods
    /// <summary>
    /// Runs the step a label stands for. Promise labels rebuild every argument from state, while
    /// labels 17, 15 and 12 are flatmap continuations that take the frame to extend from arg, with
    /// state holding the remaining list, env and globals. A label with no case leaves result null.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg)
    {
      #region Private variables declaration
      Flowable result = null;
      #endregion
      switch(label)
      {
        case 19:
          // Label 19 chains the checked-expression form and, through label 18, the type check, so
          // one promise from MatchAll supplies its second and third alternatives.
          result = MatchEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 18, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 18:
          result = MatchTypeCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 17:
          // state[0] is the argument list after the head; arg is a frame from the head test.
          result = MatchSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 16:
          // state[0] is the position that just matched; passing its cdr makes the retry start one
          // element further on, with the original start and the frame without S0.
          result = MatchSegmentPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 15:
          // state[0] is the list after the matched element; arg is a frame from the element match.
          result = MatchSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 14:
          result = MatchKeywordBeta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 13:
          result = MatchKeywordAlpha((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        case 12:
          // state[0] is the list after the operator; arg is a frame from an operator test.
          result = MatchRestList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 11:
          // Labels 11 down to 1 each test one operator and defer the next lower label; label 0
          // ends the chain.
          result = MatchKeywordOmicron((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 10, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 10:
          result = MatchKeywordXi((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 9:
          result = MatchKeywordNu((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 8:
          result = MatchKeywordMu((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 7:
          result = MatchKeywordLambda((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 6:
          result = MatchKeywordKappa((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 5:
          result = MatchKeywordIota((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 4:
          result = MatchKeywordTheta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 3:
          result = MatchKeywordEta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 2:
          result = MatchKeywordZeta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 1:
          result = MatchKeywordEpsilon((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new Object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
          break;
        case 0:
          result = MatchKeywordDelta((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
      }
      return result;
    }
    #endregion
    /// <summary>
    /// Fills the inherited env, globals and type fields, then defines SqlItemExpression in e bound
    /// to this matcher, so creating an instance registers it.
    /// </summary>
    public ExpressionMatcher(Environment e, Globals g)
      {
        ((TypeConstructor)this).env = e;
        ((TypeConstructor)this).globals = g;
        ((TypeConstructor)this).type = ParserSymbols.SqlItemExpression;
        ((TypeConstructor)this).env.defineVariable(ParserSymbols.SqlItemExpression, this);
      }
    #region Overridden SMATCH method
    /// <summary>
    /// Matches exp from the empty PairFrame and returns the stream from MatchAll unchanged; an
    /// empty stream means exp is not accepted as an SqlItemExpression.
    /// </summary>
    public override Flowable smatch(Sexp exp, Environment env, Globals globals)
    {
      #region Private variables declaration
      Flowable result = null;
      Frame cframe = PairFrame.nil;
      #endregion
      result = MatchAll(exp, cframe, env, globals);
      return result;
    }
    #endregion
  }
}
