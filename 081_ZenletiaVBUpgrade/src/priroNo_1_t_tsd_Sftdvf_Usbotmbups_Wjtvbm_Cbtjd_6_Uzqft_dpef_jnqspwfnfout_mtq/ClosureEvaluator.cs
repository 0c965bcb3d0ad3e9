/*
 * Implements four pattern-matching rules in one closure type, and the constructor's closureid
 * picks which rule apply runs. Each rule matches its argument list against a fixed shape and
 * builds a stream of Frames of variable bindings. A body method then runs in the inherited env
 * extended with a frame, looks up helper functions and tables through SymbolCatalog symbols, and
 * returns what a mapping found in a table yields. Matching is written in continuation style: each
 * step returns a Frame, the empty stream, or a flatmap or interleave whose continuation is a
 * GenericInternalFunction or GenericPromise. That continuation carries an integer label and a
 * state array, and call dispatches it back to the next method, so each label and its state layout
 * must agree between the site that creates it and call's switch.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
  using Zenletia.Kablok.Runtime.utils;

  using Zenletia.Kablok.Runtime.evaluator;

  using Zenletia.Kablok.Runtime.evaluator.streams;

  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

  using Zenletia.Kablok.Runtime.exceptions;

  using Zenletia.Kablok.Runtime.matcher;

  using Zenletia.Kablok.Runtime.parser.sexpressions;

  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

  using System;


  /// <summary>
  /// A ClosureAtom holding four compiled rules, numbered 0 to 3 by closureid. The env member that
  /// the constructor passes to ClosureAtom is the environment every rule body extends, and call's
  /// body-running labels adjoin frames to that same env.
  /// </summary>
  [System.Serializable]
  public class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Entry matcher for rule 3. args must be a list of exactly one element: nil fails, and so does
    /// any list with a second element, so (a b) gives the empty stream. Matching starts from
    /// PairFrame.nil, an empty frame, and every binding is added onto it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        // Only the single argument is matched, so (form) is handled the same way as form.
        return this.EvaluateAndFlatMap(exp.car, sframe, env, globals);
      }
    }
    /// <summary>
    /// Matches exp as a SymbolCatalog.AmpEqEq form whose two operands are classified by
    /// MatchSequenceForm. Then, for each resulting frame, label 28 matches the same form a second
    /// time to capture Exp1 and Exp2, and label 27 binds TheExpression. exp travels in the state
    /// array, so the later steps see the whole original form and not the stripped operand list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = MatchSequenceForm(exp, cframe, env, globals);
      // The state layout for label 28 is {exp, env, globals}, and call reads it back by these
      // indexes. The frame arrives as call's arg.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 28, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 27, the last matching step of rule 3. It binds TheExpression to the whole AmpEqEq
    /// form, which is the value EvaluateGuardedSwap passes to the mapping for the left operand. The
    /// extended Frame is returned directly as the Flowable result, and later steps read it back
    /// with getHead.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheExpression, exp));
      return cframe;
    }
    /// <summary>
    /// Label 28 lands here, and the call simply forwards to MatchBindingForm with the frame built
    /// so far.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.MatchBindingForm(exp, cframe, env, globals);
    }
    /// <summary>
    /// The second pass over the same AmpEqEq form. It does not classify the operands the way
    /// MatchSequenceForm does; it only binds them raw, as Exp1 and Exp2, for the swapped call in
    /// EvaluateGuardedSwap.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // wfeFunctorCheckExpression gives back the form when its functor is AmpEqEq and null
      // otherwise. exp is reassigned to that result, and its cdr, the operand list, is passed on.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEqEq)) != null)
      {
        return this.BindTwoVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Needs exactly two operands. (a b) binds Exp1 to a and Exp2 to b. (a) or (a b c) give the
    /// empty stream, which drops this frame from the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        // Binds in order: Exp1 is taken from car, and then exp is advanced so that Exp2 is taken
        // from the second element.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first pass for rule 3. It checks the AmpEqEq functor and hands the operand list to
    /// EvaluateSequenceTail, which classifies each operand. Any other form gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpEqEq)) != null)
      {
        return this.EvaluateSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Classifies the left operand with InterleaveLeftOperand. Then, for each frame, label 26
    /// checks that the rest of the list holds exactly the right operand. For (AmpEqEq a b), exp is
    /// (a b), a is classified here, and (b) goes to EvaluateHeadExpression.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = this.InterleaveLeftOperand(exp.car, cframe, env, globals);
        // The label 26 state is {rest of operand list, env, globals}, and the frame from the
        // left-operand match arrives as arg.
        return result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining element. For (AmpEqEq a) the rest is nil, and for (AmpEqEq a
    /// b c) it is (b c), so both give the empty stream. Only (b) goes on to InterleaveEvaluation.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return this.InterleaveEvaluation(exp.car, cframe, env, globals);
      }
    }
    /// <summary>
    /// Classifies the right operand with two alternatives that are interleaved. The call-form
    /// alternative binds FunctionId2 and S and sets Op2 to TRUE. The fallback, label 25, accepts
    /// anything and sets Op2 to FALSE. A call form therefore yields both frames, and
    /// EvaluateGuardedSwap reads Op2 to tell them apart.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // sframe keeps the frame as it was before the call-form attempt, so the fallback starts
      // without the bindings the first alternative added.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
      result_ = this.EvaluateLeftOperand(exp, cframe, env, globals);
      // A promise has no incoming frame, so the label 25 state carries four entries, {exp, sframe,
      // env, globals}, and call reads the frame from state[1].
      return result_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 25, new object[]{exp, sframe, env, globals}));
    }

    /// <summary>
    /// Label 25 lands here: the fallback for the right operand, forwarding to
    /// EvaluateFalseBranchInFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFalseBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateFalseBranchInFrame(cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFalseBranchInFrame(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The adjoined env is not consulted here. It is only carried in the label 24 state, next to
      // the frame that receives the binding.
      env = env.adjoin(cframe);
      // Globals.FALSE is flatmapped so that its value reaches label 24 as arg, and label 24 binds
      // that value to Op2.
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 24, new object[]{cframe, env, globals}));
    }

    /// <summary>
    /// Label 24 binds Op2 to arg, the Globals.FALSE value passed through the flatmap. The frame
    /// comes from state[0].
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op2, exp));
      return cframe;
    }
    /// <summary>
    /// The call-form alternative for the right operand. It matches (AmpCall f ...), and label 23
    /// then marks the match by binding Op2 to TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.MatchOperatorForm(exp, cframe, env, globals);
      // The label 23 state is {exp, env, globals}, and the frame produced by MatchOperatorForm
      // arrives as arg.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 23 forwards the matched frame to EvaluateTrueBranchInFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrueBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateTrueBranchInFrame(cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrueBranchInFrame(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env = env.adjoin(cframe);
      // Globals.TRUE flows through the flatmap to label 22, which binds it to Op2.
      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{cframe, env, globals}));
    }

    /// <summary>
    /// Label 22 binds Op2 to arg, here Globals.TRUE. The frame comes from state[0].
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReferenceVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op2, exp));
      return cframe;
    }
    /// <summary>
    /// Accepts only an AmpCall form and hands its argument list to EvaluateOperatorArguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
      {
        return this.EvaluateOperatorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// An AmpCall form needs at least its function id. A bare (AmpCall) gives the empty stream.
    /// (AmpCall f) binds FunctionId2 to f and leaves S as an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId2, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // After the function id is consumed, exp is the remaining argument list. It is passed both
      // as the segment start and as iseg.
      return this.BindSegmentArguments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S to a SegmentAtom running from exp up to Compound.nil, which covers every argument
    /// after the function id. For (AmpCall f x y), S spans (x y).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    /// <summary>
    /// Classifies the left operand with three interleaved alternatives. An (AmpCall f ...) form
    /// binds FunctionId1 and S and sets Op1 to TRUE. An (AmpDot x y) form binds FunctionId1, X and
    /// Y and sets Op1 to TRUE. The label 21 fallback accepts anything and sets Op1 to FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The saved sframe lets the label 21 fallback start from the frame that existed before
      // either structured alternative added bindings.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
      result_ = this.InterleaveRightOperand(exp, cframe, env, globals);
      // The label 21 state is {exp, sframe, env, globals}. As with label 25, the frame is read
      // from state[1] because a promise gets no arg.
      return result_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[]{exp, sframe, env, globals}));
    }

    /// <summary>
    /// Label 21 lands here: the catch-all for the left operand, forwarding to
    /// EvaluateFalseAlternative.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelayFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateFalseAlternative(cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFalseAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env = env.adjoin(cframe);
      // Globals.FALSE is routed through the flatmap to label 20, which binds it to Op1.
      return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{cframe, env, globals}));
    }

    /// <summary>
    /// Label 20 binds Op1 to arg, the Globals.FALSE value, on the frame saved in state[0].
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op1, exp));
      return cframe;
    }
    /// <summary>
    /// Interleaves the AmpCall alternative (EvaluateConditionalLeft) with the AmpDot alternative,
    /// which label 19 builds from the same starting frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRightOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.EvaluateConditionalLeft(exp, cframe, env, globals);
      // The label 19 state is {exp, sframe, env, globals}, with the frame read from state[1].
      return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[]{exp, sframe, env, globals}));
    }

    /// <summary>
    /// Label 19 lands here and forwards to BindAndEvaluateReference.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelayRightOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.BindAndEvaluateReference(exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds FunctionId1 to the whole left operand before checking its shape. For (AmpDot x y),
    /// FunctionId1 is therefore the entire form, not x, while X and Y receive x and y. Label 18
    /// then checks the AmpDot shape, and label 17 sets Op1 to TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndEvaluateReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId1, exp));
      result = cframe;
      // The label 18 state is {exp, env, globals}. call adds a label 17 flatmap after the shape
      // check.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 17 forwards the frame of a matched AmpDot form to EvaluateTrueAlternative.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelayTrueAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateTrueAlternative(cframe, env, globals);
    }
    /// <summary>
    /// Label 18 lands here to check that the operand is an AmpDot form with two arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelayTrueCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.MatchNegatedForm(exp, cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrueAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env = env.adjoin(cframe);
      // Globals.TRUE goes through the flatmap to label 16, which binds it to Op1.
      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{cframe, env, globals}));
    }

    /// <summary>
    /// Label 16 binds Op1 to arg, here Globals.TRUE, on the frame from state[0].
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondaryReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op1, exp));
      return cframe;
    }
    /// <summary>
    /// Accepts only an AmpDot form and passes its argument list to BindNegatedArguments. Any other
    /// operand makes this alternative give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
      {
        return this.BindNegatedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Needs exactly two arguments. (x y) binds X to x and Y to y. One or three arguments give the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegatedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The AmpCall alternative for the left operand. A matched frame goes through label 15 and on
    /// to label 14, which sets Op1 to TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalLeft(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.MatchConditionalForm(exp, cframe, env, globals);
      // The label 15 state is {exp, env, globals}, and the matched frame arrives as arg.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 15 forwards the matched frame to EvaluateConditionalTrue.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RelayConditionalLeft(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateConditionalTrue(cframe, env, globals);
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalTrue(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      env = env.adjoin(cframe);
      // Globals.TRUE is flatmapped into label 14, which binds it to Op1.
      return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{cframe, env, globals}));
    }

    /// <summary>
    /// Label 14 binds Op1 to arg, here Globals.TRUE, on the frame from state[0].
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionalReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op1, exp));
      return cframe;
    }
    /// <summary>
    /// Accepts an AmpCall form and passes its arguments to BindConditionalArguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
      {
        return this.BindConditionalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds FunctionId1 to the first argument. (AmpCall) with no arguments gives the empty stream.
    /// The remaining arguments become the segment S.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId1, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return this.BindConditionalSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S to a SegmentAtom over every argument after the function id, up to Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// The body of rule 3, run in an env that holds the bindings of one matched frame. It first
    /// tries the left operand: if it was a structured form with a mapping, that mapping is applied
    /// to the whole expression. Otherwise it tries the right operand: if that was a call form with
    /// a mapping, its mapping is applied to a new AmpEqEq built from the two operands in swapped
    /// order. When neither applies, the final branch decides the result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedSwap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable _return_value_ = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
      // Op1 is FALSE when the left operand matched only the catch-all. In that case the name
      // lookup is skipped and result_ is set to FALSE.
      if (env.lookupVariable(SymbolCatalog.Op1).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // Resolves FunctionId1 to a complete name through GetCompleteName on StarSymbolTable, then
        // looks that name up in CiMappingsForAmpEqEq with GetHash. NullQ of the lookup is
        // inverted, so result_ is TRUE exactly when a mapping was found.
        result_ = env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpEqEq).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
      }
      else
      {
        result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
      if (result_.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // The same lookup is repeated, and the mapping it finds is applied to a one-element list
        // holding TheExpression, the whole AmpEqEq form. Whatever the mapping returns is the
        // rule's result.
        _return_value_ = env.lookupVariable(SymbolCatalog.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpEqEq).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.TheExpression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        return _return_value_;
      }
      // The right-operand check has the same shape, but it uses FunctionId2 and Op2, which are set
      // by InterleaveEvaluation's alternatives.
      if (env.lookupVariable(SymbolCatalog.Op2).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpEqEq).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
          result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        else
        {
          result_ = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
      }
      else
      {
        result_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }
      if (result_.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // Builds a new AmpEqEq form by consing Exp2 in front of a list holding Exp1, which
        // reverses the captured order. The form is then passed to the mapping for the right
        // operand. For (AmpEqEq a (AmpCall f)), the mapping for f receives AmpEqEq applied to
        // ((AmpCall f) a).
        _return_value_ = env.lookupVariable(SymbolCatalog.GetHash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpEqEq).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.AmpEqEq).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.Exp1).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        return _return_value_;
      }
      else
      {
        // Reached only when neither mapping was found. If the head of Globals.TRUE is not FALSE,
        // the rule returns Compound.nil. Otherwise control falls through and FALSE is returned.
        if (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        {
          _return_value_ = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
          return _return_value_;
        }
      }
      _return_value_ = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      return _return_value_;
    }

    /// <summary>
    /// Entry matcher for rule 2. It needs a one-element argument list and matches that element
    /// starting from an empty PairFrame. Lists that are empty or longer give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return this.EvaluateCallInterleaved(exp.car, sframe, env, globals);
      }
    }
    /// <summary>
    /// Matches the form (AmpDot lhs (AmpId rhs)), binding LeftSide and RightSide. Label 12 then
    /// binds Expr to the whole form for ExecuteDefineVariable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.MatchSymbolForm(exp, cframe, env, globals);
      // The label 12 state is {exp, env, globals}. exp is the unstripped form, so Expr receives
      // all of it.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 12 binds Expr to the whole matched AmpDot form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expr, exp));
      return cframe;
    }
    /// <summary>
    /// Accepts only an AmpDot form and passes its argument list on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
      {
        return this.EvaluateSymbolArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first argument must be a list headed by AmpDot, AmpId or AmpDotWith, checked by
    /// EvaluateQuotedInterleave. Label 11 then requires exactly one more argument of the form
    /// (AmpId rhs).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSymbolArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = this.EvaluateQuotedInterleave(exp.car, cframe, env, globals);
        // The label 11 state is {remaining arguments, env, globals}, and the frame from the first
        // argument's match arrives as arg.
        return result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one remaining argument. (AmpDot lhs) or (AmpDot lhs r extra) give the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return this.MatchQuotedForm(exp.car, cframe, env, globals);
      }
    }
    /// <summary>
    /// The remaining argument must be an AmpId form, and its arguments go to BindQuotedArgument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuotedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
      {
        return this.BindQuotedArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// AmpId must take exactly one argument, which is bound to RightSide. (AmpId) and (AmpId a b)
    /// give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuotedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RightSide, exp.car));
        return cframe;
      }
    }
    /// <summary>
    /// Checks the shape of the first argument through MatchCheckedForm. For each matching frame,
    /// label 10 binds LeftSide to that whole argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuotedInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.MatchCheckedForm(exp, cframe, env, globals);
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 10 binds LeftSide to the unstripped first argument, which was saved in state[0].
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtomReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSide, exp));
      return cframe;
    }
    /// <summary>
    /// Passes only when wfeCheckExpression returns a non-null form. The result is then walked as a
    /// Compound list whose head is tested and whose tail is accepted as it stands.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return this.EvaluateCheckedArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The head element is tested by InterleaveFrameEvaluation against the three allowed symbols.
    /// For each frame where it matches, label 9 walks the tail. An empty list gives the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        result = this.InterleaveFrameEvaluation(exp.car, cframe, env, globals);
        // The label 9 state is {tail of the list, env, globals}.
        return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Label 9 lands here. It starts the segment walk with the tail as both the cursor and the
    /// segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCheckedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateSegmentBody(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks the tail one element at a time. ReturnFrame accepts every element and returns the
    /// frame, so any tail is allowed, including an empty one. When the walk reaches nil,
    /// ReturnFrameIfNil returns the frame, and this ends the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
      while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // The empty stream from an element test would end the walk. The remaining list then goes
        // to ReturnFrameIfNil, which gives a frame only when that list is nil.
        if ((result = this.ReturnFrame(exp.car, nframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          exp = exp.cdr;
          // When a step yields a single frame, the loop continues in place with that frame,
          // without building a continuation.
          if (result.isSingletonStream())
          {
            nframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead();
          }
          else
          {
            // When a step yields several frames, the rest of the walk continues per frame through
            // label 8, with state {already advanced cursor, iseg, env, globals}.
            return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
          }
        }
        else
        {
          return this.ReturnFrameIfNil(exp, cframe, env, globals);
        }
      }
      return this.ReturnFrameIfNil(exp, cframe, env, globals);
    }

    /// <summary>
    /// The per-element test used by EvaluateSegmentBody. It accepts any element and leaves the
    /// frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe;
    }
    /// <summary>
    /// The end-of-walk check: it succeeds with the frame only when the cursor has reached
    /// Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Tests the head element against AmpDot first, then, through label 7, against AmpId, and
    /// through label 6 against AmpDotWith. The results are interleaved, so a head equal to any one
    /// of them yields the frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFrameEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = cframe;
      result = this.CheckLambdaEquality(exp, cframe, env, globals);
      // The label 7 state is {exp, sframe, env, globals}. call chains label 6 with the same four
      // entries.
      return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, sframe, env, globals}));
    }

    /// <summary>
    /// Label 6 accepts exp when it equalp AmpDotWith, or when it is a typed expression whose inner
    /// expression equalp AmpDotWith. The frame passes through with no new binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuoteEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.equalp(SymbolCatalog.AmpDotWith) == false && !(exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpDotWith)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// Label 7 runs the same test as CheckQuoteEquality, but against AmpId.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDefineEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.equalp(SymbolCatalog.AmpId) == false && !(exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpId)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// The first of the three head tests, against AmpDot. A typed expression wrapping AmpDot is
    /// also accepted.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLambdaEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.equalp(SymbolCatalog.AmpDot) == false && !(exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.AmpDot)))
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// The body shared in shape by rules 2 and 1, here for Expr. It defines CompleteName by
    /// resolving Expr through GetCompleteName on StarSymbolTable and forces the stream at once. The
    /// next steps read CompleteName by lookup, so it must already hold the value.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefineVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
      // Replaces CompleteName with the result of CheckEndDollar. This must come after the
      // definition above and before the Mapping lookup, which keys on the adjusted name.
      env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.CheckEndDollar).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Mapping, env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForProperties).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
      // Mapping is the CiMappingsForProperties entry for CompleteName. NullQ returning FALSE means
      // an entry exists, and that entry is applied.
      if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.Mapping).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // When a property mapping exists, it is applied to a one-element list holding Expr.
        return env.lookupVariable(SymbolCatalog.Mapping).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      else
      {
        // With no property mapping, the handler comes from CiMappedFunctions for the same name. It
        // is called with the result of Segment applied to an empty list, followed by Expr.
        return env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappedFunctions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
    }

    /// <summary>
    /// Entry matcher for rule 1. It requires a one-element argument list, and that element must be
    /// an AmpId form with exactly one argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return this.EvaluateFormHead(exp.car, sframe, env, globals);
      }
    }
    /// <summary>
    /// Checks the AmpId shape. For each matching frame, label 4 binds Name to the whole form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.MatchFormFunctor(exp, cframe, env, globals);
      // The label 4 state is {exp, env, globals}, so Name receives the whole AmpId form and not
      // its inner argument.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 4 binds Name to the whole matched AmpId form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, exp));
      return cframe;
    }
    /// <summary>
    /// Accepts an AmpId form and checks its argument count without binding the argument itself.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
      {
        return this.ReturnFrameIfNotNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Exactly one argument is required. (AmpId) and (AmpId a b) give the empty stream, and (AmpId
    /// a) passes the frame through unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        return cframe;
      }
    }

    /// <summary>
    /// Follows the same steps as ExecuteDefineVariable, keyed on Name instead of Expr. CompleteName
    /// is resolved and adjusted by CheckEndDollar, then the CiMappingsForProperties entry is
    /// applied to Name if one exists. Otherwise the CiMappedFunctions handler receives the Segment
    /// result and Name.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefineProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
      env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.CheckEndDollar).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.Mapping, env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForProperties).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
      if (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.Mapping).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        return env.lookupVariable(SymbolCatalog.Mapping).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
      else
      {
        return env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappedFunctions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
      }
    }

    /// <summary>
    /// Entry matcher for rule 0. args must be non-empty, and its first element must be an AmpCall
    /// form with a function id and a parameter list. Label 2 then binds S to every argument after
    /// the first, so (form) and (form x y) both match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProgram(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = this.InterleaveProgramEvaluation(exp.car, sframe, env, globals);
        // The label 2 state is {remaining arguments, env, globals}.
        return result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Label 2 lands here and binds the remaining top-level arguments as a segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopLevel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.BindSegmentTop(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds S to a SegmentAtom covering args.cdr up to Compound.nil. An empty tail gives an empty
    /// segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// Matches the AmpCall form. For each matching frame, label 1 binds TheCall to the whole form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveProgramEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.MatchProgramForm(exp, cframe, env, globals);
      // The label 1 state is {exp, env, globals}. TheCall starts as the matched form and is later
      // rebuilt by ExecuteDefineTag.
      return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
    }

    /// <summary>
    /// Label 1 binds TheCall to the whole AmpCall form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProgramHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheCall, exp));
      return cframe;
    }
    /// <summary>
    /// Accepts an AmpCall form and hands its arguments to EvaluateProgramBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProgramForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
      {
        return this.EvaluateProgramBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds FunctionId to the first argument. The second argument must be an AmpParamList form,
    /// and label 0 then limits what may follow it. (AmpCall f) with no parameter list gives the
    /// empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateProgramBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // This parses as (exp == Compound.nil) == false, so the branch runs when exp is non-empty.
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false)
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId, exp.car));
        exp = exp.cdr;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false)
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = this.MatchTagForm(exp.car, cframe, env, globals);
        // The label 0 state is {elements after the parameter list, env, globals}.
        return result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Label 0 lands here to check what follows the parameter list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTopLevelCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateExpressionSequence(exp, cframe, env, globals);
    }
    /// <summary>
    /// Allows at most one element after the parameter list. nil returns the frame. (x) makes
    /// ReturnFrameOnly yield the frame, and since cdr is nil it is returned. With (x y), cdr is not
    /// nil, so both interleaved parts are empty and the match fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
      {
        return this.ReturnFrameIfNilChecked(exp, cframe, env, globals);
      }
      else
      {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = this.ReturnFrameOnly(exp.car, cframe, env, globals);
        if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          // The frame returned by ReturnFrameOnly is checked against the tail, and the result is
          // interleaved with a check of the whole list. The whole list is non-empty on this path,
          // so that check yields the empty stream.
          return this.ReturnFrameIfNilChecked(exp.cdr, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) result, env, globals).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) this.ReturnFrameIfNilChecked(exp, cframe, env, globals));
        }
        else
        {
          return this.ReturnFrameIfNilChecked(exp, cframe, env, globals);
        }
      }
    }
    /// <summary>
    /// Accepts any element and returns the frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameOnly(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe;
    }
    /// <summary>
    /// Succeeds with the frame only on Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        return cframe;
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The second argument must be an AmpParamList form. Its arguments become the segment Args.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
      {
        return this.EvaluateTagBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTagBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.BindTagSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Args to a SegmentAtom over every parameter in the AmpParamList form. An empty list
    /// gives an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTagSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }

    /// <summary>
    /// The body of rule 0. It defines CompleteName from FunctionId and adjusts it with
    /// CheckEndDollar, then rewrites Args through RelocateArguments and, when StarGenerateCsharp is
    /// set, through FixOptionalDefaultValues. It rebuilds TheCall from the updated Args and passes
    /// it with Args to the CiMappedFunctions handler. Every define and set forces its stream at
    /// once, because the next step reads the updated value by lookup.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefineTag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.CompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
      env.setVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.CheckEndDollar).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
      // RelocateArguments receives FunctionId and the current Args, and its result replaces Args
      // before any later step reads them.
      env.setVariable(SymbolCatalog.Args, env.lookupVariable(SymbolCatalog.RelocateArguments).apply(env.lookupVariable(SymbolCatalog.FunctionId).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
      // When StarGenerateCsharp is FALSE, the arm forces Globals.TRUE and leaves Args as
      // RelocateArguments produced them.
      if (env.lookupVariable(SymbolCatalog.StarGenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.forceAllSolutions();
      }
      else
      {
        env.setVariable(SymbolCatalog.Args, env.lookupVariable(SymbolCatalog.FixOptionalDefaultValues).apply(env.lookupVariable(SymbolCatalog.FunctionId).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
      }
      // Rebuilds TheCall as AmpCall applied to FunctionId and an AmpParamList built from the
      // updated Args, so the call reflects the rewritten parameters. Any element that followed the
      // parameter list in the matched form is not part of the rebuilt call.
      env.setVariable(SymbolCatalog.TheCall, env.lookupVariable(SymbolCatalog.AmpCall).apply(env.lookupVariable(SymbolCatalog.FunctionId).crossCons(env.lookupVariable(SymbolCatalog.AmpParamList).apply(env.lookupVariable(SymbolCatalog.Args).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
      // SupportTypingAssessmentQ is called with no arguments. Only when it is not FALSE is
      // CheckParameterUsageStats on StarCodeStats given FunctionId and Args.
      if (env.lookupVariable(SymbolCatalog.SupportTypingAssessmentQ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.forceAllSolutions();
      }
      else
      {
        Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.CheckParameterUsageStats, env.lookupVariable(SymbolCatalog.StarCodeStats)).apply(env.lookupVariable(SymbolCatalog.FunctionId).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
      }
      // The handler is looked up in CiMappedFunctions under CompleteName and called with Args
      // followed by TheCall. Its result is the rule's result.
      return env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.CiMappedFunctions).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.TheCall).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
    }

    /// <summary>
    /// Dispatches every continuation created in this class by its label. Flatmap labels receive the
    /// frame or value as arg, with state laid out as {exp, env, globals} or a similar triple.
    /// Promise labels 25, 21, 19, 7 and 6 ignore arg and read four entries, {exp, frame, env,
    /// globals}. A label with no case returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
      switch (label)
      {
        // Labels 29, 13, 5 and 3 run the bodies of rules 3, 2, 1 and 0 for one frame. Each takes
        // the frame from arg.getHead(), adjoins it to the inherited env, places the result in the
        // shared static InternalFunction.addjoinresult, and passes it on with globals from
        // state[0].
        case 29:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          result_ = this.EvaluateGuardedSwap(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 28:
          result_ = this.ResolveBindingForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          // Chains label 27 after the operand capture. The new state holds the inherited env where
          // the incoming state held an env in slot 1.
          result_ = result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], env, (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]}));
          break;
        case 27:
          result_ = this.BindExpressionInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 26:
          result_ = this.EvaluateHeadExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 25:
          result_ = this.EvaluateFalseBranch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          break;
        case 24:
          result_ = this.BindNamedVariable(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 23:
          result_ = this.EvaluateTrueBranch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 22:
          result_ = this.BindReferenceVariable(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 21:
          result_ = this.RelayFalseCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          break;
        case 20:
          result_ = this.BindSecondVariable(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 19:
          result_ = this.RelayRightOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          break;
        case 18:
          result_ = this.RelayTrueCondition((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          // After the AmpDot shape check, label 17 is chained in the same way, and its state also
          // takes the inherited env.
          result_ = result_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], env, (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]}));
          break;
        case 17:
          result_ = this.RelayTrueAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 16:
          result_ = this.BindSecondaryReference(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 15:
          result_ = this.RelayConditionalLeft((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 14:
          result_ = this.BindConditionalReference(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 13:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          result_ = this.ExecuteDefineVariable(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 12:
          result_ = this.BindSymbolReference((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 11:
          result_ = this.EvaluateArgumentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 10:
          result_ = this.BindAtomReference((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 9:
          result_ = this.ExpandCheckedArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 8:
          result_ = this.EvaluateSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          break;
        case 7:
          result_ = this.CheckDefineEquality((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          // The AmpId test is interleaved with a deferred AmpDotWith test, label 6, which uses the
          // same frame and expression. Together with label 7's caller, this completes the
          // three-way head check.
          result_ = result_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]}));
          break;
        case 6:
          result_ = this.CheckQuoteEquality((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
          break;
        case 5:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          result_ = this.ExecuteDefineProcedure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 4:
          result_ = this.BindFormHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 3:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
          result_ = this.ExecuteDefineTag(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
          break;
        case 2:
          result_ = this.EvaluateTopLevel((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 1:
          result_ = this.BindProgramHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 0:
          result_ = this.EvaluateTopLevelCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
      }
      return result_;
    }

    /// <summary>
    /// Selects the rule that apply runs: 3, 2, 1 or 0. The constructor sets it, and getcopy carries
    /// it over.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Stores the rule number and passes env to ClosureAtom.
    /// </summary>
    public ClosureEvaluator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      closureid = cid;
    }

    /// <summary>
    /// Runs the selected rule. bindings is the stream of match frames. When exp is the same object
    /// as SymbolCatalog.CallxOperator, every frame is explored through a flatmap continuation and
    /// all results are streamed. Otherwise only the first frame is used and the body runs directly.
    /// A closureid outside 0 to 3 leaves bindings null, so neither a rule nor the failure branch
    /// runs and null is returned.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_ = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
      switch (closureid)
      {
        case 3:
          bindings = this.EvaluateSingleArgument(args, env, globals);
          if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // With any exp other than CallxOperator, only bindings.getHead() is adjoined. Further
            // matching frames, such as the second frame for a right operand that is a call form,
            // are not evaluated.
            if (exp != SymbolCatalog.CallxOperator)
            {
              result_ = this.EvaluateGuardedSwap(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
            }
            else
            {
              // With CallxOperator, label 29 runs EvaluateGuardedSwap once per frame, and the
              // results are combined by flatmap.
              result_ = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[]{globals}));
            }
          }
          break;
        case 2:
          bindings = this.EvaluateFirstArgument(args, env, globals);
          if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != SymbolCatalog.CallxOperator)
            {
              result_ = this.ExecuteDefineVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
            }
            else
            {
              result_ = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[]{globals}));
            }
          }
          break;
        case 1:
          bindings = this.EvaluateTopForm(args, env, globals);
          if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != SymbolCatalog.CallxOperator)
            {
              result_ = this.ExecuteDefineProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
            }
            else
            {
              result_ = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
            }
          }
          break;
        case 0:
          bindings = this.EvaluateProgram(args, env, globals);
          if (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if (exp != SymbolCatalog.CallxOperator)
            {
              result_ = this.ExecuteDefineTag(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead()), globals);
            }
            else
            {
              result_ = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
            }
          }
          break;
      }
      // Handles a failed match. With CallxOperator the result is the empty stream. A SymbolAtom
      // exp is returned unchanged. Any other exp, including null, raises OutOfTheLanguageException
      // carrying exp.
      if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if (exp == SymbolCatalog.CallxOperator)
        {
          result_ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        {
          result_ = exp;
        }
        else
        {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return result_;
    }

    /// <summary>
    /// Makes a closure for the same rule bound to a different environment, passing null for
    /// globals.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new ClosureEvaluator(closureid, env, null);
    }
  }
}
