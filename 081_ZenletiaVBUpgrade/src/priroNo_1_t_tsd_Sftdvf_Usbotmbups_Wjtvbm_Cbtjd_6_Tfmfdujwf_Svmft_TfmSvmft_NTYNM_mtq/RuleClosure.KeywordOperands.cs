/*
 * Matches s-expressions against a rule pattern and rebuilds an output expression from the bindings
 * it finds. Each matcher takes a Frame and returns a Flowable: the extended frame on success,
 * KStream.theEmptyStream on failure, or a stream of several frames. Matchers call one another in
 * pattern order, testing functor symbols, operand counts and constants, and add one Binding per
 * pattern variable. Remaining work is deferred through GenericPromise or GenericInternalFunction
 * objects that carry a numeric code and the arguments needed to resume.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq {

public partial class RuleClosure
	:ClosureAtom {
/// <summary>
/// Merges, via interleave, the frames from the m161514 keyword check with the frames that promise
/// 37 later produces from the same input and frame.
/// </summary>
public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
  Frame originalFrame = cframe;
  Flowable result = null;

result = CheckThirdKeyword(exp, cframe, env, globals);
return result.interleave(new GenericPromise(this, 37,new Object[]{exp, originalFrame, env, globals}));
}
public Flowable CheckFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // Matches either the bare symbol or a typed expression whose inner expression is that symbol;
  // the empty then-branch lets success fall through to returning the frame unchanged.
  if (exp.equalp(RuleSymbols.z1161515) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.z1161515)) { } else
    return KStream.theEmptyStream;
return cframe;
}
public Flowable CheckSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (exp.equalp(RuleSymbols.z1161301) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.z1161301)) { } else
    return KStream.theEmptyStream;
return cframe;
}
public Flowable CheckThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (exp.equalp(RuleSymbols.m161514) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.m161514)) { } else
    return KStream.theEmptyStream;
return cframe;
}
public Flowable ForEachOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // A null result means the functor did not match; otherwise the returned expression is a Compound
  // whose cdr holds the operands.
  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.z1161369)) != null) {
    return FlatMapOperands(((Compound)exp).cdr, cframe, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
/// <summary>
/// Only the first operand goes to ProcessSelector, and function 35 continues each resulting frame
/// with the remaining operands. An empty operand list fails.
/// </summary>
public Flowable FlatMapOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (exp != Compound.nil) {
    return ProcessSelector(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 35,new Object[]{exp.cdr, env, globals}));
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
  // True only for exactly one element: (x) binds z1161371 to x, while () and (x y) yield the empty
  // stream.
  if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
    cframe = cframe.addBinding(new Binding(RuleSymbols.z1161371,exp.car));
    return cframe;
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable ProcessSelector(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.z1161349)) != null) {
    return BindTwoVariables(((Compound)exp).cdr, cframe, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
/// <summary>
/// Needs exactly two operands: (a b) binds z1161337 to a and matches b with ProcessTail, while (a),
/// () and (a b c) fail.
/// </summary>
public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (exp != Compound.nil) {
    cframe = cframe.addBinding(new Binding(RuleSymbols.z1161337,exp.car));
    exp = exp.cdr;
  }
  else {
    return KStream.theEmptyStream;
  }
  if (exp != Compound.nil && exp.cdr == Compound.nil) {
    return ProcessTail(exp.car, cframe, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable ProcessTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161346)) != null) {
    return ProcessSingleTail(((Compound)exp).cdr, cframe, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable ProcessSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
    return InterleaveRest2(exp.car, cframe, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
/// <summary>
/// Each frame from InterleaveBind continues through function 34 with the same element.
/// </summary>
public Flowable InterleaveRest2(Sexp exp, Frame cframe, Environment env, Globals globals) {
  Flowable result = null;

result = InterleaveBind(exp, cframe, env, globals);
return result.flatmap(new GenericInternalFunction(this, 34,new Object[]{exp, env, globals}));
}
/// <summary>
/// Binds m161370 to the whole expression without checking it, so it never fails.
/// </summary>
public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
  cframe = cframe.addBinding(new Binding(RuleSymbols.m161370,exp));
  return cframe;
}
public Flowable InterleaveBind(Sexp exp, Frame cframe, Environment env, Globals globals) {
  Frame originalFrame = cframe;
  Flowable result = null;

result = CheckSecondSymbol(exp, cframe, env, globals);
return result.interleave(new GenericPromise(this, 33,new Object[]{exp, originalFrame, env, globals}));
}
public Flowable CheckFirstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // Unlike the keyword checks, typed expressions are not unwrapped here; only a direct equalp
  // match succeeds.
  if (! exp.equalp(RuleConstants.m161394)) {
    return KStream.theEmptyStream;
  } else return cframe;
}
public Flowable CheckSecondSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (! exp.equalp(RuleConstants.z1161393)) {
    return KStream.theEmptyStream;
  } else return cframe;
}
/// <summary>
/// Builds the output by applying the functions bound to the looked-up symbols to argument lists.
/// Segment variables such as z1161363 and z1161485 are joined with crossAppend, which splices their
/// elements in, while single values are added as one element with crossCons.
/// </summary>
public Flowable BuildQueryStream(Environment env, Globals globals) {
  // The constant lists z1161593 and z1161487 are built on first use and stored in RuleConstants
  // for later calls.
  return env.lookupVariable(RuleSymbols.m161350).apply(
    env.lookupVariable(RuleSymbols.m161362).apply(
      env.lookupVariable(RuleSymbols.z1161363).crossAppend(
        env.lookupVariable(RuleSymbols.m161368).apply(
          env.lookupVariable(RuleSymbols.m161362).apply(
            env.lookupVariable(RuleSymbols.z1161369).apply(
              env.lookupVariable(RuleSymbols.z1161349).apply(
                env.lookupVariable(RuleSymbols.z1161337).crossCons(
                  env.lookupVariable(RuleSymbols.m161346).apply(
                    env.lookupVariable(RuleSymbols.m161370).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),
                null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161371).crossCons(Compound.nil)),
              null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161485).crossAppend(env.lookupVariable(RuleSymbols.m161488).crossAppend(Compound.nil))),
            null, globals).crossCons(
            env.lookupVariable(RuleSymbols.z1161373).apply(
              env.lookupVariable(RuleSymbols.m161374).apply(
                env.lookupVariable(RuleSymbols.z1161375).apply(
                  env.lookupVariable(RuleSymbols.m161376).apply(
                    (RuleConstants.z1161593 != null) ? RuleConstants.z1161593 : RuleConstants.z1161593=new Compound(RuleConstants.m161592, Compound.nil),
                    null, globals).crossCons((RuleConstants.m161298).crossCons(Compound.nil)),
                  null, globals).crossCons(
                  env.lookupVariable(RuleSymbols.m161362).apply(
                    env.lookupVariable(RuleSymbols.z1161333).apply(
                      env.lookupVariable(RuleSymbols.z1161337).crossCons(
                        env.lookupVariable(RuleSymbols.m161346).apply(
                          (RuleConstants.z1161487 != null) ? RuleConstants.z1161487 : RuleConstants.z1161487=new Compound(RuleConstants.m161298, Compound.nil),
                          null, globals).crossCons(env.lookupVariable(RuleSymbols.m161486).crossCons(Compound.nil))),
                      null, globals).crossAppend(Compound.nil),
                    null, globals).crossCons(Compound.nil)),
                null, globals).crossCons(Compound.nil),
              null, globals).crossCons(Compound.nil)),
          null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161379).crossAppend(Compound.nil))),
      null, globals).crossCons(Compound.nil),
    null, globals);
}
/// <summary>
/// Starts from the empty frame PairFrame.nil and accepts only a one-element list, whose element
/// goes to ProcessQueryHead.
/// </summary>
public Flowable StartQuery(Compound exp, Environment env, Globals globals) {
  Frame emptyFrame = PairFrame.nil;

if (! (exp == Compound.nil || exp.cdr != Compound.nil)) {
    return ProcessQueryHead(exp.car, emptyFrame, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable ProcessQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.m161362)) != null) {
    return ProcessQueryBody(((Compound)exp).cdr, cframe, env, globals);
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable ProcessQueryBody(Compound exp, Frame cframe, Environment env, Globals globals) {
  return ProcessSegmentLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Looks for a split of the list into a leading segment bound to z1161363 and a rest matched by
/// EvaluateSequence. The segment starts empty, running from iseg to exp. After each failed try, exp
/// moves one cell on and the segment end is set there: for (a b c) it tries (a b c) with segment
/// (), then (b c) with (a), then (c) with (a b).
/// </summary>
public Flowable ProcessSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  // Kept without the segment binding so that promise 31 can resume the search for later splits
  // from these bindings.
  Frame originalFrame = cframe;
  Flowable result = null;
  SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(RuleSymbols.z1161363, segment));
while (exp != Compound.nil) {
    // The first split that yields any frame returns at once; later splits come only from the
    // promise.
    if ((result = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return result.interleave(new GenericPromise(this, 31,new Object[]{exp, iseg, originalFrame, env, globals}));
    }
    exp = exp.cdr;
    segment.setEnd(exp);
  }
  return EvaluateSequence(exp, cframe, env, globals);
}
/// <summary>
/// Matches the first element with z1161509, then continues each resulting frame with the rest of
/// the list through function 30.
/// </summary>
public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (exp != Compound.nil) {
    return z1161509(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30,new Object[]{exp.cdr, env, globals}));
  }
  else {
    return KStream.theEmptyStream;
  }
}
public Flowable ProcessSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
  return ProcessSegmentBody(exp, exp, cframe, env, globals);
}
/// <summary>
/// Grows a segment bound to z1161485 over successive elements while each one matches
/// EvaluateElement, then passes the remainder to EvaluateFirstThenRest with the segment-bound
/// frame.
/// </summary>
public Flowable ProcessSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
  Flowable result = null;
  Frame currentFrame = cframe;
  SegmentAtom segment = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(RuleSymbols.z1161485, segment));
while (exp != Compound.nil) {
    // The first element that fails to match ends the segment just before it.
    if ((result = EvaluateElement(exp.car, currentFrame, env, globals)) != KStream.theEmptyStream) {
      exp = exp.cdr;
      // A single frame lets the loop continue without building a stream; with several frames, each
      // one resumes through function 29 on the elements after the matched one.
      if (result.isSingletonStream()) {
        currentFrame = (Frame)result.getHead();
        } else {
        return result.flatmap(new GenericInternalFunction(this, 29,new Object[]{exp, iseg, env, globals}));
      }
    } else
      return EvaluateFirstThenRest(exp, cframe, env, globals);
    segment.setEnd(exp);
  }
  // Reached when every element matched, so exp is nil and the segment covers the whole list.
  return EvaluateFirstThenRest(exp, cframe, env, globals);
}
public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
  return z1161527(exp, cframe, env, globals);
}
}
}
