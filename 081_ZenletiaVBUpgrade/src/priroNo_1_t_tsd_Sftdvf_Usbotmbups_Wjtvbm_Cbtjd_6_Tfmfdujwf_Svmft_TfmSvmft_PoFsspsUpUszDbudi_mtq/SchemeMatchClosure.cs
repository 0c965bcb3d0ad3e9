/*
 * Rewrites S-expression trees by one of four rules, chosen by closureid in apply. Rule 3 matches a
 * single try form and rebuilds it as a new try/catch form. That try form holds leading statements,
 * an optional UpgradeTodo form, an if form testing an ErrorNumberComparation against ZeroInteger,
 * trailing comment statements, and one catch clause. Rules 0 and 1 match three-argument forms and
 * pass the captured names to IsMemberInvocation, and rule 2 returns its single argument. Matchers
 * produce lazy streams of frames: each stage returns a frame, the empty stream on failure, or a
 * flatmap or interleave stream whose continuations come back through call with a numeric label and
 * a saved state array. Matched frames are adjoined to the closure environment, and the body
 * methods read the bindings back with lookupVariable.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;

  /// <summary>
  /// The matcher stages chain through call labels 0 to 5. These labels must stay in step with the
  /// GenericInternalFunction and GenericPromise labels created in the methods below.
  /// </summary>
  [System.Serializable]
  public class SchemeMatchClosure : ClosureAtom
  {
    /// <summary>
    /// Selects which of the four rule bodies apply runs; getcopy carries it over to copies.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The environment goes to the ClosureAtom base and becomes the env that apply and call extend
    /// with matched frames.
    /// </summary>
    public SchemeMatchClosure(int cid, Environment env, Globals globals) : base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// Rule 3's matcher takes exactly one argument; an empty list or a second argument gives the
    /// empty stream. The argument is matched through MatchSchArgs with a fresh PatternMatcher over
    /// this environment, starting from the empty frame. Each resulting frame is then passed to
    /// SchMatcherInternalFunction keyed on the Sch symbol.
    /// </summary>
    public Flowable MatchTopLevelForm(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      return new MatchSchArgs().apply(new SchMatcherFuncList(new PatternMatcher(env), null), exp.car, frame, env, globals)
        .flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new PatternMatcher(env), null), exp.car, env));
    }

    /// <summary>
    /// Builds the rewritten form from the bindings of a rule-3 match. First it decides which
    /// statements go into the try part and which into the catch part. It then nests the constructor
    /// calls into Cleanup(Caret(Sch, Try(Seq(Stats, StatsForTry),
    /// Catches(Catch(ExceptionMarker(Constructor(type), ExceptionName), Seq(StatsForCatch,
    /// CommentStatements, CatchStats))))))).
    /// </summary>
    public Flowable EvaluateBody(Environment env, Globals globals)
    {
      ((Sexp)env.defineVariable(RuleSymbols.StatsForTry, Compound.nil)).forceAllSolutions();
      ((Sexp)env.defineVariable(RuleSymbols.StatsForCatch, Compound.nil)).forceAllSolutions();
      // EqualPredicate compares the matched Operator with LessGreater. A FALSE head sends the if
      // statement into the try part (AssignWhenFalse); any other head sends it into the catch part
      // (AssignWhenTrue). StatsForTry and StatsForCatch were defined as empty just above, so the
      // assign methods set variables that already exist in this environment.
      Flowable isInequality = env.lookupVariable(RuleSymbols.EqualPredicate).apply(env.lookupVariable(RuleSymbols.Operator).crossCons(env.lookupVariable(RuleSymbols.LessGreater).crossCons(Compound.nil)), null, globals);
      (isInequality.getHead() == Globals.FALSE ? AssignWhenFalse(env, globals) : AssignWhenTrue(env, globals)).forceAllSolutions();

      // Each of these values is applied below as a function that builds one output node, except
      // sch, which is placed as data in caret's first argument.
      Flowable cleanup = env.lookupVariable(RuleSymbols.OnErrorToTryCatchCleanup);
      Flowable caret = env.lookupVariable(RuleSymbols.Caret);
      Flowable sch = env.lookupVariable(RuleSymbols.Sch);
      Flowable tryKeyword = env.lookupVariable(RuleSymbols.TryKeyword);
      // crossAppend joins the matched Stats segment and StatsForTry into one argument list for
      // Seq. For example, two leading statements plus a one-statement StatsForTry give Seq three
      // arguments.
      Flowable trySeq = env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.Stats).crossAppend(env.lookupVariable(RuleSymbols.StatsForTry).crossAppend(Compound.nil)), null, globals);
      Flowable catchesKeyword = env.lookupVariable(RuleSymbols.CatchesKeyword);
      Flowable catchKeyword = env.lookupVariable(RuleSymbols.Catch);
      Flowable exceptionMarker = env.lookupVariable(RuleSymbols.ExceptionMarker);
      Flowable constructor = env.lookupVariable(RuleSymbols.Constructor);
      // RuleCompoundFour is static shared state: a one-element list holding ExceptionTypeName,
      // created on first use and reused by every later call.
      if (ErrorToTryCatchAtoms.RuleCompoundFour == null)
      {
        ErrorToTryCatchAtoms.RuleCompoundFour = new Compound(ErrorToTryCatchAtoms.ExceptionTypeName, Compound.nil);
      }
      Compound constructorArgs = ErrorToTryCatchAtoms.RuleCompoundFour;

      // Rebuilds ExceptionMarker(Constructor(ExceptionTypeName), ExceptionName), the same shape
      // MatchExceptionMarkerForm accepts, so the catch header keeps the exception name that was
      // matched.
      Flowable exceptionClause = exceptionMarker.apply(constructor.apply(constructorArgs, null, globals).crossCons(env.lookupVariable(RuleSymbols.ExceptionName).crossCons(Compound.nil)), null, globals);
      // The catch body takes StatsForCatch first, then the comment statements that followed the if
      // form in the try sequence, then the statements of the matched catch body.
      Flowable catchSeq = env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.StatsForCatch).crossAppend(env.lookupVariable(RuleSymbols.CommentStatements).crossAppend(env.lookupVariable(RuleSymbols.CatchStats).crossAppend(Compound.nil))), null, globals);
      Flowable catchClause = catchKeyword.apply(exceptionClause.crossCons(catchSeq.crossCons(Compound.nil)), null, globals);
      Flowable catches = catchesKeyword.apply(catchClause.crossCons(Compound.nil), null, globals);
      // The try node gets the merged statement sequence and the single catches node as its two
      // arguments.
      Flowable tryForm = tryKeyword.apply(trySeq.crossCons(catches.crossCons(Compound.nil)), null, globals);
      // The try node is wrapped as Caret(Sch, try) and passed to the cleanup function, whose
      // stream is the rule's result.
      return cleanup.apply(caret.apply(sch.crossCons(tryForm.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// Runs when the operator equals LessGreater. The try part gets the else statements, or an
    /// empty Segment when no else branch was matched (ElseCasePredicate FALSE). The catch part gets
    /// a Segment holding only the if statement.
    /// </summary>
    public Flowable AssignWhenTrue(Environment env, Globals globals)
    {
      Flowable tryStats = env.lookupVariable(RuleSymbols.ElseCasePredicate).getHead() == Globals.FALSE
        ? env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null, globals)
        : env.lookupVariable(RuleSymbols.ElseStats);
      // Forced so StatsForTry is set before StatsForCatch is assigned and the caller forces the
      // returned stream.
      env.setVariable(RuleSymbols.StatsForTry, tryStats).forceAllSolutions();
      return env.setVariable(RuleSymbols.StatsForCatch, env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.IfStat).crossCons(Compound.nil), null, globals));
    }

    /// <summary>
    /// Mirror of AssignWhenTrue. The if statement goes to the try part, and the else statements, or
    /// an empty Segment when there is no else, go to the catch part.
    /// </summary>
    public Flowable AssignWhenFalse(Environment env, Globals globals)
    {
      env.setVariable(RuleSymbols.StatsForTry, env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.IfStat).crossCons(Compound.nil), null, globals)).forceAllSolutions();
      Flowable catchStats = env.lookupVariable(RuleSymbols.ElseCasePredicate).getHead() == Globals.FALSE
        ? env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null, globals)
        : env.lookupVariable(RuleSymbols.ElseStats);
      return env.setVariable(RuleSymbols.StatsForCatch, catchStats);
    }

    /// <summary>
    /// Rule 2's matcher takes exactly one argument and returns a frame binding it to Code. No
    /// arguments, or two or more, give the empty stream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Binding(RuleSymbols.Code, exp.car));
      return frame;
    }

    /// <summary>
    /// Rule 2's body returns the Code binding from the adjoined environment unchanged.
    /// </summary>
    public Flowable LookupBoundValue(Environment env, Globals globals)
    {
      return env.lookupVariable(RuleSymbols.Code);
    }

    /// <summary>
    /// Rule 1's matcher needs exactly three arguments, and the third must be a Cast form with at
    /// least one operand. For example, (a b (Cast e t1 t2)) binds ObjectName=a, MemberName=b,
    /// Expression=e and Types to the segment (t1 t2).
    /// </summary>
    public Flowable MatchTernaryWithTail(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Binding(RuleSymbols.ObjectName, exp.car));
      exp = exp.cdr;
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Binding(RuleSymbols.MemberName, exp.car));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      return MatchWrappedExpression(exp.car, frame, env, globals);
    }

    /// <summary>
    /// Only a non-null result of the Cast functor check continues. That result is treated as a
    /// Compound, and its cdr, the operands after the head, is matched next.
    /// </summary>
    public Flowable MatchWrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Cast)) != null)
      {
        return MatchRestAfterHead(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Binds the first Cast operand to Expression; a Cast with no operands fails here.
    /// </summary>
    public Flowable MatchRestAfterHead(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(RuleSymbols.Expression, exp.car));
      exp = exp.cdr;
      return BindSegmentRemainder(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Types is bound to a segment from exp to the end of the list, possibly empty, so this step
    /// never fails.
    /// </summary>
    public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe.addBinding(new Binding(RuleSymbols.Types, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Rule 1's body calls IsMemberInvocation with ObjectName, MemberName and Expression, read from
    /// the environment the matched frame was adjoined to.
    /// </summary>
    public Flowable BuildArgumentList(Environment env, Globals globals)
    {
      return env.lookupVariable(RuleSymbols.IsMemberInvocation).apply(env.lookupVariable(RuleSymbols.ObjectName).crossCons(env.lookupVariable(RuleSymbols.MemberName).crossCons(env.lookupVariable(RuleSymbols.Expression).crossCons(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Rule 0's matcher binds the first two of exactly three arguments like rule 1. The third must
    /// pass wfeCheckExpression and is then checked element by element by MatchArgumentList.
    /// </summary>
    public Flowable MatchTernaryWithTest(Compound exp, Environment env, Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Binding(RuleSymbols.ObjectName, exp.car));
      exp = exp.cdr;
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      frame = frame.addBinding(new Binding(RuleSymbols.MemberName, exp.car));
      exp = exp.cdr;
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      return MatchTestExpression(exp.car, frame, env, globals);
    }

    /// <summary>
    /// The non-null check result is cast to Compound, so the whole list, first element included,
    /// goes to MatchArgumentList.
    /// </summary>
    public Flowable MatchTestExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return MatchArgumentList((Compound)exp, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The first element must be Call or FunCall. Each frame that passes continues at label 2 with
    /// the remaining elements. For example, (Call (Id s) x), where s starts with the prefix, binds
    /// Rest to the characters after the prefix and Expression to x.
    /// </summary>
    public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      Flowable frames = MatchFirstPattern(exp.car, cframe, env, globals);
      return frames.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
    }

    /// <summary>
    /// The Id form is matched first; label 1 then requires exactly one more element after it.
    /// </summary>
    public Flowable MatchHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      Flowable frames = MatchFunctorForm(exp.car, cframe, env, globals);
      return frames.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
    }

    /// <summary>
    /// Final step of rule 0: exactly one element must remain, and it is bound to Expression for
    /// BuildPairList.
    /// </summary>
    public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      cframe = cframe.addBinding(new Binding(RuleSymbols.Expression, exp.car));
      return cframe;
    }

    /// <summary>
    /// Accepts only an Id form and passes its operands on.
    /// </summary>
    public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null)
      {
        return MatchSingleOperand(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// The Id form must have exactly one operand.
    /// </summary>
    public Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil || exp.cdr != Compound.nil)
      {
        return KStream.theEmptyStream;
      }
      return MatchStringOperand(exp.car, cframe, env, globals);
    }

    /// <summary>
    /// Only a string atom qualifies. It is turned into a list of character atoms so
    /// MatchKeywordSequence can walk it with car and cdr.
    /// </summary>
    public Flowable MatchStringOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp is StringAtom)
      {
        return MatchKeywordSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Compares the leading characters one by one, with equalp, against the seventeen prefix atoms
    /// from ErrorToTryCatchAtoms. A shorter string or any mismatch fails. Some atoms appear more
    /// than once, so the array is in match order and cannot be reordered or deduplicated.
    /// </summary>
    public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      Sexp[] prefix =
      {
        ErrorToTryCatchAtoms.CharS, ErrorToTryCatchAtoms.CharY, ErrorToTryCatchAtoms.CharLowerS,
        ErrorToTryCatchAtoms.CharT, ErrorToTryCatchAtoms.CharE, ErrorToTryCatchAtoms.CharM,
        ErrorToTryCatchAtoms.CharDot, ErrorToTryCatchAtoms.CharUpperC, ErrorToTryCatchAtoms.CharO,
        ErrorToTryCatchAtoms.CharN, ErrorToTryCatchAtoms.CharV, ErrorToTryCatchAtoms.CharE,
        ErrorToTryCatchAtoms.CharR, ErrorToTryCatchAtoms.CharT, ErrorToTryCatchAtoms.CharDot,
        ErrorToTryCatchAtoms.CharUpperT, ErrorToTryCatchAtoms.CharO
      };
      // For a 20-character string that starts with the prefix, the loop consumes 17 characters and
      // the last 3 go to Rest. A string of exactly the prefix leaves Rest empty.
      foreach (Sexp expected in prefix)
      {
        if (exp == Compound.nil || !exp.car.equalp(expected))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
      }
      return BindRemainderSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds Rest to the characters left after the prefix, as a segment reaching to the end of the
    /// list.
    /// </summary>
    public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      return cframe.addBinding(new Binding(RuleSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Gives two alternatives for the first element. Call is tried at once, and the label 0 promise
    /// later tries FunCall from the saved start frame. interleave merges both result streams, so a
    /// frame from either is passed on.
    /// </summary>
    public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Frame startFrame = cframe;
      Flowable frames = MatchKeywordForm(exp, cframe, env, globals);
      return frames.interleave(new GenericPromise(this, 0, new object[] { exp, startFrame, env, globals }));
    }

    /// <summary>
    /// Matches the bare FunCall symbol, or a typed expression whose inner expression is FunCall. It
    /// returns the frame unchanged because nothing is bound.
    /// </summary>
    public Flowable MatchElseKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.equalp(RuleSymbols.FunCall) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.FunCall)))
      {
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same test as MatchElseKeyword, but for Call. This is the first alternative MatchFirstPattern
    /// tries.
    /// </summary>
    public Flowable MatchKeywordForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp.equalp(RuleSymbols.Call) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.Call)))
      {
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Rule 0's body makes the same IsMemberInvocation call as BuildArgumentList. Here Expression
    /// is the element that followed the Id form.
    /// </summary>
    public Flowable BuildPairList(Environment env, Globals globals)
    {
      return env.lookupVariable(RuleSymbols.IsMemberInvocation).apply(env.lookupVariable(RuleSymbols.ObjectName).crossCons(env.lookupVariable(RuleSymbols.MemberName).crossCons(env.lookupVariable(RuleSymbols.Expression).crossCons(Compound.nil))), null, globals);
    }

    /// <summary>
    /// Continuation dispatcher. Labels 3 to 5 receive a matched frame, adjoin it to the closure
    /// environment and run a rule body. Labels 0 to 2 resume matching, and their state array layout
    /// must match the object[] built at the call site. The adjoined environment is also stored in
    /// the static InternalFunction.addjoinresult, which is overwritten on each such call.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      switch (label)
      {
        case 5:
          // For labels 3 to 5, arg is a stream whose head is the frame; labels 1 and 2 receive the
          // frame itself.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          result = EvaluateBody(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 4:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          result = BuildArgumentList(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 3:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          result = BuildPairList(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 2:
          result = MatchHeadAndRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 1:
          result = BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 0:
          // Label 0 ignores arg; the promise carries the expression and the start frame it was
          // created with.
          result = MatchElseKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
      }
      return result;
    }

    /// <summary>
    /// Runs the rule picked by closureid on args. exp both selects the mode and serves as the
    /// fallback value. When exp is CallXOperator, every matched frame is evaluated lazily through
    /// flatmap and call; otherwise only the first frame is used.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable result = null;
      Flowable frames = null;
      switch (closureid)
      {
        case 3:
          frames = MatchTopLevelForm(args, env, globals);
          if (frames != KStream.theEmptyStream)
          {
            if (exp != RuleSymbols.CallXOperator)
            {
              // Only the first solution is adjoined and evaluated; any later frames in the stream
              // are not used in this mode.
              result = EvaluateBody(env.adjoin((Frame)frames.getHead()), globals);
            }
            else
            {
              // Label 5 in call adjoins each frame and runs EvaluateBody, so every solution yields
              // its own rewritten form.
              result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
            }
          }
          break;
        case 2:
          frames = BindSingleArgument(args, env, globals);
          if (frames != KStream.theEmptyStream)
          {
            result = LookupBoundValue(env.adjoin((Frame)frames.getHead()), globals);
          }
          break;
        case 1:
          frames = MatchTernaryWithTail(args, env, globals);
          if (frames != KStream.theEmptyStream)
          {
            if (exp != RuleSymbols.CallXOperator)
            {
              result = BuildArgumentList(env.adjoin((Frame)frames.getHead()), globals);
            }
            else
            {
              result = frames.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
            }
          }
          break;
        case 0:
          frames = MatchTernaryWithTest(args, env, globals);
          if (frames != KStream.theEmptyStream)
          {
            if (exp != RuleSymbols.CallXOperator)
            {
              result = BuildPairList(env.adjoin((Frame)frames.getHead()), globals);
            }
            else
            {
              result = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
            }
          }
          break;
      }
      // When no frame matched, CallXOperator gets the empty stream, a symbol exp is returned as
      // is, and any other exp raises OutOfTheLanguageException. For example, rule 2 called with
      // two arguments returns a symbol exp unchanged.
      if (frames == KStream.theEmptyStream)
      {
        if (exp == RuleSymbols.CallXOperator)
        {
          result = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom)
        {
          result = exp;
        }
        else
        {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }

    /// <summary>
    /// Only the rule id is carried over; the copy is bound to the given environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new SchemeMatchClosure(closureid, env, null);
    }

    /// <summary>
    /// Matcher for rule 3's argument. Expected shape: try(seq(Stats..., optional UpgradeTodo(...),
    /// if(ErrorNumberComparation(op, Dot(FunCall(Id ErrObjectName), Id NumberKey), ZeroInteger),
    /// IfStat, optional Else(...) or Seq(...)), comment statements...),
    /// catches(catch(ExceptionMarker(Constructor(ExceptionTypeName), name), seq(CatchStats...)))).
    /// Each stage chains the next one through a label that call maps back to a method.
    /// </summary>
    [System.Serializable]
    public class PatternMatcher : SchMatcherFunc
    {
      private Environment env = null;

      public PatternMatcher(Environment e)
      {
        env = e;
      }

      /// <summary>
      /// Accepts only a TryKeyword form and matches its operands.
      /// </summary>
      public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TryKeyword)) != null)
        {
          return MatchTryBody(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The first operand must be the statement Seq. Each frame it yields continues at label 11,
      /// where the catches form must be the only remaining operand.
      /// </summary>
      public Flowable MatchTryBody(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchTrySeqForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Exactly one operand must follow the Seq; none, or more than one, fails.
      /// </summary>
      public Flowable MatchCatchesTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        return MatchCatchesForm(exp.car, cframe, env, globals);
      }

      /// <summary>
      /// Accepts only a CatchesKeyword form and passes its operands on.
      /// </summary>
      public Flowable MatchCatchesForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CatchesKeyword)) != null)
        {
          return MatchSingleCatch(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// Catches must wrap exactly one catch clause; a second clause makes the whole rule fail.
      /// </summary>
      public Flowable MatchSingleCatch(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        return MatchCatchForm(exp.car, cframe, env, globals);
      }

      /// <summary>
      /// Accepts only a Catch form and passes its operands on.
      /// </summary>
      public Flowable MatchCatchForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Catch)) != null)
        {
          return MatchCatchParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The exception header is matched first, binding the name through label 9. Label 10 then
      /// requires the rest to be exactly one Seq body.
      /// </summary>
      public Flowable MatchCatchParts(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchExceptionMarkerForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Exactly one operand, the catch body, must follow the header.
      /// </summary>
      public Flowable MatchCatchBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        return MatchCatchSeqForm(exp.car, cframe, env, globals);
      }

      /// <summary>
      /// Accepts only a Seq form as the catch body.
      /// </summary>
      public Flowable MatchCatchSeqForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null)
        {
          return MatchCatchStats(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The catch body needs no element checks; every statement goes into CatchStats.
      /// </summary>
      public Flowable MatchCatchStats(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        return BindCatchStats(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// CatchStats takes every statement of the catch Seq, possibly none, so the catch body never
      /// fails once the Seq head matches.
      /// </summary>
      public Flowable BindCatchStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        return cframe.addBinding(new Binding(RuleSymbols.CatchStats, new SegmentAtom(exp, Compound.nil)));
      }

      /// <summary>
      /// Accepts only an ExceptionMarker form and passes its operands on.
      /// </summary>
      public Flowable MatchExceptionMarkerForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ExceptionMarker)) != null)
        {
          return MatchExceptionParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The first operand must be a Constructor form naming ExceptionTypeName. Label 9 then binds
      /// the single remaining operand to ExceptionName.
      /// </summary>
      public Flowable MatchExceptionParts(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchConstructorForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Exactly one operand must remain after the Constructor form; it becomes ExceptionName.
      /// </summary>
      public Flowable BindExceptionName(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(RuleSymbols.ExceptionName, exp.car));
        return cframe;
      }

      /// <summary>
      /// Accepts only a Constructor form and passes its operands on.
      /// </summary>
      public Flowable MatchConstructorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Constructor)) != null)
        {
          return MatchExceptionType(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// Constructor must have exactly one operand, equalp to ExceptionTypeName. Nothing is bound,
      /// because EvaluateBody rebuilds this node from the same atom.
      /// </summary>
      public Flowable MatchExceptionType(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ErrorToTryCatchAtoms.ExceptionTypeName))
        {
          return KStream.theEmptyStream;
        }
        return cframe;
      }

      /// <summary>
      /// The try body must be a Seq; its operands go to the split search in BindTryStatsSegment.
      /// </summary>
      public Flowable MatchTrySeqForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null)
        {
          return MatchTryStats(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      public Flowable MatchTryStats(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        return BindTryStatsSegment(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Searches for where the leading Stats end. The Stats segment spans from iseg up to exp, and
      /// the rest is tried at each position. On the first success, a label 8 promise restarts the
      /// search one element later from startFrame, so longer Stats are offered too. Example: for (a
      /// b IF c), positions a and b fail and Stats becomes (a b); the promise then retries from c
      /// with Stats (a b IF).
      /// </summary>
      public Flowable BindTryStatsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        Frame startFrame = cframe;
        Flowable frames = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.Stats, segment));
        while (exp != Compound.nil)
        {
          if ((frames = MatchAfterTryStats(exp, cframe, env, globals)) != KStream.theEmptyStream)
          {
            return frames.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, startFrame, env, globals }));
          }
          exp = exp.cdr;
          // The segment object is the one already stored in the frame, so moving its end updates
          // the Stats binding without adding a new binding.
          segment.setEnd(exp);
        }
        // At the end of the list nothing is left to match. BindEwiAndMatchIf then finds no if form
        // and fails, so the if form must follow Stats.
        return MatchAfterTryStats(exp, cframe, env, globals);
      }

      public Flowable MatchAfterTryStats(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        return MatchOptionalTodo(exp, cframe, env, globals);
      }

      public Flowable MatchOptionalTodo(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return BindEwiAndMatchIf(new Compound(Globals.FALSE, exp), cframe, env, globals);
        }
        Flowable frames = MatchTodoElement(exp.car, cframe, env, globals);
        if (frames == KStream.theEmptyStream)
        {
          return BindEwiAndMatchIf(new Compound(Globals.FALSE, exp), cframe, env, globals);
        }
        return frames.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, env, globals }))
          .interleave((Forzable)BindEwiAndMatchIf(new Compound(Globals.FALSE, exp), cframe, env, globals));
      }

      public Flowable MatchTodoElement(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        return MatchTodoForm(exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds Ewi to the car of the pair, then requires an if form as the next element. Label 6
      /// sends everything after the if form to the comment-statement check. The first nil test
      /// cannot fire for the pairs built by callers.
      /// </summary>
      public Flowable BindEwiAndMatchIf(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(RuleSymbols.Ewi, exp.car));
        exp = exp.cdr;
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchIfForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Starts the comment segment at the first element after the if form.
      /// </summary>
      public Flowable MatchCommentStatements(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        return BindCommentSegment(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Every element left after the if form must pass AMHelper.isType for RCommentStatement, and
      /// the CommentStatements segment grows with each one. The first element that fails reaches
      /// MatchEnd while the list is not empty, so the whole match fails. An empty tail gives an
      /// empty segment and succeeds.
      /// </summary>
      public Flowable BindCommentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        Flowable frames = null;
        Frame current = cframe;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(RuleSymbols.CommentStatements, segment));
        while (exp != Compound.nil)
        {
          // The type check runs against current, the frame without the CommentStatements binding.
          // The frame returned at the end is cframe, which carries the binding.
          if ((frames = MatchCommentStatement(exp.car, current, env, globals)) == KStream.theEmptyStream)
          {
            return MatchEnd(exp, cframe, env, globals);
          }
          exp = exp.cdr;
          // A successful check returns the frame itself, normally a one-frame stream. Otherwise
          // each frame restarts this method through label 5 from the next element.
          if (!frames.isSingletonStream())
          {
            return frames.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, iseg, env, globals }));
          }
          current = (Frame)frames.getHead();
          segment.setEnd(exp);
        }
        return MatchEnd(exp, cframe, env, globals);
      }

      public Flowable MatchCommentStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if (!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
        {
          return KStream.theEmptyStream;
        }
        return cframe;
      }

      /// <summary>
      /// Succeeds only at the end of the list.
      /// </summary>
      public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return cframe;
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// Accepts only an If form and passes its operands on.
      /// </summary>
      public Flowable MatchIfForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.If)) != null)
        {
          return MatchIfParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The condition must be an ErrorNumberComparation form. Label 4 then binds IfStat and looks
      /// for an optional else.
      /// </summary>
      public Flowable MatchIfParts(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchComparisonForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Binds the element after the condition to IfStat; a condition with nothing after it fails.
      /// </summary>
      public Flowable BindIfStat(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(RuleSymbols.IfStat, exp.car));
        exp = exp.cdr;
        return MatchOptionalElse(exp, cframe, env, globals);
      }

      /// <summary>
      /// Uses the same pair scheme as MatchOptionalTodo for ElseCasePredicate. An empty list gives
      /// (FALSE . nil), and a matching Else or Seq gives (TRUE . rest) through label 3.
      /// BindElsePredicate requires an empty cdr, so the else must be the last element. Any other
      /// element after IfStat makes the if form fail.
      /// </summary>
      public Flowable MatchOptionalElse(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return BindElsePredicate(new Compound(Globals.FALSE, exp), cframe, env, globals);
        }
        Flowable frames = MatchElseElement(exp.car, cframe, env, globals);
        if (frames == KStream.theEmptyStream)
        {
          return BindElsePredicate(new Compound(Globals.FALSE, exp), cframe, env, globals);
        }
        return frames.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }))
          .interleave((Forzable)BindElsePredicate(new Compound(Globals.FALSE, exp), cframe, env, globals));
      }

      /// <summary>
      /// Delegates to MatchElseAlternatives.
      /// </summary>
      public Flowable MatchElseElement(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        return MatchElseAlternatives(exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds the flag only when nothing follows the else element.
      /// </summary>
      public Flowable BindElsePredicate(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(RuleSymbols.ElseCasePredicate, exp.car));
        return cframe;
      }

      /// <summary>
      /// Tries an Else form first; the label 2 promise tries a Seq form from the same start frame.
      /// Both bind ElseStats to all their operands.
      /// </summary>
      public Flowable MatchElseAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        Frame startFrame = cframe;
        Flowable frames = MatchElseForm(exp, cframe, env, globals);
        return frames.interleave(new GenericPromise(this, 2, new object[] { exp, startFrame, env, globals }));
      }

      /// <summary>
      /// Second alternative for the else element: a Seq form.
      /// </summary>
      public Flowable MatchSeqAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        return MatchElseSeqForm(exp, cframe, env, globals);
      }

      /// <summary>
      /// Accepts only a Seq form and binds all its operands to ElseStats.
      /// </summary>
      public Flowable MatchElseSeqForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null)
        {
          return MatchElseSeqStats(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      public Flowable MatchElseSeqStats(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        return BindElseSeqStats(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// ElseStats may be empty, so this never fails once the Seq head matched.
      /// </summary>
      public Flowable BindElseSeqStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        return cframe.addBinding(new Binding(RuleSymbols.ElseStats, new SegmentAtom(exp, Compound.nil)));
      }

      /// <summary>
      /// Accepts only an Else form and binds all its operands to ElseStats.
      /// </summary>
      public Flowable MatchElseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Else)) != null)
        {
          return MatchElseFormStats(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      public Flowable MatchElseFormStats(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        return BindElseFormStats(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Same binding as BindElseSeqStats, so EvaluateBody treats both else shapes alike.
      /// </summary>
      public Flowable BindElseFormStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
        return cframe.addBinding(new Binding(RuleSymbols.ElseStats, new SegmentAtom(exp, Compound.nil)));
      }

      /// <summary>
      /// Accepts only an ErrorNumberComparation form and passes its operands on.
      /// </summary>
      public Flowable MatchComparisonForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ErrorNumberComparation)) != null)
        {
          return MatchComparisonParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// Binds the comparison's first operand to Operator, and the second must be a Dot form. Label
      /// 1 then requires the third and last operand to equal ZeroInteger. Only Operator is bound;
      /// the other operands must match fixed atoms.
      /// </summary>
      public Flowable MatchComparisonParts(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(RuleSymbols.Operator, exp.car));
        exp = exp.cdr;
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchDotForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Exactly one operand must remain, and it must be equalp to ZeroInteger.
      /// </summary>
      public Flowable MatchZeroOperand(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ErrorToTryCatchAtoms.ZeroInteger))
        {
          return KStream.theEmptyStream;
        }
        return cframe;
      }

      /// <summary>
      /// Accepts only a Dot form and passes its operands on.
      /// </summary>
      public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Dot)) != null)
        {
          return MatchDotParts(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// Dot's first operand must be FunCall(Id ErrObjectName). Label 0 then requires exactly one
      /// more operand, Id(NumberKey).
      /// </summary>
      public Flowable MatchDotParts(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        Flowable frames = MatchFunCallForm(exp.car, cframe, env, globals);
        return frames.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
      }

      /// <summary>
      /// Exactly one operand must follow the FunCall form.
      /// </summary>
      public Flowable MatchDotMember(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        return MatchNumberIdForm(exp.car, cframe, env, globals);
      }

      /// <summary>
      /// Accepts only an Id form for the member side of the Dot.
      /// </summary>
      public Flowable MatchNumberIdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null)
        {
          return MatchNumberKey(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The Id must have exactly one operand, equalp to NumberKey.
      /// </summary>
      public Flowable MatchNumberKey(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ErrorToTryCatchAtoms.NumberKey))
        {
          return KStream.theEmptyStream;
        }
        return cframe;
      }

      /// <summary>
      /// Accepts only a FunCall form and passes its operands on.
      /// </summary>
      public Flowable MatchFunCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCall)) != null)
        {
          return MatchFunCallArgument(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// FunCall must have exactly one operand.
      /// </summary>
      public Flowable MatchFunCallArgument(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil)
        {
          return KStream.theEmptyStream;
        }
        return MatchErrIdForm(exp.car, cframe, env, globals);
      }

      /// <summary>
      /// Accepts only an Id form inside the FunCall.
      /// </summary>
      public Flowable MatchErrIdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null)
        {
          return MatchErrObjectName(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      /// <summary>
      /// The Id must have exactly one operand, equalp to ErrObjectName.
      /// </summary>
      public Flowable MatchErrObjectName(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ErrorToTryCatchAtoms.ErrObjectName))
        {
          return KStream.theEmptyStream;
        }
        return cframe;
      }

      /// <summary>
      /// Accepts only an UpgradeTodo form and checks its operands.
      /// </summary>
      public Flowable MatchTodoForm(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.UpgradeTodo)) != null)
        {
          return MatchTodoArguments(((Compound)exp).cdr, cframe, env, globals);
        }
        return KStream.theEmptyStream;
      }

      public Flowable MatchTodoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
      {
        // Length is tested first, so exp.cdr.car is read only when exactly two operands exist. The
        // operands must be ErrorCodeAtom then ErrNumberName.
        if (exp.Length() != 2
          || !exp.car.equalp(ErrorToTryCatchAtoms.ErrorCodeAtom)
          || !exp.cdr.car.equalp(ErrorToTryCatchAtoms.ErrNumberName))
        {
          return KStream.theEmptyStream;
        }
        return cframe;
      }

      /// <summary>
      /// Continuation dispatcher for labels 0 to 11 used in this class. arg is the frame from the
      /// previous stage, except for labels 2 and 8, which are promises and take their start frame
      /// from state. Each state layout must match the object[] built at its call site.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
        Flowable result = null;
        switch (label)
        {
          case 11:
            result = MatchCatchesTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 10:
            result = MatchCatchBodyTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 9:
            result = BindExceptionName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 8:
            // Label 8 resumes the Stats search one element past the position where the last split
            // matched.
            result = BindTryStatsSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
          case 7:
            result = BindEwiAndMatchIf(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 6:
            result = MatchCommentStatements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 5:
            result = BindCommentSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
            break;
          case 4:
            result = BindIfStat((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 3:
            // Label 3 runs after an else element matched: ElseCasePredicate becomes TRUE, and
            // nothing may follow the else.
            result = BindElsePredicate(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 2:
            result = MatchSeqAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
          case 1:
            result = MatchZeroOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
          case 0:
            result = MatchDotMember((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return result;
      }

      /// <summary>
      /// Matcher entry point; the returned stream holds frames that extend cframe.
      /// </summary>
      public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
        return MatchExpression(exp, cframe, env, globals);
      }
    }
  }
}
