/*
 * Implements four pattern-directed rules as one closure atom, with closureid choosing the rule.
 * Each rule matches its argument list against a fixed nested shape and collects variable bindings
 * in frames; on success it evaluates a body in the closure's environment, extended by the matching
 * frame. Matching is split into small methods that each check one functor or one list position and
 * return either a frame or the empty stream. Where a position holds a nested term, its head is
 * matched first and the remaining list is passed on through flatmap with a
 * GenericInternalFunction, whose integer label routes control back into call. Bindings made early
 * in a chain, such as Ref and Len, are read later in the same chain through cframe.getBinding, so
 * the order of matching steps must be kept.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq {
  /// <summary>
  /// Serializable; besides what ClosureAtom holds, its only own field is closureid.
  /// </summary>
  [Serializable]
  public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

    /// <summary>
    /// Matcher for rule 3. It starts from the empty PairFrame and accepts only an argument list
    /// with exactly one element. For (t), exp is non-nil and exp.cdr is nil, so t goes to
    /// EvaluateQueryBody. For () or (t u) the result is the empty stream, which apply treats as no
    /// match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame /* pat */ res328;
      res328 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          return EvaluateQueryBody(exp.car, res328, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The term must be a PercentDot application. wfeFunctorCheckExpression yields null otherwise.
    /// A non-null result is cast to Compound, and its cdr, the functor's argument list, is passed
    /// on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null) {
          return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Accepts exactly two PercentDot arguments and binds X to the first, then Y to the second.
    /// Each addBinding returns a frame that replaces cframe. With arguments (a b), the result frame
    /// holds X=a and Y=b. With one or three arguments nothing is bound and the empty stream comes
    /// back. The casts to Flowable throw if an argument term is not a Flowable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (exp.Length() == 2) {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
          // The frame itself serves as the result stream. apply later recovers it through getHead
          // and casts it back to Frame.
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Body of rule 3. It looks up the function bound to HasCastToDynamic in env and applies it to
    /// a one-element list holding X's value; crossCons onto Compound.nil builds that list. env must
    /// already contain the matched frame, which apply and call label 8 provide through adjoin. null
    /// is passed as the exp argument of the inner apply.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleToEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(ParserSymbols.HasCastToDynamic).apply(env.lookupVariable(ParserSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }

    /// <summary>
    /// Matcher for rule 2. It uses the same exactly-one-element test as EvaluateQuery and also
    /// starts from the empty PairFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame /* pat */ res331;
      res331 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          return EvaluateTailBody(exp.car, res331, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The single argument must be a PercentCast application; its argument list goes to
    /// FlatMapSequence.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCast)) != null) {
          return FlatMapSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Matches the cast's argument list as a sequence. The first argument must satisfy
    /// EvaluateHeadGoal, and for every frame that yields, flatmap runs label 6 in call. Label 6
    /// receives the rest of the list, env and globals as its state and hands them to
    /// BindSingleArgument. An empty argument list gives the empty stream. Taken together, the cast
    /// must have exactly two arguments, with the second bound to Expr.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateHeadGoal(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation for label 6. The remaining list must hold exactly one term, which is bound as
    /// Expr in the frame produced by the head match; zero or two or more terms give the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first cast argument must be a PercentUserType application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentUserType)) != null) {
          return CheckTrueLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Returns cframe unchanged only when the argument list is exactly (DynamicKeyword) under
    /// equalp. An empty list, a second element, or any other single term gives the empty stream.
    /// Because || short-circuits, exp.car is compared only after the list is known to have one
    /// element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (
          (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
          || (! exp.car.equalp(KeywordAtomTable.DynamicKeyword))
        )
      )) {
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Body of rule 2. It ignores the bound Expr and its environment and returns the shared TRUE
    /// value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
    }

    /// <summary>
    /// Matcher for rule 1. Any single-element argument list matches, binding Expr to that element
    /// in a fresh frame. No functor is checked, so rule 1 is the least demanding of the four
    /// shapes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame /* pat */ res332;
      res332 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          res332 = res332.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          return res332;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Body of rule 1. It returns the shared FALSE value whatever Expr is bound to.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
    }

    /// <summary>
    /// Matcher for rule 0. The argument list must be non-empty. Its first element is matched by
    /// EvaluateAlternativeHead, starting from an empty frame. Each resulting frame, together with
    /// the rest of the list, goes to label 4 (BindArgumentOne), which requires exactly one more
    /// element. Rule 0 therefore takes two arguments: a nested PercentCall term and a term bound as
    /// Value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame /* pat */ res323;
      res323 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateAlternativeHead(exp.car, res323, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation for label 4. It binds Value to the single remaining argument; an empty
    /// remainder or one with more than one element gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first argument of rule 0 must be a PercentCall application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null) {
          return EvaluateAlternativeRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The call's argument list must be non-empty. Its first element goes to EvaluateEighthFunctor,
    /// which binds Ref. Label 3 then matches the rest with EvaluateSingleGoal, so Ref is already in
    /// cframe for every later step.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateEighthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation for label 3. The outer call must have exactly one argument after the receiver,
    /// and that argument is matched by EvaluateGoalFunctor.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          return EvaluateGoalFunctor(exp.car, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// That argument must be a PercentParam application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null) {
          return EvaluateGoalRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Matches the PercentParam arguments. The first goes through EvaluateFifthFunctor, whose chain
    /// binds Len, and then label 2 passes the rest to EvaluateCallFirst. Len must be bound before
    /// label 2 runs, because CheckLengthAndMatchFirst later reads it with getBinding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateFifthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation for label 2. There must be exactly one further PercentParam argument, and it
    /// must be a PercentCall term.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          return EvaluateCallFunctor(exp.car, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The second PercentParam argument must be a PercentCall application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null) {
          return EvaluateCallRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The inner call must have a receiver, which EvaluateFourthFunctor checks. For each frame that
    /// passes, label 1 (EvaluateThirdGoal) matches the inner call's remaining arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateFourthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation for label 1. There must be exactly one further argument to the inner call,
    /// matched by EvaluateThirdFunctor.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          return EvaluateThirdFunctor(exp.car, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// That argument must be a PercentParam application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null) {
          return CheckLengthAndMatchFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Requires exactly two PercentParam arguments. The first must equalp the first value of the
    /// Len binding made earlier in this frame; then MaxVal is bound to the second. Example: with
    /// Len bound to n, the arguments (n m) give a frame with MaxVal=m, while (k m) with k unequal
    /// to n, or (n) alone, give the empty stream. The &amp;&amp; tests Length first, so getBinding
    /// is reached only for two-element lists.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLengthAndMatchFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp.Length() == 2) && cframe.getBinding(ParserSymbols.Len).firstValue().equalp(exp.car)) {
          exp = exp.cdr;
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.MaxVal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The inner call's receiver must be a PercentId application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null) {
          return CheckNilOrNotEqualLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Returns cframe unchanged only when the argument list is exactly (MathMinName) under equalp;
    /// anything else gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilOrNotEqualLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (
          (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
          || (! exp.car.equalp(KeywordAtomTable.MathMinName))
        )
      )) {
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first PercentParam argument must be a PercentMinus application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentMinus)) != null) {
          return EvaluateFifthRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The minus term must have operands. The first goes to EvaluateSixthFunctor, and for each
    /// frame that passes, label 0 binds the remaining operand as Len.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFifthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateSixthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Continuation for label 0. It requires exactly one remaining minus operand and binds it as
    /// Len, which CheckLengthAndMatchFirst later compares against.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      )) {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Len, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first minus operand must be a PercentDot application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null) {
          return MatchBoundFirstValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Its first argument must equalp the value already bound to Ref by BindFirstAndRest, so the
    /// same receiver term must appear in both places. Then exactly one further argument must
    /// remain, matched by EvaluateSeventhFunctor. An empty list fails the nil test before
    /// getBinding runs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && cframe.getBinding(ParserSymbols.Ref).firstValue().equalp(exp.car)) {
          exp = exp.cdr;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if ((! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateSeventhFunctor(exp.car, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// That remaining argument must be a PercentId application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeventhFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null) {
          return CheckNotEqualLiteral(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Returns cframe unchanged only when the argument list is exactly (LengthMember) under equalp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotEqualLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (
          (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
          || (! exp.car.equalp(KeywordAtomTable.LengthMember))
        )
      )) {
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The receiver of the outer call must be a PercentDot application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEighthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null) {
          return BindFirstAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Binds Ref to the first PercentDot argument, which any term satisfies, and then requires
    /// exactly one more argument, matched by EvaluateNinthFunctor. Ref is bound here first so that
    /// MatchBoundFirstValue can compare against it later. Example: (r (PercentId SubstringMethod))
    /// binds Ref=r, while (r) or (r a b) give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
          exp = exp.cdr;
      }
      if ((! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
          return EvaluateNinthFunctor(exp.car, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The second PercentDot argument must be a PercentId application.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNinthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null) {
          return CheckLiteralEquality(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Returns cframe unchanged only for the list (SubstringMethod) under equalp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralEquality(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if (! (
        (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
        || (
          (! (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
          || (! exp.car.equalp(KeywordAtomTable.SubstringMethod))
        )
      )) {
          return cframe;
      } else {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Body of rule 0. It builds PercentNot(PercentCall(PercentDot(Ref, PercentId(EndsWithMethod)),
    /// PercentParam(Value))) by applying the functions bound in env to those symbols. Each apply
    /// receives a list assembled with crossCons onto Compound.nil. The one-element list
    /// (EndsWithMethod) is created on first use and kept in the static
    /// KeywordAtomTable.CachedCompound1, so later calls reuse it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCombinedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.PercentCall).apply(env.lookupVariable(ParserSymbols.PercentDot).apply(env.lookupVariable(ParserSymbols.Ref).crossCons(env.lookupVariable(ParserSymbols.PercentId).apply(KeywordAtomTable.CachedCompound1 != null ? KeywordAtomTable.CachedCompound1  : (KeywordAtomTable.CachedCompound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KeywordAtomTable.EndsWithMethod, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.PercentParam).apply(env.lookupVariable(ParserSymbols.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }

    /// <summary>
    /// Continuation dispatcher, invoked by GenericInternalFunction with the label it was built
    /// with. Labels 0 to 4 and 6 continue a matching chain: state holds the remaining list, env and
    /// globals in that order, and arg is the frame so far. Labels 5, 7 and 8 run a rule body for
    /// one matched frame: state[0] holds only globals, and the frame is arg's head. The environment
    /// those labels extend is the closure's own env field, not one taken from state. Any other
    /// label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable /* pat */ res329 = null;
      switch (label) {
        // Label 8 runs rule 3's body for one match. The adjoined environment passes through the
        // static InternalFunction.addjoinresult field and is read back on the next line.
        case 8: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        res329 = ApplyRuleToEnvironment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
        // Label 7 runs rule 2's body for one match, in the same way.
        case 7: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        res329 = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
        // Label 6 matches the PercentCast arguments that follow the PercentUserType head.
        case 6: res329 = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
        // Label 5 runs rule 0's body for one match.
        case 5: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        res329 = BuildCombinedGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
        // Label 4 binds Value after the outer PercentCall term has matched.
        case 4: res329 = BindArgumentOne((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
        // Label 3 matches the outer call's arguments after the receiver.
        case 3: res329 = EvaluateSingleGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
        // Label 2 matches the PercentParam arguments after the PercentMinus term.
        case 2: res329 = EvaluateCallFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
        // Label 1 matches the inner call's arguments after the receiver.
        case 1: res329 = EvaluateThirdGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
        // Label 0 binds Len from the minus operands after the first.
        case 0: res329 = BindMatchedArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      }
      return res329;
    }
    /// <summary>
    /// Selects which of the four rules apply runs. It is set by the constructor and carried over by
    /// getcopy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The environment goes to the ClosureAtom base constructor; the globals argument is not
    /// stored.
    /// </summary>
    public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
      this.closureid = cid;
    }

    /// <summary>
    /// The matcher for closureid turns args into a stream of frames. If a match exists and exp is
    /// not CallXOperator, only the head frame is used and the body's result is returned directly.
    /// If exp is CallXOperator, the whole frame stream is flatmapped through label 8, 7 or 5, so
    /// the body runs once per match. Rule 1 always evaluates directly with its head frame.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable /* pat */ res330 = null;
      // Stays null when closureid is outside 0 to 3. In that case neither the no-match branch nor
      // any case fires, and null is returned.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable /* pat */ reschk331 = null;
      switch (closureid) {
        case 3: reschk331 = EvaluateQuery(args, env, globals);
        if (! (reschk331 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            if (! (exp == ParserSymbols.CallXOperator)) {
                res330 = ApplyRuleToEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reschk331.getHead()), globals);
            } else {
                res330 = reschk331.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, globals));
            }
        }
        break;
        case 2: reschk331 = EvaluateTail(args, env, globals);
        if (! (reschk331 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            if (! (exp == ParserSymbols.CallXOperator)) {
                res330 = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reschk331.getHead()), globals);
            } else {
                res330 = reschk331.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, globals));
            }
        }
        break;
        case 1: reschk331 = BindFirstArgument(args, env, globals);
        if (! (reschk331 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            res330 = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reschk331.getHead()), globals);
        }
        break;
        case 0: reschk331 = EvaluateAlternatives(args, env, globals);
        if (! (reschk331 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            if (! (exp == ParserSymbols.CallXOperator)) {
                res330 = BuildCombinedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)reschk331.getHead()), globals);
            } else {
                res330 = reschk331.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
            }
        }
        break;
      }
      // No match was found. With CallXOperator the empty stream reports zero results, a SymbolAtom
      // exp is returned unchanged, and any other exp raises OutOfTheLanguageException carrying
      // exp.
      if (reschk331 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          if (exp == ParserSymbols.CallXOperator) {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
              return exp;
          } else {
              throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
      }
      return res330;
    }

    /// <summary>
    /// Creates a copy bound to the given environment, keeping closureid. globals is passed as null
    /// because the constructor does not use it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new RuleClosure2(this.closureid, env, null);
    }
  }
}
