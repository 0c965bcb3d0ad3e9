/*
 * Defines two pattern constructors and the zero-argument procedures that one of them installs.
 * SingleElementPattern.match accepts exactly one argument and binds it to ObjectSymbol.
 * EllipsisPattern.match accepts two arguments: it binds the first to ObjectSymbol and takes the
 * second apart through nested functor checks into Point1Symbol and Point2Symbol segment bindings,
 * joined by a flatmap continuation. Each constructor binds PredefinedStatementSymbol to itself,
 * and its execbody installs the GetStr, Lprint and ToRes methods only while the environment is
 * uninitialized. PrimitiveProcedure dispatches those methods on closureid and builds its results
 * by applying operators looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_2_mtq {
/// <summary>
/// Matches an object followed by a ToSymbol form whose two arguments are PointAmpSymbol forms. The
/// result is a frame binding ObjectSymbol, Point1Symbol and Point2Symbol, or the empty stream as
/// soon as any step fails.
/// </summary>
[Serializable()]
public class EllipsisPattern : TypeConstructor {
  /// <summary>
  /// Binds functor in env to a new instance, and the constructor also binds
  /// PredefinedStatementSymbol in the same env, so one call makes two definitions.
  /// </summary>
  public static Flowable RegisterEllipsisPattern(SymbolAtom functor, Environment env, Globals globals) {
    return env.defineVariable(functor, new EllipsisPattern(env, globals));
  }

  public override void execbody(Environment env, Globals globals) {
    // The IsInitialized guard keeps repeated execbody runs from defining the methods again; 0, 1
    // and 2 are the closure ids, the same ids SingleElementPattern passes to PrimitiveProcedure.
    if (!(env.IsInitialized())) {
      env.defineMethod(Symbols.GetStrSymbol, new ConditionalClosure(0, env, globals));

      env.defineMethod(Symbols.LprintSymbol, new ConditionalClosure(1, env, globals));

      env.defineMethod(Symbols.ToResSymbol, new ConditionalClosure(2, env, globals));
    }
  }

  public override Flowable match(
    Compound exp, Environment env, Globals globals
) {
    // The first argument is bound to ObjectSymbol before the rest is inspected; an empty argument
    // list fails at once.
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ObjectSymbol, exp.car));

      exp = exp.cdr;
    } else {
      return KStream.theEmptyStream;
    }
    // The remaining list must hold exactly one element: (x t) passes with t as the tail, while (x)
    // or (x t u) gives the empty stream.
    if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
      return MatchTailExpression(exp.car, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // wfeFunctorCheckExpression yields null unless exp is headed by ToSymbol; otherwise the
    // arguments after the functor go on to MatchRemainingElements.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ToSymbol)) != null) {
      return MatchRemainingElements(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Matches the first argument as the leading segment, then resumes with the rest for every frame
  /// the leading match yields. The rest, env and globals are packed into state in that order so
  /// that call with label 0 can unpack them; the frame itself arrives as the flatmap argument.
  /// </summary>
  public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil) {
      Flowable leading = MatchLeadingSegment(exp.car, cframe, env, globals);
      object[] state = new object[3];
      state[0] = exp.cdr;
      state[1] = env;
      state[2] = globals;
      return leading.flatmap(new GenericInternalFunction(this, 0, state));
    } else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
    // The rest must be exactly one element, so the ToSymbol form takes exactly two arguments in
    // total.
    if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
      return MatchHeadExpression(exp.car, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    // Uses the same PointAmpSymbol check as the leading segment, but the result feeds the
    // Point2Symbol binding.
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol)) != null) {
      return MatchAllSegments(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable MatchAllSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindSegmentFrame(exp, exp, cframe, env, globals);
  }

  public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    // Binds Point2Symbol to a SegmentAtom over the PointAmpSymbol form's arguments, on top of the
    // frame that already holds Point1Symbol. The frame is returned as the single result, so this
    // step cannot fail.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point2Symbol, new SegmentAtom(exp, Compound.nil)));

    return cframe;
  }

  public Flowable MatchLeadingSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PointAmpSymbol)) != null) {
      return MatchSegmentRest(((Compound) exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindSegmentRestFrame(exp, exp, cframe, env, globals);
  }

  public Flowable BindSegmentRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    // Binds Point1Symbol for the first PointAmpSymbol form; the second segment's frame is built on
    // top of this one.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Point1Symbol, new SegmentAtom(exp, Compound.nil)));

    return cframe;
  }

  public override Flowable call(int label,
                                object[] state,
                                Sexp arg
) {
    Flowable result = null;
    // Continuation dispatcher for flatmap: label 0 resumes at MatchFirstElement, casting state
    // entries back to the types stored in MatchRemainingElements.
    switch (label) {
    case 0: 
      result = MatchFirstElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
      break;
    }
    return result;
  }

  /// <summary>
  /// Passes ScaleSymbol to the base and, as a side effect of construction, binds
  /// PredefinedStatementSymbol in e to this instance.
  /// </summary>
  public EllipsisPattern(Environment e, Globals g) : base(Symbols.ScaleSymbol) {
    env = e;
    globals = g;
    type = Symbols.PredefinedStatementSymbol;
    e.defineVariable(Symbols.PredefinedStatementSymbol, this);
  }
}

/// <summary>
/// closureid picks the behaviour: 0 returns a stored literal, 1 applies the stored ScaleText
/// expression, and 2 builds a call expression through ExpandConditional.
/// </summary>
[Serializable()]
public class PrimitiveProcedure : ClosureAtom {
  public Flowable ExpandConditional(Environment env, Globals globals) {
    Flowable __value;
    // The condition is FALSE at once when EvaluateMatchResult rejects the type as a UserTypeSymbol
    // type. Otherwise GetOnlyType's result is named via GetCompleteName on the symbol table and
    // passed to IsNotSupportedType, and any result other than FALSE selects the first shape.
    if ((EvaluateMatchResult(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : 
        env.lookupVariable(Symbols.IsNotSupportedTypeSymbol).apply(
            MUtils.the_sexecuting(
                     Symbols.GetCompleteNameSymbol, 
                     env.lookupVariable(Symbols.SymbolTableSymbol)).apply(
                  env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(
                        env.lookupVariable(Symbols.ObjectSymbol).crossCons(
                              Compound.nil), 
                        null, 
                        globals).crossCons(Compound.nil), 
                  null, 
                  globals).crossCons(Compound.nil), 
            null, 
            globals)).getHead() != Globals.FALSE)
     {
      // First shape: CallNoParen(ResArrow(Dot(object, Id(scale)))), with no parameter list.
      Flowable callNoParen = env.lookupVariable(Symbols.CallNoParenSymbol);
      Flowable resArrow = env.lookupVariable(Symbols.ResArrowSymbol);
      Flowable dot = env.lookupVariable(Symbols.DotSymbol);
      Flowable target = env.lookupVariable(Symbols.ObjectSymbol);
      Flowable id = env.lookupVariable(Symbols.IdSymbol);
      Compound scale;
      // The one-element list holding ScaleText is built on first use and kept in
      // Literals.ScaleCache, so later expansions reuse the same Compound.
      if (Literals.ScaleCache != null) {
        scale = Literals.ScaleCache;
      } else {
        scale = new Compound((Sexp) Literals.ScaleText, Compound.nil);
        Literals.ScaleCache = scale;
      }

      __value = callNoParen.apply(
                    resArrow.apply(
                        dot.apply(target.crossCons(id.apply(scale, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(Compound.nil),
                    null, globals);
    } else {
      // Second shape: ResArrow(CallAmp(Dot(object, Id(scale)), ParamList())), which adds the
      // result of ParamListSymbol applied to no arguments.
      Flowable resArrow = env.lookupVariable(Symbols.ResArrowSymbol);
      Flowable callAmp = env.lookupVariable(Symbols.CallAmpSymbol);
      Flowable dot = env.lookupVariable(Symbols.DotSymbol);
      Flowable target = env.lookupVariable(Symbols.ObjectSymbol);
      Flowable id = env.lookupVariable(Symbols.IdSymbol);
      Compound scale;
      if (Literals.ScaleCache != null) {
        scale = Literals.ScaleCache;
      } else {
        scale = new Compound((Sexp) Literals.ScaleText, Compound.nil);
        Literals.ScaleCache = scale;
      }

      __value = resArrow.apply(
                    callAmp.apply(
                        dot.apply(target.crossCons(id.apply(scale, null, globals).crossCons(Compound.nil)), null, globals)
                           .crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)),
                        null, globals).crossCons(Compound.nil),
                    null, globals);
    }
    return __value;
  }

  public Flowable EvaluateMatchResult(Environment env, Globals globals) {
    // Only the head of the GetOnlyType stream for the object is tested.
    var expr = env.lookupVariable(Symbols.GetOnlyTypeSymbol).apply(env.lookupVariable(Symbols.ObjectSymbol).crossCons(Compound.nil), null, globals).getHead();
    Flowable f1 = null;
    
    Flowable __value;
    // Gives TRUE when the type passes the UserTypeSymbol check. Otherwise BindExpression, which
    // binds ElseSymbol and returns its frame, gives FALSE. The exception covers the case where
    // neither step yields a non-empty result.
    if ((f1 = RequireType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      __value = Globals.TRUE;
    } else if ((f1 = BindExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      __value = Globals.FALSE;
    } else {
      throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(Literals.MatchCaseText);
    }
    return __value;
  }
  
  public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseSymbol, expr));
    
    return cframe;
  }
  
  public Flowable RequireType(Sexp expr, Frame cframe, Environment env, Globals globals) {
    // Succeeds with the unchanged frame when AMHelper.isType accepts expr as a UserTypeSymbol
    // type, and gives the empty stream otherwise.
    if (!(AMHelper.isType(Symbols.UserTypeSymbol, expr, env, globals))) {
      return KStream.theEmptyStream;
    }
    return cframe;
  }

  public Flowable ApplyStoredSexp(Environment env, Globals globals) {
    // Treats the stored ScaleText literal as an Sexp and applies it to an empty argument list.
    return ((Sexp) Literals.ScaleText).apply(Compound.nil, null, globals);
  }

  public Flowable GetStoredResult(Environment env, Globals globals) {
    return Literals.EmptyText;
  }

  /// <summary>
  /// Chooses the branch in apply; the constructor sets it and getcopy carries it over.
  /// </summary>
  public int closureid = 0;

  public PrimitiveProcedure(int cid, Environment env, Globals globals) : 
          base(env) {
    closureid = cid;
  }

  public override Flowable apply(Compound args, 
                                 Flowable exp, Globals globals
) {
    Flowable result = null;
    Flowable bindingResult = null;
    switch (closureid) {
    case 2: 
      // Each id accepts only an empty argument list, and env is extended with an empty frame
      // before the chosen method runs.
      if ((args == Compound.nil)) {
        bindingResult = PairFrame.nil;
        result = ExpandConditional(env.adjoin((Frame) bindingResult.getHead()), globals);
      } else {
        bindingResult = KStream.theEmptyStream;
      }
      break;
    case 1: 
      if ((args == Compound.nil)) {
        bindingResult = PairFrame.nil;
        result = ApplyStoredSexp(env.adjoin((Frame) bindingResult.getHead()), globals);
      } else {
        bindingResult = KStream.theEmptyStream;
      }
      break;
    case 0: 
      if ((args == Compound.nil)) {
        bindingResult = PairFrame.nil;
        result = GetStoredResult(env.adjoin((Frame) bindingResult.getHead()), globals);
      } else {
        bindingResult = KStream.theEmptyStream;
      }
      break;
    }
    // On an argument mismatch, a CallXOperatorSymbol exp yields the empty stream, any other symbol
    // is returned as it is, and anything else raises OutOfTheLanguageException.
    if ((bindingResult == KStream.theEmptyStream)) {
      if (exp == Symbols.CallXOperatorSymbol) {
        result = KStream.theEmptyStream;
      } else if (exp is SymbolAtom) {
        result = exp;
      } else {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
    }
    return result;
  }

  public override ClosureAtom getcopy(
    Environment env
) {
    // The copy keeps closureid but is bound to the given env; globals is passed as null, and the
    // constructor does not use it.
    return new PrimitiveProcedure(closureid, env, null);
  }
}

/// <summary>
/// Accepts exactly one argument and binds it to ObjectSymbol, the name that PrimitiveProcedure's
/// methods look up as their target.
/// </summary>
[Serializable()]
public class SingleElementPattern : TypeConstructor {
  public static Flowable RegisterSingleElementPattern(SymbolAtom functor, Environment env, Globals globals) {
    return env.defineVariable(functor, new SingleElementPattern(env, globals));
  }
  
  public override void execbody(Environment env, Globals globals) {
    if (!(env.IsInitialized())) {
      // Ids 0, 1 and 2 reach the GetStoredResult, ApplyStoredSexp and ExpandConditional branches
      // of PrimitiveProcedure.apply.
      env.defineMethod(Symbols.GetStrSymbol, new PrimitiveProcedure(0, env, globals));
      
      env.defineMethod(Symbols.LprintSymbol, new PrimitiveProcedure(1, env, globals));

      env.defineMethod(Symbols.ToResSymbol, new PrimitiveProcedure(2, env, globals));
    }
  }
  
  public override Flowable match(
    Compound exp, Environment env, Globals globals
) {
    Frame cframe = PairFrame.nil;
    // (x) passes, while () and (x y) give the empty stream.
    if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ObjectSymbol, exp.car));

      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Registers in the same way as EllipsisPattern: the base gets ScaleSymbol, and
  /// PredefinedStatementSymbol in e is bound to this instance.
  /// </summary>
  public SingleElementPattern(Environment e, Globals g) : base(Symbols.ScaleSymbol) {
    env = e;
    globals = g;
    type = Symbols.PredefinedStatementSymbol;
    e.defineVariable(Symbols.PredefinedStatementSymbol, this);
  }
}
}
