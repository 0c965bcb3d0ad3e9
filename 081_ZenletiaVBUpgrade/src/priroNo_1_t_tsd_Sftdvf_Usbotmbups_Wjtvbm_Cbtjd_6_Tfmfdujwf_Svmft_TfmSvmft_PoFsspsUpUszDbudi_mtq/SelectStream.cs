/*
 * Implements a four-way rewrite rule as a closure: closureid picks one rule, whose Match method
 * checks the argument list and returns either a binding Frame or KStream.theEmptyStream. apply
 * then runs the matching Eval method in env extended with that frame. When apply is called with
 * the CallXOperator as exp, rules 0 and 2 instead map their Eval over every match through call().
 * The nested matcher classes check a single argument for rule 2 (an RErrClear-typed value) and
 * rule 0 (a jump statement aimed at the rule's own label).
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
  [System.Serializable]
  public class SelectStream: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Selects the rule that apply runs: 3, 2, 1 or 0.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not kept, which is why getcopy can pass null.
    /// </summary>
    public SelectStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
    {
        closureid = cid;
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRule3(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // Rule 3 needs exactly two elements. For example (a b) binds InnerLabel to a and Code to b,
      // while (a) or (a b c) give the empty stream.
      if (exp.Length()==2)
      {
        // The frame itself is returned as the match result, so a successful match is a one-frame
        // stream.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.InnerLabel,exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code,exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvalRule3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Rule 3 returns whatever was bound to Code, unchanged.
      return env.lookupVariable(RuleSymbols.Code);
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRule2(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // The condition holds only for a one-element list: it must be non-nil and its cdr must be
      // nil.
      if (! (exp==Compound.nil || exp.cdr!=Compound.nil))
      {
        // The single element is passed to MatchSchArgs with an RErrClearMatcher, and flatmap feeds
        // each resulting frame to SchMatcherInternalFunction under the Sch symbol. The result is a
        // stream of frames, or empty if the element is not of the RErrClear type.
        return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RErrClearMatcher(env), null),exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new RErrClearMatcher(env), null),exp.car,env));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvalRule2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Builds a list with crossCons from the Sch binding and the result of applying Seq to an
      // empty list, then applies the value bound to Caret to that list.
      return env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals);
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRule1(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame cframe = PairFrame.nil;
      // Same one-element check as rule 2; the element is bound to X without further matching.
      if (! (exp==Compound.nil || exp.cdr!=Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.X,exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvalRule1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Rule 1 returns its single argument as bound in MatchRule1.
      return env.lookupVariable(RuleSymbols.X);
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchRule0(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame cframe = PairFrame.nil;
      bool TRY85 = true;
      // Single-pass loop: TRY85 is cleared on entry, so the body runs at most once and break or
      // return always leaves it.
      for(bool _c85_=false; !_c85_ && TRY85; _c85_=_c85_)
      {
        TRY85=false;
        // Needs at least one element; the first becomes LabelName, and the matcher of the
        // remaining statement compares against it.
        if (! (exp==Compound.nil))
        {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.LabelName,exp.car));
          exp = exp.cdr;
          break;
        }
        else
        {
          return KStream.theEmptyStream;
        }
      }
      // After the label, exactly one element must remain. For example (L (Goto L)) binds LabelName
      // to L and hands (Goto L) to JumpStatementMatcher, while (L) or (L x y) fail.
      if (! (exp==Compound.nil || exp.cdr!=Compound.nil))
      {
        return (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs()).apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new JumpStatementMatcher(env), null),exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new JumpStatementMatcher(env), null),exp.car,env));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvalRule0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Rule 0 yields Globals.TRUE after a match; the bindings it made are not read.
      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }
    /// <summary>
    /// Callback for the GenericInternalFunction built in apply, run once per matched frame.
    /// state[0] carries globals, and arg's head is the frame to adjoin.
    /// </summary>
    public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable  call(int label, object[] state, Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable returntype_139583;
      returntype_139583 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
      switch (label)
      {
        // Label 1 belongs to rule 2 and label 0 to rule 0; they are paired in apply, not by
        // number.
        case 1:
          // The extended environment goes through the static InternalFunction.addjoinresult field,
          // which every user of that field shares.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
          returntype_139583 = EvalRule2( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
        case 0:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
          returntype_139583 = EvalRule0( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
      }
      return returntype_139583;
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable returntype_143189;
      returntype_143189 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
      bool TRY86 = true;
      // Single-pass loop like the one in MatchRule0; TRY86 is cleared on entry.
      for(bool _c86_=false; !_c86_ && TRY86; _c86_=_c86_)
      {
        TRY86=false;
        switch (closureid)
        {
          case 3:
            cframe = MatchRule3(args, env, globals);
            // The result is compared by reference against the shared empty-stream object, which
            // every Match method returns on failure.
            if (cframe != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              // Only the first frame (getHead) is used, so later matches in the stream are ignored
              // on this path.
              returntype_143189 = EvalRule3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())), globals);
            }
            break;
          case 2:
            cframe = MatchRule2(args, env, globals);
            if (cframe != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              // With the CallXOperator as exp, every frame in the match stream is evaluated
              // through flatmap and call(1, …). For any other exp only the head frame is
              // evaluated.
              if (exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) RuleSymbols.CallXOperator)
              {
                returntype_143189 = EvalRule2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())), globals);
              }
              else
              {
                returntype_143189 = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
              }
            }
            break;
          case 1:
            cframe = MatchRule1(args, env, globals);
            if (cframe != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              returntype_143189 = EvalRule1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())), globals);
            }
            break;
          case 0:
            cframe = MatchRule0(args, env, globals);
            if (cframe != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if (exp != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) RuleSymbols.CallXOperator)
              {
                returntype_143189 = EvalRule0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead())), globals);
              }
              else
              {
                returntype_143189 = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
              }
            }
            break;
        }
        // No match: with the CallXOperator an empty stream is returned, a symbol exp is returned
        // as is, and any other exp raises OutOfTheLanguageException.
        if (cframe == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          if (exp == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) RuleSymbols.CallXOperator)
          {
            returntype_143189 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
          else
          {
            if (exp is SymbolAtom)
            {
              returntype_143189 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp;
            }
            else
            {
              throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
          }
        }
      }
      return returntype_143189;
    }
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // Keeps the rule selection and binds the copy to the given environment; globals is passed as
      // null because the constructor does not store it.
      return new SelectStream(closureid,env,null);
    }
    /// <summary>
    /// Matches a value only when AMHelper.isType says it has the RErrClear type. On success the
    /// incoming frame is returned unchanged, so no bindings are added.
    /// </summary>
    [System.Serializable]
    public class RErrClearMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public RErrClearMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) : base()
        {
            this.env = e;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          if (! Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RErrClear,exp,env,globals))
           {
            return KStream.theEmptyStream;
          }
          else
            return cframe;
        }
    }
    /// <summary>
    /// Matches a statement of the form (keyword label), where keyword is one of three jump symbols.
    /// The label must equal the LabelName already bound in the frame by MatchRule0.
    /// </summary>
    [System.Serializable]
    public class JumpStatementMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        public JumpStatementMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) : base()
        {
            this.env = e;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLabel(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // Succeeds only if exp holds exactly one element and that element is equalp to the first
          // value of the LabelName binding. Each call needs that binding to be in cframe already.
          if (! (exp==Compound.nil || exp.cdr!=Compound.nil || ! cframe.getBinding(RuleSymbols.LabelName).firstValue().equalp(exp.car)))
          {
            return cframe;
          }
          else
          {
            return KStream.theEmptyStream;
          }
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchResume(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // Accepts the bare Resume symbol or a typed expression whose inner expression equals it;
          // MatchOnErrorGoto and MatchGoto use the same test for their symbols.
          if (! (exp.equalp(RuleSymbols.Resume) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.Resume)))
          {
            return KStream.theEmptyStream;
          }
          else
            return cframe;
        }
        /// <summary>
        /// Tries the keyword as Goto first, then, lazily through promise label 1, as Resume and
        /// then, through label 0, as OnErrorGoto. The interleave calls merge the results into one
        /// stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchJumpKeyword(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // The frame is saved so that each later alternative starts from the frame that came in.
          Frame originalcframe = cframe;
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable initialstream = null;
          initialstream = MatchGoto(exp, cframe, env, globals);
          return initialstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp,originalcframe,env,globals}));
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchOnErrorGoto(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          if (! (exp.equalp(RuleSymbols.VbOnErrorGoto) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbOnErrorGoto)))
          {
            return KStream.theEmptyStream;
          }
          else
            return cframe;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchGoto(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          if (! (exp.equalp(RuleSymbols.VbGoto) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbGoto)))
          {
            return KStream.theEmptyStream;
          }
          else
            return cframe;
        }
        /// <summary>
        /// Dispatch for the promises and the flatmap function of this matcher. Label 2 receives the
        /// statement's tail in state[0] and the frame as arg, while labels 1 and 0 find the keyword
        /// and frame in state.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
          Zenletia.Kablok.Runtime.evaluator.streams.Flowable returntype_141451;
          returntype_141451 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null;
          switch (label)
          {
            case 2:
              returntype_141451 = MatchLabel((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              break;
            case 1:
              // Resume is tried, and OnErrorGoto is chained behind it as a further lazy
              // alternative through label 0.
              returntype_141451 = MatchResume((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
              break;
            case 0:
              returntype_141451 = MatchOnErrorGoto((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
              break;
          }
          return returntype_141451;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          return MatchChecked(exp, cframe, env, globals);
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchChecked(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          // wfeCheckExpression gives null when the expression is rejected, which makes the match
          // fail. Any other result is cast to Compound and then matched as a statement.
          if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
          {
            return MatchStatement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
          }
          else
            return KStream.theEmptyStream;
        }
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchStatement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
          if (!(exp==Compound.nil))
          {
            // Each frame produced by the keyword match goes through call(2, …), which checks the
            // tail (exp.cdr) as the label via MatchLabel.
            return MatchJumpKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr,env,globals}));
          }
          else
          {
            return KStream.theEmptyStream;
          }
        }
    }
  }
}
