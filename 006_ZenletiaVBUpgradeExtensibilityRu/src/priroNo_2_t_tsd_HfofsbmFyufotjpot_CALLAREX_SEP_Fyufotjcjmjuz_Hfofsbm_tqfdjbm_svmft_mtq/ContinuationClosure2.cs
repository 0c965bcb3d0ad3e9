/*
 * Matches nested s-expression trees against fixed shapes and yields a stream of binding frames,
 * one per way the tree fits; the empty stream means no fit. Each shape test pairs a head check
 * through WfeHelper.wfeFunctorCheckExpression (DoUntil, EqualOp, Dot, Id, Call) with an arity
 * check on the operand list, then hands the operands one level down, so a tree is consumed from
 * the outside in. List walkers match the first item, then flatmap a numbered
 * GenericInternalFunction continuation over each frame it yields to carry on with the rest, while
 * alternatives are merged with interleave and a numbered GenericPromise. The frame is threaded
 * from step to step, so a value bound earlier constrains later tests such as MatchOrBindFrame.
 * ifmethod separately resolves labels 31 to 34 against the environment's Exit and ExitFor values.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq{

[System.Serializable()]
public partial class ContinuationClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

  /// <summary>
  /// Resolves a numeric label to a stream taken from the environment. Labels 31 and 33 both give
  /// the Exit value as it is; 32 and 34 both call the ExitFor value with no arguments. Any other
  /// label falls through the switch and yields null, so a caller passing an unknown label gets null
  /// rather than an empty stream.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Stays null unless one of the four cases below sets it.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch (label) {
      case 33:
        // Returns the looked-up value itself, without calling it.
        result = env.lookupVariable(RdoSymbols.Exit);
        break;
      
      case 34:
        // Calls the ExitFor value with the empty compound as its argument list, a null second
        // argument and the shared globals; whatever stream that call returns is the result.
        result = env.lookupVariable(RdoSymbols.ExitFor).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        break;
      
      case 31:
        // Same result as label 33.
        result = env.lookupVariable(RdoSymbols.Exit);
        break;
      
      case 32:
        // Same call as label 34: ExitFor applied to an empty argument list.
        result = env.lookupVariable(RdoSymbols.ExitFor).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        break;
      
    }
    return result;
  }
  /// <summary>
  /// Entry point for a list of items: matching starts from the empty frame, so no names are bound
  /// before the first item is tested.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The empty frame is the seed that every later binding is added to.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      // The first item is matched on its own; continuation 176 then receives each resulting frame
      // together with the rest of the list (exp.cdr), env and globals. If the first item has no
      // match, the flatmap has nothing to run on.
      return MatchSequenceItem(exp.car, f, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 176, exp.cdr, env, globals));
      
    }
    else {
      // An empty input list yields no frames at all, not one empty frame, so an empty list never
      // counts as a match.
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Accepts only a list of exactly one item; for a list (a b) or the empty list the result is the
  /// empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      // The single item goes through EvaluateExpression, and continuation 175 is applied to each
      // frame it produces.
      return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 175, env, globals));
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Looks up the SwitchableFeatureManager value, builds an executing of IsFeatureOn on it through
  /// MUtils.the_sexecuting, and applies that to an argument list made by crossCons of the
  /// SwFeatureRdo value onto the empty list. The returned stream is passed straight back.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RdoSymbols.IsFeatureOn, env.lookupVariable(RdoSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(RdoSymbols.SwFeatureRdo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
  }
  /// <summary>
  /// Pure forwarding step; adds no test of its own.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return EvaluateCheckedExpression(exp, cframe, env, globals);
  }
  /// <summary>
  /// Succeeds only for a compound headed by DoUntil. The checker's result replaces exp, and the
  /// cast to Compound relies on that result being a compound whenever it is non-null.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.DoUntil)) != null) {
      // Only the operands (cdr) go on, so the DoUntil head is not tested again below.
      return EvaluateSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Requires exactly one operand: (DoUntil x) goes on with x, while (DoUntil) or (DoUntil x y)
  /// gives no frames.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return EvaluateThenContinue(exp.car, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Collects every frame the operand can produce through InterleaveEvaluation, then applies
  /// continuation 173 to each, carrying the operand itself so the continuation can use the matched
  /// expression.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    var flowable = this.InterleaveEvaluation(exp, cframe, env, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 173, exp, env, globals));
  }
  /// <summary>
  /// Extends the frame with a binding of LoopCond to the given expression and returns that frame as
  /// a one-result stream, since a Frame is itself a Flowable.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The frame returned by addBinding is the one passed on; the incoming reference is replaced by
    // it.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.LoopCond, exp));
    return cframe;
  }
  /// <summary>
  /// Merges two ways of matching the same expression: MatchInitialForm now, and a promise (label
  /// 172) built from the same expression and frame. interleave mixes results from both, so frames
  /// from the promised branch can appear between those of the first.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Holds the frame as it was on entry, so the promise is built from the same starting frame
    // that MatchInitialForm received.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    flowable = this.MatchInitialForm(exp, cframe, env, globals);
    return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 172, exp, c, env, globals));
  }
  /// <summary>
  /// Forwards to the EqualOp shape test.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDirect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return EvaluateFunctorBody(exp, cframe, env, globals);
  }
  /// <summary>
  /// Forwards to MatchThirdForm with the same arguments.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return MatchThirdForm(exp, cframe, env, globals);
  }
  /// <summary>
  /// Succeeds only for a compound headed by EqualOp; its operand list goes on to
  /// EvaluateOperandList.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.EqualOp)) != null) {
      return EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Walks the EqualOp operands: the first must fit EvaluateGuardedBody, and continuation 170 takes
  /// each resulting frame with the remaining operands. No operands means no match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return EvaluateGuardedBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 170, exp.cdr, env, globals));
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Accepts a one-item list whose item is equal (equalp) to Globals.TRUE and returns the frame
  /// unchanged; (TRUE) matches, while (FALSE), () and (TRUE x) give no frames.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
      return cframe;
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Succeeds only for a compound headed by Dot, passing its operands to EvaluateArgumentList.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Dot)) != null) {
      return EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// The first Dot operand is matched and bound through EvaluateTaggedValue; continuation 169
  /// carries on with the rest of the operands.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return EvaluateTaggedValue(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 169, exp.cdr, env, globals));
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Requires exactly one operand and sends it to the Id shape test for EofLabel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return EvaluateTaggedBody(exp.car, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Succeeds only for a compound headed by Id, then checks its operands against EofLabel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTaggedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null) {
      return CheckSingleTagFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Matches (Id EofLabel) operands exactly: one item, equal to RdoLabels.EofLabel. On success the
  /// frame comes back unchanged, so this is a pure test that binds nothing.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleTagFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(RdoLabels.EofLabel)) {
      return cframe;
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Matches the expression through EvaluateTagBody, then gives each frame to continuation 168
  /// along with the whole expression, so the matched tree itself is still at hand after its parts
  /// have been tested.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTaggedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    var flowable = this.EvaluateTagBody(exp, cframe, env, globals);
    return flowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 168, exp, env, globals));
  }
  /// <summary>
  /// Adds a binding of MsrdcRs to the given expression and yields the extended frame as a single
  /// result.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTagged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.MsrdcRs, exp));
    return cframe;
  }
  /// <summary>
  /// Succeeds only for a compound headed by Dot. It is the same head test as EvaluateGuardedBody,
  /// but the operands go to EvaluateTagArguments instead.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTagBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Dot)) != null) {
      return EvaluateTagArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// The first operand is matched through InterleaveWithPromise, and continuation 167 handles the
  /// remaining operands for each frame that yields.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTagArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return InterleaveWithPromise(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 167, exp.cdr, env, globals));
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Requires exactly one operand and sends it to the Id shape test for ResultsetLabel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return EvaluateLeadingBody(exp.car, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Succeeds only for a compound headed by Id, then checks its operands against ResultsetLabel.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadingBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null) {
      return CheckSingleKeywordFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Matches one operand equal to RdoLabels.ResultsetLabel and returns the frame unchanged; any
  /// other label or operand count gives no frames.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleKeywordFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(RdoLabels.ResultsetLabel)) {
      return cframe;
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Merges MatchFirstBindingForm's frames with those of a promise (label 166) for the same
  /// expression and entry frame, interleaving the two branches.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Keeps the entry frame so the promised branch starts from the same bindings as
    // MatchFirstBindingForm.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame c = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
    flowable = this.MatchFirstBindingForm(exp, cframe, env, globals);
    return flowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 166, exp, c, env, globals));
  }
  /// <summary>
  /// Forwards to the Id test that may bind MsrdcName.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return EvaluateOptionalBinding(exp, cframe, env, globals);
  }
  /// <summary>
  /// Forwards to the Call shape test.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTrailing(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return EvaluateBindingBody(exp, cframe, env, globals);
  }
  /// <summary>
  /// Succeeds only for a compound headed by Id; its operands go to MatchOrBindFrame, which binds or
  /// compares MsrdcName.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOptionalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Id)) != null) {
      return MatchOrBindFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Keeps MsrdcName consistent across one match. The operand list must hold exactly one item; if
  /// MsrdcName is still unbound the item is bound to it, and otherwise the item must be equal to
  /// the value already bound. For example, if an earlier step bound MsrdcName to x, then (x)
  /// matches and (y) gives no frames.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrBindFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      // A null value is taken to mean no binding yet; this is the first occurrence of the name in
      // the match.
      if (cframe.getValue(RdoSymbols.MsrdcName) == null) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.MsrdcName, exp.car));
        
      }
      else {
        // Compares only the first value of the existing binding, using equalp, with the new item.
        if (!((Zenletia.Kablok.Runtime.evaluator.environments.Binding)cframe.getBinding(RdoSymbols.MsrdcName)).firstValue().equalp(exp.car)) {
          // A conflicting value rejects this frame, and the frame is not rebound.
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          
        }
        
      }
      // Reached both after a new binding and after a successful comparison; in the second case the
      // frame is returned as it came in.
      return cframe;
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Succeeds only for a compound headed by Call, sending its operands to EvaluateBindingArguments.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Call)) != null) {
      return EvaluateBindingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// The first Call operand must fit MatchSecondForm; continuation 164 takes each resulting frame
  /// along with the remaining operands. An empty operand list gives no frames.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return MatchSecondForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 164, exp.cdr, env, globals));
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Requires exactly one item and hands it to MatchSegmentForm. Lists with no items or more than
  /// one item give the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFinalOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      return MatchSegmentForm(exp.car, cframe, env, globals);
      
    }
    else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
}

}
