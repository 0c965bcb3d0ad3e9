using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.SpecialForms {
/// <summary>
/// A closure whose behaviour is fixed by closureid; getcopy rebinds the same rule to another
/// environment.
/// </summary>
[Serializable()]
public class LetBindingsClosure : ClosureAtom {

  /// <summary>
  /// Selects the rule in apply: 3 for the VbDeleteSetting rewrite, 2 for VbDay, 1 for VbDateValue
  /// and 0 for VbDateSerial. Any other value matches none of apply's cases.
  /// </summary>
  public int closureid = 0;

  /// <summary>
  /// globals is taken but not kept; only the rule number and the environment handed to the base
  /// constructor are stored.
  /// </summary>
  public LetBindingsClosure (int cid, Environment env, Globals globals) : base (env) {
    closureid = cid;
  }

  /// <summary>
  /// Runs the rule chosen by closureid on args. Each Bind method accepts only a one-element list
  /// and returns a frame binding Expression to its element. The matching body then runs in env
  /// extended with that frame, and its result is returned as is, including Compound.nil when the
  /// inner pattern fails. The fallback below decides the result from exp only when args has some
  /// other length.
  /// </summary>
  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
    Flowable rv = null;
    Flowable match = null;
    switch (closureid) {
      case 3:
        // For args (x), match is the frame {Expression: x}; its head is cast to Frame so adjoin
        // can layer it over the captured env.
        if ((match = BindFirstArgument ((Compound)args, env, globals)) != KStream.theEmptyStream) {
          rv = Evaluate (
            env.adjoin((Frame)match.getHead()), 
            globals);
        }
        break;
      // Rule 2 follows the same bind-then-evaluate steps, ending in the VbDay body.
      case 2:
        if ((match = BindSingleOperand ((Compound)args, env, globals)) != KStream.theEmptyStream) {
          rv = ProcessOperands (
            env.adjoin((Frame)match.getHead()), 
            globals);
        }
        break;
      // Rule 1, ending in the VbDateValue body.
      case 1:
        if ((match = BindLeadArgument ((Compound)args, env, globals)) != KStream.theEmptyStream) {
          rv = EvaluatePairs (
            env.adjoin((Frame)match.getHead()), 
            globals);
        }
        break;
      // Rule 0, ending in the VbDateSerial body.
      case 0:
        if ((match = BindLeadOperand ((Compound)args, env, globals)) != KStream.theEmptyStream) {
          rv = EvaluateTail (
            env.adjoin((Frame)match.getHead()), 
            globals);
        }
        break;
    }
    // Reached with the empty stream when args was empty or had two or more elements, e.g. (a b).
    // CallXOperator then yields the empty stream, any other symbol comes back unchanged, and a
    // non-symbol exp raises OutOfTheLanguageException.
    if (match == KStream.theEmptyStream) {
      if  (exp == SymbolCatalog.CallXOperator) {
        rv = KStream.theEmptyStream;
      }
      else if (exp is SymbolAtom) {
        rv = exp;
      }
      else {
        throw new OutOfTheLanguageException (exp);
      }
    }
    
    return (rv);
  }

  /// <summary>
  /// Builds a fresh closure for the same rule over another environment; the null globals is
  /// harmless because the constructor ignores it.
  /// </summary>
  public override ClosureAtom getcopy (Environment env) {
    return new LetBindingsClosure (closureid, env, null);
  }

  /// <summary>
  /// Rule 3's argument binder. It succeeds only for a one-element list and binds Expression to that
  /// element in a new frame built from PairFrame.nil; an empty or longer list gives the empty
  /// stream.
  /// </summary>
  public Flowable BindFirstArgument (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
      return frame;
    }
    return KStream.theEmptyStream;
  }

  public Flowable Evaluate (Environment env, Globals globals) {
    return EvaluateBody (env, globals);
  }

  /// <summary>
  /// Rule 3 body. Expression must be (AmpParamList p1 ... pn), and the migration guard must pass.
  /// The result is then a CallKeyword form headed by the VbDeleteSetting identifier, with arguments
  /// produced by TranslateArgs. In every other case the whole expression goes to LogWasNotUpgraded
  /// under DeleteSettingName.
  /// </summary>
  public Flowable EvaluateBody (Environment env, Globals globals) {
    Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
    Flowable match;
    // Matches the AmpParamList functor and binds Params to a segment holding all remaining
    // elements, so any count, including zero, matches.
    Flowable frames = MatchArguments (expression, PairFrame.nil, env, globals);
    // Label 10 evaluates NegateCondition for each matched frame and keeps the frame only when the
    // result is not FALSE, that is, when the CurrentMigrationToNetCoreQuery call returned FALSE.
    // Only the first surviving frame is used.
    if ((match = frames.flatmap(
           new GenericInternalFunction(this, 10, 
                   new object[]{env, globals}))) != KStream.theEmptyStream) {
      // Adjoining the first surviving frame makes Params visible to the lookups below.
      env = env.adjoin((Frame)match.getHead());
      Flowable callKeyword = env.lookupVariable(SymbolCatalog.CallKeyword);
      Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
      Compound name;
      // The one-element list holding VbDeleteSetting is built on first use and then reused from
      // the static slot by later calls and by other instances.
      if (CachedLists.CompoundSlot67 != null) {
        name = CachedLists.CompoundSlot67;
      }
      else {
        name = new Compound((Sexp)CachedLists.VbDeleteSetting, (Compound)Compound.nil);
        CachedLists.CompoundSlot67 = name;
      }
      // IdKeyword turns that list into the head identifier of the call being built.
      Flowable head = idKeyword.apply(name, null, globals);
      Flowable translateArgs = env.lookupVariable(SymbolCatalog.TranslateArgs);
      Flowable parameters;
      // When ApplyCodeImprovements is anything but FALSE, the parameters first pass through
      // RelocateArguments together with an AmpId built from DeleteSettingName; otherwise Params is
      // used unchanged.
      if (env.lookupVariable(SymbolCatalog.ApplyCodeImprovements).getHead() != Globals.FALSE) {
        Flowable relocate = env.lookupVariable(SymbolCatalog.RelocateArguments);
        Flowable ampId = env.lookupVariable(SymbolCatalog.AmpId);
        Compound deleteName;
        if (CachedLists.CompoundSlot66 != null) {
          deleteName = CachedLists.CompoundSlot66;
        }
        else {
          deleteName = new Compound((Sexp)CachedLists.DeleteSettingName, (Compound)Compound.nil);
          CachedLists.CompoundSlot66 = deleteName;
        }
        // crossCons builds the argument list (AmpId-result Params) that RelocateArguments
        // receives.
        parameters = relocate.apply(
          ampId.apply(deleteName, null, globals).crossCons(
            env.lookupVariable(SymbolCatalog.Params).crossCons((Flowable)Compound.nil)), 
          null, globals);
      }
      else {
        // Without code improvements, the Params segment is passed to TranslateArgs as bound.
        parameters = env.lookupVariable(SymbolCatalog.Params);
      }
      // The call's arguments are head followed by the TranslateArgs result. TranslateArgs receives
      // three things: the parameters; a Segment of three AmpArg specs (a string named AppNameName,
      // then optional strings named SectionName and KeyName); and FALSE. crossAppend with nil
      // attaches that result as the tail after head.
      return callKeyword.apply(
        head.crossCons(
          translateArgs.apply(
            parameters.crossCons(
              env.lookupVariable(SymbolCatalog.Segment).apply(
                env.lookupVariable(SymbolCatalog.AmpArg).apply(
                  env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
                    ((Sexp)CachedLists.AppNameName).crossCons((Flowable)Compound.nil)), 
                  null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.AmpArg).apply(
                  env.lookupVariable(SymbolCatalog.AmpOptional).apply((Compound)Compound.nil, null, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
                      ((Sexp)CachedLists.SectionName).crossCons((Flowable)Compound.nil))), 
                  null, globals).crossCons(
                env.lookupVariable(SymbolCatalog.AmpArg).apply(
                  env.lookupVariable(SymbolCatalog.AmpOptional).apply((Compound)Compound.nil, null, globals).crossCons(
                    env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
                      ((Sexp)CachedLists.KeyName).crossCons((Flowable)Compound.nil))), 
                  null, globals).crossCons((Flowable)Compound.nil))), 
                null, globals).crossCons(
              ((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil))), 
            null, globals).crossAppend((Flowable)Compound.nil)), 
        null, globals);
    }
    // Reached when the AmpParamList match or the guard failed. BindExpression always returns a
    // frame binding Expr to the whole expression, so LogWasNotUpgraded is called with
    // (DeleteSettingName Expr) and its result is returned.
    if ((match = BindExpression (expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)match.getHead());
      return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(
        ((Sexp)CachedLists.DeleteSettingName).crossCons(
          env.lookupVariable(SymbolCatalog.Expr).crossCons((Flowable)Compound.nil)), 
        null, globals);
    }
    return Compound.nil;
  }

  /// <summary>
  /// Adds Expr bound to expr to cframe and returns the frame; this step cannot fail.
  /// </summary>
  public Flowable BindExpression (Sexp expr, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)expr));
    return cframe;
  }

  /// <summary>
  /// Guard for label 10. It calls CurrentMigrationToNetCoreQuery with no arguments and returns
  /// FALSE when the head of the answer is not FALSE, and TRUE otherwise.
  /// </summary>
  public Flowable NegateCondition (Environment env, Globals globals) {
    if (env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply((Compound)Compound.nil, null, globals).getHead() != Globals.FALSE) {
      return Globals.FALSE;
    }
    return Globals.TRUE;
  }

  public Flowable MatchArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return MatchFunctorArguments (exp, cframe, env, globals);
  }

  /// <summary>
  /// The functor check gives null on a mismatch. On success, its result is treated as a Compound
  /// whose cdr is the argument list.
  /// </summary>
  public Flowable MatchFunctorArguments (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return CollectArguments (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  public Flowable CollectArguments (Compound exp, Frame cframe, Environment env, Globals globals) {
    return BindSegment (exp, exp, cframe, env, globals);
  }

  /// <summary>
  /// Binds Params to a SegmentAtom over the whole list exp, with nil as its end, so lists of any
  /// length match.
  /// </summary>
  public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
    return cframe;
  }

  /// <summary>
  /// Rule 2's binder, with the same one-element requirement as BindFirstArgument.
  /// </summary>
  public Flowable BindSingleOperand (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
      return frame;
    }
    return KStream.theEmptyStream;
  }

  public Flowable ProcessOperands (Environment env, Globals globals) {
    return ProcessOperandsBody (env, globals);
  }

  /// <summary>
  /// Rule 2 body. Expression must be (AmpParamList d), or an AmpCall form whose second argument is
  /// (AmpParamList d); d is bound to Date. The result is a FuncallKeyword form calling the VbDay
  /// identifier with one argument: ForceType applied to an AmpDate type and Date. If neither form
  /// matches, Compound.nil is returned.
  /// </summary>
  public Flowable ProcessOperandsBody (Environment env, Globals globals) {
    Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
    Flowable match;
    // InterleaveOperand merges the direct match with the AmpCall alternative, and only the head
    // frame of the merged stream is used.
    if ((match = InterleaveOperand (expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)match.getHead());
      Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
      Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
      Compound name;
      // The VbDay name list is cached in its own static slot, in the same way as rule 3's.
      if (CachedLists.CompoundSlot68 != null) {
        name = CachedLists.CompoundSlot68;
      }
      else {
        name = new Compound((Sexp)CachedLists.VbDay, (Compound)Compound.nil);
        CachedLists.CompoundSlot68 = name;
      }
      return funcallKeyword.apply(
        idKeyword.apply(name, null, globals).crossCons(
          env.lookupVariable(SymbolCatalog.ForceType).apply(
            env.lookupVariable(SymbolCatalog.AmpDate).apply((Compound)Compound.nil, null, globals).crossCons(
              env.lookupVariable(SymbolCatalog.Date).crossCons((Flowable)Compound.nil)), 
            null, globals).crossCons((Flowable)Compound.nil)), 
        null, globals);
    }
    ReturnOperandsEmptyFrame (expression, PairFrame.nil, env, globals);
    return Compound.nil;
  }

  public Flowable ReturnOperandsEmptyFrame (Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }

  /// <summary>
  /// Tries the direct AmpParamList form first. The AmpCall alternative waits in a label 8 promise
  /// that captures exp and cframe, and interleave forces it only when more results are needed.
  /// </summary>
  public Flowable InterleaveOperand (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable frames = MatchOperandHead (exp, cframe, env, globals);
    return frames.interleave(
      new GenericPromise(this, 8, 
              new object[]{exp, cframe, env, globals}));
  }

  public Flowable DispatchOperandForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return MatchOperandForm (exp, cframe, env, globals);
  }

  /// <summary>
  /// The AmpCall alternative: the functor must be AmpCall, and its arguments go to
  /// CollectOperandRest.
  /// </summary>
  public Flowable MatchOperandForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpCall)) != null) {
      return CollectOperandRest (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// For (AmpCall a (AmpParamList d) r...), exp here is (a (AmpParamList d) r...). The first
  /// element a is skipped without any check, the second must bind Date, and the rest r... goes to
  /// CollectOperands through label 7. A list with fewer than two elements gives the empty stream.
  /// </summary>
  public Flowable CollectOperandRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return KStream.theEmptyStream;
    }
    exp = exp.cdr;
    if (exp == Compound.nil) {
      return KStream.theEmptyStream;
    }
    // exp.cdr is the list after the Date argument; it is captured in the state array so label 7
    // can check it against each frame Date produced.
    return MatchOperandItem (exp.car, cframe, env, globals).flatmap(
      new GenericInternalFunction(this, 7, 
              new object[]{exp.cdr, env, globals}));
  }

  public Flowable CollectOperands (Compound exp, Frame cframe, Environment env, Globals globals) {
    return CollectOperandsLoop (exp, exp, cframe, env, globals);
  }

  /// <summary>
  /// Walks the trailing elements. ReturnOperandFrame hands back the frame unchanged for each one,
  /// so any number of trailing elements matches and no bindings are added. A multi-valued match is
  /// resumed per frame through label 6, with exp already advanced past the current element.
  /// </summary>
  public Flowable CollectOperandsLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable match;
    Frame frame = cframe;
    while (exp != Compound.nil) {
      if ((match = ReturnOperandFrame (exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishCollect (exp, cframe, env, globals);
      }
      exp = exp.cdr;
      if (!match.isSingletonStream()) {
        return match.flatmap(
          new GenericInternalFunction(this, 6, 
                  new object[]{exp, iseg, env, globals}));
      }
      frame = (Frame)match.getHead();
    }
    return FinishCollect (exp, cframe, env, globals);
  }

  public Flowable ReturnOperandFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }

  /// <summary>
  /// Succeeds with cframe only when the list was fully consumed; any leftover element gives the
  /// empty stream.
  /// </summary>
  public Flowable FinishCollect (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchOperandItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return BindOperandItem (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Accepts exactly one argument and binds Date to it, so (AmpParamList) and (AmpParamList x y)
  /// both fail.
  /// </summary>
  public Flowable BindOperandItem (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Direct form for rule 2, with the same single-argument Date binding as MatchOperandItem.
  /// </summary>
  public Flowable MatchOperandHead (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return BindOperandHead (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  public Flowable BindOperandHead (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Rule 1's binder, with the same one-element requirement as the others.
  /// </summary>
  public Flowable BindLeadArgument (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
      return frame;
    }
    return KStream.theEmptyStream;
  }

  public Flowable EvaluatePairs (Environment env, Globals globals) {
    return EvaluatePairsBody (env, globals);
  }

  /// <summary>
  /// Rule 1 body. It matches the same two forms as rule 2, but the FuncallKeyword form calls the
  /// VbDateValue identifier with ForceType applied to an AmpString type and Date. A failed match
  /// returns Compound.nil.
  /// </summary>
  public Flowable EvaluatePairsBody (Environment env, Globals globals) {
    Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
    Flowable match;
    if ((match = InterleavePairs (expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)match.getHead());
      Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
      Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
      Compound name;
      if (CachedLists.CompoundSlot69 != null) {
        name = CachedLists.CompoundSlot69;
      }
      else {
        name = new Compound((Sexp)CachedLists.VbDateValue, (Compound)Compound.nil);
        CachedLists.CompoundSlot69 = name;
      }
      return funcallKeyword.apply(
        idKeyword.apply(name, null, globals).crossCons(
          env.lookupVariable(SymbolCatalog.ForceType).apply(
            env.lookupVariable(SymbolCatalog.AmpString).apply((Compound)Compound.nil, null, globals).crossCons(
              env.lookupVariable(SymbolCatalog.Date).crossCons((Flowable)Compound.nil)), 
            null, globals).crossCons((Flowable)Compound.nil)), 
        null, globals);
    }
    return Compound.nil;
  }

  /// <summary>
  /// Direct form first; label 5 defers the AmpCall alternative for rule 1.
  /// </summary>
  public Flowable InterleavePairs (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable frames = MatchPairsForm (exp, cframe, env, globals);
    return frames.interleave(
      new GenericPromise(this, 5, 
              new object[]{exp, cframe, env, globals}));
  }

  public Flowable DispatchPairs (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return DispatchPairsBody (exp, cframe, env, globals);
  }

  public Flowable DispatchPairsBody (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpCall)) != null) {
      return CollectPairRest (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Same shape as CollectOperandRest: the first argument after AmpCall is skipped, Date is bound
  /// from the second, and the rest passes on through label 4.
  /// </summary>
  public Flowable CollectPairRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return KStream.theEmptyStream;
    }
    exp = exp.cdr;
    if (exp == Compound.nil) {
      return KStream.theEmptyStream;
    }
    return MatchPair (exp.car, cframe, env, globals).flatmap(
      new GenericInternalFunction(this, 4, 
              new object[]{exp.cdr, env, globals}));
  }

  public Flowable CollectPairs (Compound exp, Frame cframe, Environment env, Globals globals) {
    return CollectPairsLoop (exp, exp, cframe, env, globals);
  }

  /// <summary>
  /// The same trailing-element walk as CollectOperandsLoop, resumed through label 3 for
  /// multi-valued matches.
  /// </summary>
  public Flowable CollectPairsLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable match;
    Frame frame = cframe;
    while (exp != Compound.nil) {
      if ((match = ReturnPairFrame (exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishPairs (exp, cframe, env, globals);
      }
      exp = exp.cdr;
      if (!match.isSingletonStream()) {
        return match.flatmap(
          new GenericInternalFunction(this, 3, 
                  new object[]{exp, iseg, env, globals}));
      }
      frame = (Frame)match.getHead();
    }
    return FinishPairs (exp, cframe, env, globals);
  }

  public Flowable ReturnPairFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }

  public Flowable FinishPairs (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Used on the second AmpCall argument for rule 1; it binds Date exactly as MatchPairsForm does.
  /// </summary>
  public Flowable MatchPair (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return MatchPairBody (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchPairBody (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Direct form for rule 1: (AmpParamList d) binds Date to d.
  /// </summary>
  public Flowable MatchPairsForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return BindPairKey (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  public Flowable BindPairKey (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Date, (Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Rule 0's binder, with the same one-element requirement as the others.
  /// </summary>
  public Flowable BindLeadOperand (Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if (exp != Compound.nil && exp.cdr == Compound.nil) {
      frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
      return frame;
    }
    return KStream.theEmptyStream;
  }

  public Flowable EvaluateTail (Environment env, Globals globals) {
    return EvaluateTailBody (env, globals);
  }

  /// <summary>
  /// Rule 0 body. Expression must be (AmpParamList y m d) with exactly three arguments, or an
  /// AmpCall form whose second argument has that shape. The result calls the VbDateSerial
  /// identifier through FuncallKeyword with three arguments, each a ForceType of an AmpInteger
  /// type, over Year, Month and Day in that order. A failed match returns Compound.nil.
  /// </summary>
  public Flowable EvaluateTailBody (Environment env, Globals globals) {
    Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
    Flowable match;
    if ((match = InterleaveTail (expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
      env = env.adjoin((Frame)match.getHead());
      Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.FuncallKeyword);
      Flowable idKeyword = env.lookupVariable(SymbolCatalog.IdKeyword);
      Compound name;
      if (CachedLists.CompoundSlot70 != null) {
        name = CachedLists.CompoundSlot70;
      }
      else {
        name = new Compound((Sexp)CachedLists.VbDateSerial, (Compound)Compound.nil);
        CachedLists.CompoundSlot70 = name;
      }
      // For (AmpParamList a b c), the call built here carries three ForceType arguments, over a, b
      // and c in that order.
      return funcallKeyword.apply(
        idKeyword.apply(name, null, globals).crossCons(
          env.lookupVariable(SymbolCatalog.ForceType).apply(
            env.lookupVariable(SymbolCatalog.AmpInteger).apply((Compound)Compound.nil, null, globals).crossCons(
              env.lookupVariable(SymbolCatalog.Year).crossCons((Flowable)Compound.nil)), 
            null, globals).crossCons(
          env.lookupVariable(SymbolCatalog.ForceType).apply(
            env.lookupVariable(SymbolCatalog.AmpInteger).apply((Compound)Compound.nil, null, globals).crossCons(
              env.lookupVariable(SymbolCatalog.Month).crossCons((Flowable)Compound.nil)), 
            null, globals).crossCons(
          env.lookupVariable(SymbolCatalog.ForceType).apply(
            env.lookupVariable(SymbolCatalog.AmpInteger).apply((Compound)Compound.nil, null, globals).crossCons(
              env.lookupVariable(SymbolCatalog.Day).crossCons((Flowable)Compound.nil)), 
            null, globals).crossCons((Flowable)Compound.nil)))), 
        null, globals);
    }
    ReturnEmptyFrame (expression, PairFrame.nil, env, globals);
    return Compound.nil;
  }

  public Flowable ReturnEmptyFrame (Sexp expr, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }

  /// <summary>
  /// Direct three-argument form first; label 2 defers the AmpCall alternative for rule 0.
  /// </summary>
  public Flowable InterleaveTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
    Flowable frames = MatchTailForm (exp, cframe, env, globals);
    return frames.interleave(
      new GenericPromise(this, 2, 
              new object[]{exp, cframe, env, globals}));
  }

  public Flowable DispatchTail (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return DispatchTailBody (exp, cframe, env, globals);
  }

  /// <summary>
  /// The functor must be AmpCall; its arguments go to CollectTailRest.
  /// </summary>
  public Flowable DispatchTailBody (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpCall)) != null) {
      return CollectTailRest (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Skips the first argument after AmpCall, requires a second argument of shape (AmpParamList y m
  /// d), and sends the remaining arguments to label 1.
  /// </summary>
  public Flowable CollectTailRest (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return KStream.theEmptyStream;
    }
    exp = exp.cdr;
    if (exp == Compound.nil) {
      return KStream.theEmptyStream;
    }
    return MatchTailItem (exp.car, cframe, env, globals).flatmap(
      new GenericInternalFunction(this, 1, 
              new object[]{exp.cdr, env, globals}));
  }

  public Flowable CollectTail (Compound exp, Frame cframe, Environment env, Globals globals) {
    return CollectTailLoop (exp, exp, cframe, env, globals);
  }

  /// <summary>
  /// The same trailing-element walk as the other loops, resumed through label 0.
  /// </summary>
  public Flowable CollectTailLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Flowable match;
    Frame frame = cframe;
    while (exp != Compound.nil) {
      if ((match = ReturnTailFrame (exp.car, frame, env, globals)) == KStream.theEmptyStream) {
        return FinishTail (exp, cframe, env, globals);
      }
      exp = exp.cdr;
      if (!match.isSingletonStream()) {
        return match.flatmap(
          new GenericInternalFunction(this, 0, 
                  new object[]{exp, iseg, env, globals}));
      }
      frame = (Frame)match.getHead();
    }
    return FinishTail (exp, cframe, env, globals);
  }

  public Flowable ReturnTailFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
    return cframe;
  }

  public Flowable FinishTail (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp == Compound.nil) {
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchTailItem (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return BindTripleBindings (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Requires Length() == 3 and steps cdr between bindings. For (a b c) it binds Year to a, Month
  /// to b and Day to c; two or four arguments fail.
  /// </summary>
  public Flowable BindTripleBindings (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp.Length() == 3) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Year, (Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Month, (Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchTailForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpParamList)) != null) {
      return BindTripleBindingsAlt (((Compound)exp).cdr, cframe, env, globals);
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Same three bindings as BindTripleBindings, used for the direct form.
  /// </summary>
  public Flowable BindTripleBindingsAlt (Compound exp, Frame cframe, Environment env, Globals globals) {
    if (exp.Length() == 3) {
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Year, (Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Month, (Flowable)exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(SymbolCatalog.Day, (Flowable)exp.car));
      return cframe;
    }
    return KStream.theEmptyStream;
  }

  /// <summary>
  /// Continuation dispatcher: the GenericInternalFunction and GenericPromise objects created above
  /// call back here with their label and their captured state array. For function labels (10, 9, 7,
  /// 6, 4, 3, 1, 0), arg is the value taken from the stream being mapped. Promise labels (8, 5, 2)
  /// ignore arg and replay the captured exp, cframe, env and globals. Unlisted labels return null.
  /// </summary>
  public override Flowable call (int label, object[] state, Sexp arg) {
    Flowable rv = null;
    switch (label) {
    // Label 10: arg is a matched frame, and NegateCondition runs in env extended with it. A FALSE
    // result drops the frame, any other single value passes it through, and a multi-valued result
    // is filtered value by value through label 9.
    case 10:
      Flowable match;
      if ((match = NegateCondition(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1])) == 
          KStream.theEmptyStream) {
        rv = KStream.theEmptyStream;
        break;
      }
      if (match.isSingletonStream()) {
        if (match != Globals.FALSE) {
          return(arg);
        } else {
          rv = KStream.theEmptyStream;
        }
      }
      else {
        return match.flatmap(
              new GenericInternalFunction(this, 9, 
                      new object[]{arg}));
      }
      break;
    // Label 9: state[0] holds the frame, which survives only when the guard value arg is not
    // FALSE.
    case 9:
      if (arg != Globals.FALSE) {
        {
          rv = (Flowable)state[0];
          break;
        }
      }
      return (KStream.theEmptyStream);
    // Promise labels 8, 5 and 2 start the AmpCall alternatives for rules 2, 1 and 0.
    case 8:
      rv =  DispatchOperandForm (
      (Sexp)state[0], 
      (Frame)state[1], 
      (Environment)state[2], 
      (Globals)state[3]);
      break;
    // Labels 7, 4 and 1: arg is the frame holding Date (or Year, Month and Day), and state[0]
    // holds the arguments still to check.
    case 7:
      rv =  CollectOperands (
      (Compound)state[0], 
      (Frame)arg, 
      (Environment)state[1], 
      (Globals)state[2]);
      break;
    // Labels 6, 3 and 0 resume a collect loop for one frame of a multi-valued match; state[1]
    // carries the start of the segment.
    case 6:
      rv =  CollectOperandsLoop (
      (Compound)state[0], 
      (Compound)state[1], 
      (Frame)arg, 
      (Environment)state[2], 
      (Globals)state[3]);
      break;
    // Rule 1's AmpCall alternative, started when interleave forces the promise.
    case 5:
      rv =  DispatchPairs (
      (Sexp)state[0], 
      (Frame)state[1], 
      (Environment)state[2], 
      (Globals)state[3]);
      break;
    case 4:
      rv =  CollectPairs (
      (Compound)state[0], 
      (Frame)arg, 
      (Environment)state[1], 
      (Globals)state[2]);
      break;
    case 3:
      rv =  CollectPairsLoop (
      (Compound)state[0], 
      (Compound)state[1], 
      (Frame)arg, 
      (Environment)state[2], 
      (Globals)state[3]);
      break;
    // Rule 0's AmpCall alternative.
    case 2:
      rv =  DispatchTail (
      (Sexp)state[0], 
      (Frame)state[1], 
      (Environment)state[2], 
      (Globals)state[3]);
      break;
    case 1:
      rv =  CollectTail (
      (Compound)state[0], 
      (Frame)arg, 
      (Environment)state[1], 
      (Globals)state[2]);
      break;
    case 0:
      rv =  CollectTailLoop (
      (Compound)state[0], 
      (Compound)state[1], 
      (Frame)arg, 
      (Environment)state[2], 
      (Globals)state[3]);
      break;
    default:
        break;
    }
    
    return rv;
  }

}
}
