/*
 * Implements a one-operand operator form with the functor AmpNeg by pattern matching.
 * NegationOperation.match binds the single operand to Param. On first run, execbody installs four
 * NegationOperationClosure methods, numbered 0 to 3, plus one MatchFormClosure method, and resets
 * Type each time. Each closure picks its body by closureid inside apply. Multi-step matches are
 * built lazily: the closure passes itself, with a label and saved arguments, to
 * GenericInternalFunction or GenericPromise, and those later call back into call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Rules {
/// <summary>
/// One class holds every method body, so a single serializable type covers all four installed
/// methods; closureid chooses among them.
/// </summary>
[Serializable]
public class NegationOperationClosure : ClosureAtom {
  /// <summary>
  /// Applies whatever ConstExpression resolves to in the adjoined environment to a one-element list
  /// holding Param.
  /// </summary>
  public Flowable ExpandEmptyPattern(Environment env, Globals globals) {
    return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil), null, globals);
  }
  public Flowable ExpandMatch(Environment env, Globals globals) {
    // Asks IsNumber about Param and treats only a head of exactly Globals.FALSE as "not a number".
    // A number is passed through Dash and then through the GetType method of the SymbolTable
    // value.
    if (env.lookupVariable(CommonSymbols.IsNumber).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
      return ResolveAlternatives(env, globals);
    };
    return MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Dash).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
  }
  public Flowable ResolveAlternatives(Environment env, Globals globals) {
    // Resolves Param's type through SymbolTable's GetType and keeps only the head of that stream.
    // The rules below are then tried in a fixed order, and the first that matches decides the
    // result.
    Sexp expression = MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil), null, globals).getHead();
    Flowable matchResult;
    Frame frame = PairFrame.nil;
    // Rule one matches an AmpBoolean form with no arguments, or an AmpArray form whose first
    // element is such a form. The array alternative is deferred behind a promise, and only the
    // first resulting frame is adjoined.
    matchResult = InterleaveMatches(expression, frame, env, globals);
    if (!(matchResult == KStream.theEmptyStream)) {
      env = env.adjoin((Frame)matchResult.getHead());
      return env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil, null, globals);
    };
    // Rule two binds Type to the expression and keeps that frame only when IsEnum on Type does not
    // answer FALSE; success again yields AmpInteger.
    matchResult = ExtendMatches(BindExpression(expression, frame, env, globals), env, globals);
    if (!(matchResult == KStream.theEmptyStream)) {
      env = env.adjoin((Frame)matchResult.getHead());
      return env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil, null, globals);
    };
    // Rule three accepts a VbNumericType expression and returns the looked-up Type, which is the
    // expression itself, instead of calling a method.
    matchResult = BindIfType(expression, PairFrame.nil, env, globals);
    if (!(matchResult == KStream.theEmptyStream)) {
      env = env.adjoin((Frame)matchResult.getHead());
      return env.lookupVariable(CommonSymbols.Type);
    };
    // Fallback when no rule matched: an empty frame is adjoined and AmpDouble is applied with no
    // arguments.
    matchResult = PairFrame.nil;
    env = env.adjoin((Frame)matchResult.getHead());
    return env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil, null, globals);
  }
  public Flowable BindIfType(Sexp expr, Frame cframe, Environment env, Globals globals) {
    if (AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
      cframe = cframe.addBinding(new Binding(CommonSymbols.Type, expr));
    } else {
      return KStream.theEmptyStream;
    };
    return cframe;
  }
  /// <summary>
  /// Filters a candidate frame by the IsEnum test. An empty input or an empty test result gives the
  /// empty stream, and a single non-FALSE answer returns the original frame. A stream with several
  /// answers is flat-mapped through call label 2, which keeps the frame once for each non-FALSE
  /// answer.
  /// </summary>
  public Flowable ExtendMatches(Flowable matchResult, Environment env, Globals globals) {
    if (matchResult == KStream.theEmptyStream) {
      return KStream.theEmptyStream;
    };
    Flowable result;
    // The candidate frame is adjoined so that RunSubPattern can see the Type binding made by
    // BindExpression.
    result = RunSubPattern(env.adjoin((Frame)matchResult), globals);
    if (result == KStream.theEmptyStream) {
      result = KStream.theEmptyStream;
    } else if (result.isSingletonStream()) {
      if (result != Globals.FALSE) {
        result = matchResult;
      } else {
        result = KStream.theEmptyStream;
      };
    } else {
      result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchResult }));
    };
    return result;
  }
  public Flowable RunSubPattern(Environment env, Globals globals) {
    return env.lookupVariable(CommonSymbols.IsEnum).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals);
  }
  public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(CommonSymbols.Type, exp));
    return cframe;
  }
  /// <summary>
  /// MatchPatternList's result comes first. The AmpArray alternative is wrapped in GenericPromise
  /// label 1 and only evaluated when the interleaved stream reaches it, using the saved start
  /// frame.
  /// </summary>
  public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Frame startFrame = cframe;
    Flowable matches = null;
    matches = MatchPatternList(exp, cframe, env, globals);
    return matches.interleave(new GenericPromise(this, 1, new object[] { exp, startFrame, env, globals }));
  }
  public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    return CheckAndMatchRest(exp, cframe, env, globals);
  }
  public Flowable CheckAndMatchRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Sexp whenMatched;
    // Succeeds only when exp is an AmpArray functor form. The form's arguments (cdr) are then
    // matched element by element.
    whenMatched = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpArray);
    if (!(whenMatched == null)) {
      return MatchEachElement(((Compound) whenMatched).cdr, cframe, env, globals);
    };
    return KStream.theEmptyStream;
  }
  public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (!(exp == Compound.nil)) {
      // An empty argument list fails. Otherwise the first element must match, and each resulting
      // frame goes through call label 0 with the remaining elements, which binds them as Rest.
      return MatchFirstElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
    };
    return KStream.theEmptyStream;
  }
  public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
    return AddSegmentBinding(exp, exp, cframe, env, globals);
  }
  public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    // Rest is bound to a SegmentAtom covering every element after the first. For example, with
    // arguments (a b c), a is tested by MatchFirstElement and Rest holds (b c).
    return cframe.addBinding(new Binding(CommonSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
  }
  public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Sexp whenMatched;
    // The element must be an AmpBoolean form with no arguments; MatchEmptyRest checks the
    // argument-free part.
    whenMatched = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean);
    if (!(whenMatched == null)) {
      return MatchEmptyRest(((Compound) whenMatched).cdr, cframe, env, globals);
    };
    return KStream.theEmptyStream;
  }
  public Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return cframe;
    };
    return KStream.theEmptyStream;
  }
  public Flowable MatchPatternList(Sexp exp, Frame cframe, Environment env, Globals globals) {
    Sexp whenMatched;
    // Same test as MatchFirstElement, applied to the whole expression rather than to one array
    // element.
    whenMatched = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean);
    if (!(whenMatched == null)) {
      return MatchEndOfList(((Compound) whenMatched).cdr, cframe, env, globals);
    };
    return KStream.theEmptyStream;
  }
  public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return cframe;
    };
    return KStream.theEmptyStream;
  }
  public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    // Requires exactly one argument: the empty list and lists of two or more both fail.
    if (exp == Compound.nil || exp.cdr != Compound.nil) {
      return KStream.theEmptyStream;
    };
    frame = frame.addBinding(new Binding(CommonSymbols.NewType, exp.car));
    return frame;
  }
  public Flowable SetVariableFromPattern(Environment env, Globals globals) {
    // Assigns to the existing Type variable rather than defining a new one, so later GetType calls
    // see the value passed to SetType.
    return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
  }
  public Flowable ExpandTemplate(Environment env, Globals globals) {
    // Builds a string by passing ExpressionPrefix and the FormatExpression GetExpr result for
    // Param to StringAppend.
    return env.lookupVariable(CommonSymbols.StringAppend).apply(((Sexp) AtomConstants.ExpressionPrefix).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Param).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
  }
  /// <summary>
  /// Continuation entry for deferred steps. Label 2 filters the IsEnum answers, label 1 runs the
  /// promised AmpArray match, and label 0 binds Rest for a matched frame; state holds the arguments
  /// saved when each callback was built.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
    Flowable result = null;
    switch (label) {
      case 2:
        if ((object)(arg) != (object)Globals.FALSE) {
          result = (Flowable)state[0];
        } else {
          return KStream.theEmptyStream;
        };
        break;
      case 1:
        result = ProcessExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
        break;
      case 0:
        result = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
    }
    return result;
  }
  /// <summary>
  /// Selects the method body inside apply; it is set once by the constructor and carried over by
  /// getcopy.
  /// </summary>
  public int closureid = 0;
  public NegationOperationClosure(int cid, Environment env, Globals globals):base(env) {
    closureid = cid;
  }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Flowable result = null;
    Flowable frame = null;
    switch (closureid) {
      case 3:
        // Closures 3, 2 and 0 take no arguments; any argument list marks the call as unmatched.
        if (args == Compound.nil) {
          frame = PairFrame.nil;
          result = ExpandEmptyPattern(env.adjoin((Frame)frame.getHead()), globals);
        } else {
          frame = KStream.theEmptyStream;
        };
        break;
      case 2:
        if (args == Compound.nil) {
          frame = PairFrame.nil;
          result = ExpandMatch(env.adjoin((Frame)frame.getHead()), globals);
        } else {
          frame = KStream.theEmptyStream;
        };
        break;
      case 1:
        frame = BindSingleElement(args, env, globals);
        if (!(frame == KStream.theEmptyStream)) {
          result = SetVariableFromPattern(env.adjoin((Frame)frame.getHead()), globals);
        };
        break;
      case 0:
        if (args == Compound.nil) {
          frame = PairFrame.nil;
          result = ExpandTemplate(env.adjoin((Frame)frame.getHead()), globals);
        } else {
          frame = KStream.theEmptyStream;
        };
        break;
    }
    // When arguments did not match, a Callxoperator caller gets the empty stream and a symbol is
    // returned unchanged; any other exp raises OutOfTheLanguageException.
    if (frame == KStream.theEmptyStream) {
      if (exp == CommonSymbols.Callxoperator) {
        result = KStream.theEmptyStream;
      } else if (exp is SymbolAtom) {
        result = exp;
      } else {
        throw new OutOfTheLanguageException(exp);
      }
    };
    return result;
  }
  public override ClosureAtom getcopy(Environment env) {
    // The copy keeps closureid but is bound to the given environment; globals is not stored by the
    // constructor, so null is passed.
    return new NegationOperationClosure(closureid, env, null);
  }
}
[Serializable]
public class NegationOperation : TypeConstructor {
  /// <summary>
  /// Binds functor in env to a new operator instance. The constructor also registers that instance
  /// under VbOperation.
  /// </summary>
  public static Flowable DefineMacro(SymbolAtom functor, Environment env, Globals globals) {
    return env.defineVariable(functor, new NegationOperation(env, globals));
  }
  public override void execbody(Environment env, Globals globals) {
    // Methods are defined only on the first run in an environment, but Type is reset to
    // DefaultType on every run, discarding values set through SetType.
    if (!env.IsInitialized()) {
      env.defineMethod(CommonSymbols.GetStr, new NegationOperationClosure(0, env, globals));
      env.defineMethod(CommonSymbols.SetType, new NegationOperationClosure(1, env, globals));
      env.defineMethod(CommonSymbols.GetType, new NegationOperationClosure(2, env, globals));
      env.defineMethod(CommonSymbols.ConstExpression, new NegationOperationClosure(3, env, globals));
      env.defineMethod(CommonSymbols.ToRes, new MatchFormClosure(0, env, globals));
    };
    env.defineVariable(CommonSymbols.Type, AtomConstants.DefaultType);
  }
  public override Flowable match(Compound exp, Environment env, Globals globals) {
    Frame cframe = PairFrame.nil;
    // Accepts exactly one operand and binds it to Param, which every closure method reads.
    if (exp == Compound.nil || exp.cdr != Compound.nil) {
      return KStream.theEmptyStream;
    };
    cframe = cframe.addBinding(new Binding(CommonSymbols.Param, exp.car));
    return cframe;
  }
  public NegationOperation(Environment e, Globals g): base(CommonSymbols.AmpNeg) {
    env = e;
    globals = g;
    type = CommonSymbols.VbOperation;
    // Registering under VbOperation in the given environment means the most recently constructed
    // instance replaces any earlier binding there.
    e.defineVariable(CommonSymbols.VbOperation, this);
  }
}
}
