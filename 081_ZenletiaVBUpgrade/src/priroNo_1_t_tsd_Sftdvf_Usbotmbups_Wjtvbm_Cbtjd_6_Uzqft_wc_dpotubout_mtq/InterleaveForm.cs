/*
 * Checks whether an expression is an operator form built only from constant operands, and returns
 * the binding frame on success or the empty stream on failure. `smatch` starts with an empty frame
 * and `Evaluate` unwraps the input into a list. The head of the list is tested against seventeen
 * operator symbols, whose results are interleaved through a chain of numbered `call` labels. Each
 * frame that survives is then used to walk the remaining elements in `EvaluateSequence`. Every
 * operand must itself satisfy the `VbConstantExpression` type that the constructor binds to this
 * form, so nested operator forms are checked recursively.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dpotubout_mtq
{
  /// <summary>
  /// Pattern object registered under `VbConstantExpression`. `call` dispatches its continuations by
  /// integer label: 17 and 16 resume list walking, and 15 down to 0 continue the keyword chain.
  /// </summary>
  [Serializable]
  public class InterleaveForm : Property
  {
    /// <summary>
    /// Entry point on a raw expression. Returns the empty stream when `wfeCheckExpression` yields
    /// null; otherwise the result is treated as a `Compound` list.
    /// </summary>
    public Flowable Evaluate( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((Object)(exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return this.EvaluateCompound(((Compound)exp), cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches a list of the form (operator operand ...). The empty list yields the empty stream,
    /// so `()` never matches.
    /// </summary>
    public Flowable EvaluateCompound( Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (!((Object)exp == Compound.nil))
      {
        // The head must be one of the operator keywords; each frame it yields feeds label 17,
        // which checks the tail (`exp.cdr`) as the operand list.
        Flowable arg = this.InterleaveEvaluation(exp.car, cframe, env, globals);
        return (Flowable)arg.flatmap( new GenericInternalFunction(this, 17, new Object[]{exp.cdr, env, globals}));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Starts the operand walk, passing the list both as the cursor and as the starting segment.
    /// </summary>
    public Flowable EvaluateList( Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return this.EvaluateSequence(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks the operands left to right, threading the current frame through each check. A failing
    /// operand ends the whole match with the empty stream. Reaching the end of the list returns the
    /// frame.
    /// </summary>
    public Flowable EvaluateSequence( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Flowable res = null;
      Frame arg = cframe;
      for (; !((Object)exp == Compound.nil);)
      {
        // An operand passes when `CheckTypeTag` returns anything other than the empty stream; the
        // cursor advances before the result is inspected, so any continuation receives only the
        // operands still to check.
        if ((res = this.CheckTypeTag(exp.car, arg, env, globals)) != KStream.theEmptyStream)
		{
			exp = exp.cdr;
			// A single-frame result is handled inline by replacing the current frame and looping,
			// which avoids building a `flatmap` for the common case.
			if (res.isSingletonStream())
			{
				arg = ((Frame)(res.getHead()));
				continue;
			}
			else
			{
				// Several frames: each one resumes the walk through label 16 on the rest of the
				// list, and the results are flattened into one stream.
				return (Flowable)(res).flatmap( new GenericInternalFunction(this, 16, new Object[]{exp, iseg, env, globals}));
			}
		}
		else
		{
			// Here `exp` is not nil, so `FinishSequence` returns the empty stream and the match
			// fails.
			return this.FinishSequence(exp, cframe, env, globals);
		}
      }
      return this.FinishSequence(exp, cframe, env, globals);
    }
    /// <summary>
    /// Succeeds when the operand is of type `VbConstantExpression`; because the constructor binds
    /// that symbol to this form, a nested operator form such as `(+ 1 2)` inside another form is
    /// checked by the same rules.
    /// </summary>
    public Flowable CheckTypeTag( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (!(AMHelper.isType(VbSymbols.VbConstantExpression, exp, env, globals)))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Succeeds only when the whole list has been consumed; otherwise leftover, unchecked elements
    /// make the match fail.
    /// </summary>
    public Flowable FinishSequence( Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if ((Object)exp == Compound.nil)
      {
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Tries `AddOperator` first, then interleaves the rest of the keyword chain through a
    /// `GenericPromise` with label 15. That promise continues through `call` down to label 0
    /// (`DateValueOperator`), so the result holds the frame once for each keyword that matches.
    /// </summary>
    public Flowable InterleaveEvaluation( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame arg = (Frame)cframe;
      Flowable arg2 = null;
      arg2 = this.MatchKeywordSixteen(exp, cframe, env, globals);
      return arg2.interleave( new GenericPromise(this, 15, new Object[]{exp, arg, env, globals}));
    }
    /// <summary>
    /// Matches when the expression equals the keyword, or is a typed expression whose inner
    /// expression equals it. On a match the incoming frame is returned unchanged; otherwise the
    /// empty stream is returned. Every `MatchKeyword` method follows this shape with a different
    /// symbol.
    /// </summary>
    public Flowable MatchKeywordZero( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.DateValueOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.DateValueOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordOne( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.SingleValueOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.SingleValueOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordTwo( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.DoubleValueOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.DoubleValueOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordThree( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.CurrencyValueOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.CurrencyValueOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordFour( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.OctalValueOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.OctalValueOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordFive( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.HexValueOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.HexValueOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordSix( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.ConcatOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.ConcatOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordSeven( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.NegateOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.NegateOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordEight( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.ParenOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.ParenOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordNine( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.AndOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.AndOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordTen( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.ModOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.ModOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordEleven( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.XorOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.XorOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordTwelve( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.IntDivideOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.IntDivideOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordThirteen( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.DivideOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.DivideOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordFourteen( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.MultiplyOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.MultiplyOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    public Flowable MatchKeywordFifteen( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.SubtractOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.SubtractOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// First keyword tried in the chain; it is called directly from `InterleaveEvaluation` rather
    /// than through `call`.
    /// </summary>
    public Flowable MatchKeywordSixteen( Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((!(exp.equalp(VbSymbols.AddOperator)) && (!(exp.typedExpressionp()) || !(exp.getExpression().equalp(VbSymbols.AddOperator)))))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Continuation dispatcher. Each `state` array carries the values captured when the
    /// `GenericInternalFunction` or `GenericPromise` was built, and `arg` carries the frame
    /// produced by the stream for labels 17 and 16.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable res = null;
      switch (label)
      {
        // Operand check for the tail captured in `EvaluateCompound`, starting from the frame
        // produced by the head match.
        case 17: 
        {
          res = this.EvaluateList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        }

        // Resumes `EvaluateSequence` for one of several frames, with the remaining operands and
        // the starting segment taken from `state`.
        case 16: 
        {
          res = this.EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
          break;
        }

        // Keyword chain step: label n tests one keyword and interleaves a promise for label n-1
        // with the same four captured values. For example, 15 tests `SubtractOperator` and then
        // defers to 14 (`MultiplyOperator`).
        case 15: 
        {
          res = this.MatchKeywordFifteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 14, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 14: 
        {
          res = this.MatchKeywordFourteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 13, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 13: 
        {
          res = this.MatchKeywordThirteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 12, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 12: 
        {
          res = this.MatchKeywordTwelve((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 11, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 11: 
        {
          res = this.MatchKeywordEleven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 10, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 10: 
        {
          res = this.MatchKeywordTen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 9, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 9: 
        {
          res = this.MatchKeywordNine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 8, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 8: 
        {
          res = this.MatchKeywordEight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 7, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 7: 
        {
          res = this.MatchKeywordSeven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 6, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 6: 
        {
          res = this.MatchKeywordSix((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 5, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 5: 
        {
          res = this.MatchKeywordFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 4, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 4: 
        {
          res = this.MatchKeywordFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 3, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 3: 
        {
          res = this.MatchKeywordThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 2, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 2: 
        {
          res = this.MatchKeywordTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 1, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        case 1: 
        {
          res = this.MatchKeywordOne((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave( new GenericPromise(this, 0, new Object[]{state[0], state[1], state[2], state[3]}));
          break;
        }

        // Last link: `DateValueOperator` is tested alone and no further promise is built, which
        // ends the chain.
        case 0: 
        {
          res = this.MatchKeywordZero((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
        }
      }
      // A label outside 0 to 17 matches no case and returns null.
      return res;
    }
    /// <summary>
    /// Stores the environment and globals and sets the type. It then defines `VbConstantExpression`
    /// in the environment as this instance, which is what makes the operand checks in
    /// `CheckTypeTag` recurse into this form.
    /// </summary>
    public InterleaveForm(Environment  e, Globals  g) : base()
    {
      this.env = e;
      this.globals = g;
      this.type = VbSymbols.VbConstantExpression;
      this.env.defineVariable(VbSymbols.VbConstantExpression, this);
      return;
    }
    /// <summary>
    /// Matching entry used through `Property`; the caller's `env` and `globals` are passed on in
    /// place of the stored ones.
    /// </summary>
    public override Flowable smatch( Sexp exp, Environment env, Globals globals)
    {
      Flowable result = null;
      // The match starts with the empty frame, and only this frame object is ever returned on
      // success, because no step adds bindings.
      Frame arg21 = PairFrame.nil;
      result = this.Evaluate(exp, arg21, env, globals);
      return result;
    }
  }
}
