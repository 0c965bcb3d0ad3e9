/*
 * Three pattern-matching properties for numeric VB6 expressions. Each registers itself in the
 * environment under Vb6PositiveNumericExpression when constructed, and its smatch returns a stream
 * of binding frames, where the empty stream means no match and a returned frame means success.
 * NegatedNegativeNumberMatcher accepts a NegTag form whose single operand has the
 * Vb6NegativeNumericExpression type. TaggedNumericValueMatcher accepts a form whose head is one of
 * several value tags and whose single operand has the Vb6PositiveNumericExpression type, trying
 * the tags through lazily interleaved streams. NonNegativeNumberMatcher binds the whole input to
 * NumberSymbol and keeps that frame only when a guard built from IsNumber and GreaterOrEqualOp
 * accepts it. Deferred steps come back through call, keyed by the integer label handed to
 * GenericPromise or GenericInternalFunction together with an object array of captured arguments.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using match = Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq {
/// <summary>
/// Matches a NegTag form with exactly one operand of the negative numeric type; the match adds no
/// bindings.
/// </summary>
[Serializable]
public class NegatedNegativeNumberMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property{

  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    // Matching starts from the empty frame PairFrame.nil, so a successful match yields a frame
    // with no bindings.
    Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

    result = MatchNegation(exp, frame, env, globals);

    return result;
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    
        // wfeFunctorCheckExpression gives null when exp is not a form headed by NegTag; otherwise
        // its result is assigned back to exp and cast to Compound so that cdr, the operand list,
        // can be taken.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NegTag)) != null) {
            return MatchNegatedOperand(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // True only for a list of exactly one element: nil (no operand) and a non-nil cdr (two or more
    // operands) both fail. For example (NegTag x) gives the operand list (x) and passes, while
    // (NegTag x y) fails.
    bool tmp0_cond = !((exp == Compound.nil) || (exp.cdr != Compound.nil));
        if (tmp0_cond) {
            // The sole operand must pass the Vb6NegativeNumericExpression type test; on success
            // the unchanged frame itself is returned as the result.
            tmp0_cond = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6NegativeNumericExpression, exp.car, env, globals);
            if (!tmp0_cond) {
                return KStream.theEmptyStream;
            } else return cframe;
        } else {
            return KStream.theEmptyStream;
        }
  }

  /// <summary>
  /// Stores env and globals and registers this instance as the value of
  /// Vb6PositiveNumericExpression in the given environment; the other two matchers in this file set
  /// the same type and register under the same name.
  /// </summary>
  public NegatedNegativeNumberMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) {
    this.env = e;
    this.globals = g;
    this.type = SymbolCatalog.Vb6PositiveNumericExpression;
    env.defineVariable(SymbolCatalog.Vb6PositiveNumericExpression, this);
  }

}

/// <summary>
/// Matches a form whose head is a hex, oct, double, single or date value tag and whose single
/// operand is of the positive numeric type.
/// </summary>
[Serializable]
public class TaggedNumericValueMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property{

  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

    result = MatchTaggedValue(exp, frame, env, globals);

    return result;
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    
        // A null result from wfeCheckExpression means exp is not a form this matcher can take
        // apart, so there is no match.
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
            return MatchTagAndOperand((Compound)exp, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTagAndOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // An empty form has no head to test, so it fails at once.
    if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // MatchTag yields one frame per tag alternative that accepts the head. flatmap then
            // runs label 5 of call on each such frame, with exp.cdr, env and globals captured, so
            // the operand list is checked once per surviving frame.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0 = MatchTag(exp.car, cframe, env, globals);
            TaggedNumericValueMatcher tmpself = this;
            int tmptag = 5;
            Object[] tmptmpArg = new Object[3] {exp.cdr, env, globals};
            return tmp0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmpself, tmptag, tmptmpArg));
        } else {
            return KStream.theEmptyStream;
        }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Same one-element rule as in the negated matcher: no operand or more than one operand fails.
    bool tmp0_cond = !((exp == Compound.nil) || (exp.cdr != Compound.nil));
        if (tmp0_cond) {
            // The sole operand must pass the Vb6PositiveNumericExpression type test; success
            // returns the incoming frame unchanged.
            tmp0_cond = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.Vb6PositiveNumericExpression, exp.car, env, globals);
            if (!tmp0_cond) {
                return KStream.theEmptyStream;
            } else return cframe;
        } else {
            return KStream.theEmptyStream;
        }
  }
  /// <summary>
  /// Tries the head against six alternatives in the order Hex, Oct, Double, Dbl, Sng, Date. Each
  /// step computes one tag test now and interleaves it with a GenericPromise whose label (4 down to
  /// 0) makes call compute the rest only when the stream is forced. The captured array keeps the
  /// original cframe, so every alternative starts from the same frame.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp0 = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1 = MatchHexTag(exp, cframe, env, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp2 = tmp1;
        TaggedNumericValueMatcher tmp3 = this;
        int tmp4 = 4;
        Object[] tmp5 = new Object[4] {exp, tmp0, env, globals};
        return tmp2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp3, tmp4, tmp5));
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDateTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Accepts the tag symbol itself or a typed expression wrapping it. The conditional stops
    // early, so getExpression is read only when typedExpressionp holds. Success returns cframe
    // with no new bindings, as in the other tag tests.
    if ((! (exp.equalp(SymbolCatalog.DateValueTag) ? true : ((exp.typedExpressionp()) && (exp.getExpression()).equalp(SymbolCatalog.DateValueTag))))) {
            return KStream.theEmptyStream;
        } else return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSngTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((! (exp.equalp(SymbolCatalog.SngValueTag) ? true : ((exp.typedExpressionp()) && (exp.getExpression()).equalp(SymbolCatalog.SngValueTag))))) {
            return KStream.theEmptyStream;
        } else return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDblTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((! (exp.equalp(SymbolCatalog.DblValueTag) ? true : ((exp.typedExpressionp()) && (exp.getExpression()).equalp(SymbolCatalog.DblValueTag))))) {
            return KStream.theEmptyStream;
        } else return cframe;
  }
  /// <summary>
  /// Tests DblValueTag exactly as MatchDblTag does, so a DblValueTag head is accepted by both
  /// alternatives and reaches MatchOperand twice, giving two results when the operand matches.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDoubleTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((! (exp.equalp(SymbolCatalog.DblValueTag) ? true : ((exp.typedExpressionp()) && (exp.getExpression()).equalp(SymbolCatalog.DblValueTag))))) {
            return KStream.theEmptyStream;
        } else return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOctTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((! (exp.equalp(SymbolCatalog.OctValueTag) ? true : ((exp.typedExpressionp()) && (exp.getExpression()).equalp(SymbolCatalog.OctValueTag))))) {
            return KStream.theEmptyStream;
        } else return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHexTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    if ((! (exp.equalp(SymbolCatalog.HexValueTag) ? true : ((exp.typedExpressionp()) && (exp.getExpression()).equalp(SymbolCatalog.HexValueTag))))) {
            return KStream.theEmptyStream;
        } else return cframe;
  }
  /// <summary>
  /// Resumes deferred steps. For label 5 the state array holds {operand list, env, globals} and the
  /// frame arrives as arg; for labels 4 to 0 it holds {head, frame, env, globals}.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
        switch (label)
        {

        case 5:
            // The flatmap passes each frame from the tag match as arg, and the operand list
            // captured as exp.cdr is cast back to Compound.
            flow = MatchOperand((Compound)state[0], /* cframe */ (Frame)arg, /* env */ (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], /* globals */ (Globals)state[2]);
        break;
        // Labels 4 to 1 each run one tag test and chain the next lower label with the same state
        // copied into a new array, so one alternative unfolds per forced promise.
        case 4:
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1 = MatchOctTag((Sexp)state[0], /* cframe */ (Frame)state[1], /* env */ (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], /* globals */ (Globals)state[3]);
            TaggedNumericValueMatcher tmp2 = this;
            int tmp3 = 3;
            Object[] tmp4 = new Object[4] {state[0], state[1], state[2], state[3]};
            flow = tmp1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp2, tmp3, tmp4));
        break;
        case 3:
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp5 = MatchDoubleTag((Sexp)state[0], /* cframe */ (Frame)state[1], /* env */ (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], /* globals */ (Globals)state[3]);
            TaggedNumericValueMatcher tmp6 = this;
            int tmp7 = 2;
            Object[] tmp8 = new Object[4] {state[0], state[1], state[2], state[3]};
            flow = tmp5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp6, tmp7, tmp8));
        break;
        case 2:
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp9 = MatchDblTag((Sexp)state[0], /* cframe */ (Frame)state[1], /* env */ (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], /* globals */ (Globals)state[3]);
            TaggedNumericValueMatcher tmp10 = this;
            int tmp11 = 1;
            Object[] tmp12 = new Object[4] {state[0], state[1], state[2], state[3]};
            flow = tmp9.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp10, tmp11, tmp12));
        break;
        case 1:
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp13 = MatchSngTag((Sexp)state[0], /* cframe */ (Frame)state[1], /* env */ (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], /* globals */ (Globals)state[3]);
            TaggedNumericValueMatcher tmp14 = this;
            int tmp15 = 0;
            Object[] tmp16 = new Object[4] {state[0], state[1], state[2], state[3]};
            flow = tmp13.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(tmp14, tmp15, tmp16));
        break;
        // Label 0 ends the chain: the date tag is the last alternative and needs no further
        // promise.
        case 0:
            flow = MatchDateTag((Sexp)state[0], /* cframe */ (Frame)state[1], /* env */ (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], /* globals */ (Globals)state[3]);
        break;
        
        }
        // A label outside 0 to 5 leaves flow null.
        return flow;

    }

  public TaggedNumericValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) {
    this.env = e;
    this.globals = g;
    this.type = SymbolCatalog.Vb6PositiveNumericExpression;
    env.defineVariable(SymbolCatalog.Vb6PositiveNumericExpression, this);
  }

}

/// <summary>
/// Matches any input that the guard accepts as a number greater than or equal to the operand quoted
/// in EvaluateGuard, binding the input to NumberSymbol.
/// </summary>
[Serializable]
public class NonNegativeNumberMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property{

  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

    // BindNumber succeeds for every input, so CheckGuard alone decides whether the match holds.
    result = CheckGuard(BindNumber(exp, frame, env, globals), env, globals);
    return result;
  }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){

  // Compared by reference against the shared empty stream instance.
  if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  else 
  {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard = null;
    // The guard runs in env adjoined with the match frame, which is how the NumberSymbol lookups
    // in EvaluateGuard see the input.
    guard = EvaluateGuard(env.adjoin((Frame)matchresult), globals);
        if (guard == KStream.theEmptyStream) {
            return KStream.theEmptyStream;
        } else if ((guard).isSingletonStream()) {
            if ((guard == Globals.FALSE)) {
                return KStream.theEmptyStream;
            }
            return matchresult;
        } else {
            // With several guard results, flatmap runs label 0 on each one. The frame is kept once
            // for every non-FALSE value, so it can appear more than once.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp8 = guard;
            NonNegativeNumberMatcher tmp9 = this;
            int tmp10 = 0;
            Object[] tmp11 = new Object[] { matchresult };
            return tmp8.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tmp9, tmp10, tmp11));
        }
  }


    }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Applies IsNumber to the argument list holding the bound input. A FALSE head stops here and
    // returns Globals.FALSE, which CheckGuard compares against to reject the match.
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp0 = env.lookupVariable(SymbolCatalog.IsNumber);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1 = env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(Compound.nil);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp2 = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp3 = tmp2;
        Globals tmp4 = globals;
        if ((tmp0.apply(tmp1, tmp3, tmp4).getHead() == Globals.FALSE)) {
            return Globals.FALSE;
        }
        // Only inputs that pass IsNumber reach the comparison. GreaterOrEqualOp is applied to the
        // bound input and VisualBasicNameTable.QuoteSymbol, and its result stream becomes the
        // guard.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp5 = env.lookupVariable(SymbolCatalog.GreaterOrEqualOp);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp6 = env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(((Sexp) VisualBasicNameTable.QuoteSymbol).crossCons(Compound.nil));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp7 = null;
        return tmp5.apply(tmp6, tmp7, globals);
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    // Binds NumberSymbol to the whole input expression and keeps the frame returned by addBinding;
    // no shape check is made, so every input yields a one-binding frame.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumberSymbol, exp));
        return cframe;
  }
  /// <summary>
  /// Only label 0 exists here; it filters one guard value at a time for the flatmap in CheckGuard.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
        switch (label)
        {

        case 0:
            // arg is one guard value: FALSE returns the empty stream directly, and anything else
            // yields the match frame captured in state[0].
            if (arg != Globals.FALSE )
        {
        flow =  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
        }
        else 
        {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
        }

        break;
        
        }
        return flow;

    }

  /// <summary>
  /// Same registration as the other two matchers: stores env and globals and defines this instance
  /// under Vb6PositiveNumericExpression.
  /// </summary>
  public NonNegativeNumberMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) {
    this.env = e;
    this.globals = g;
    this.type = SymbolCatalog.Vb6PositiveNumericExpression;
    env.defineVariable(SymbolCatalog.Vb6PositiveNumericExpression, this);
  }

}

}
