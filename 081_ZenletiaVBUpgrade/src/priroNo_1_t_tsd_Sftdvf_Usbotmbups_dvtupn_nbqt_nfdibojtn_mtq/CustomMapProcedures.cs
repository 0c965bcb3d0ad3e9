/*
 * Implements several procedures of an interpreted rule language as one closure class, where
 * closureid picks which argument matcher and which body apply runs. Each procedure takes exactly
 * one argument: a Match...Args method binds it in a fresh frame, and the body then runs in the
 * captured environment adjoined with that frame, so bodies read their inputs back through
 * env.lookupVariable. The resolving procedure fetches a map form for a name through
 * InvokeGetMapForReference and tests it against nil, type and member shapes in a fixed order. It
 * returns nil, reporting an error first for unrecognised forms, or a new closure (id 2, 3 or 4)
 * whose environment carries the matched bindings. The lookup procedure filters its argument
 * through a StringQuery guard, and call is the continuation GenericInternalFunction invokes on the
 * stream-based paths.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
/// <summary>
/// The closureid given at construction selects the procedure; ResolveMap builds the closures with
/// ids 2, 3 and 4 over an environment holding that resolution's bindings.
/// </summary>
[Serializable]
public class CustomMapProcedures : ClosureAtom {
  /// <summary>
  /// Succeeds only for a one-element argument list: (Foo) binds CompleteName to Foo, while () or
  /// (Foo Bar) give the empty stream, so apply falls back.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHasTypeMapArgs(Compound
  exp, Environment env, Globals globals) {
    Frame theframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) {
      theframe = theframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,
      (Flowable)exp.car));
      return theframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasTypeMapBody(Environment
  env, Globals globals) {
    return HasTypeMap(env, globals);
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasTypeMap(Environment
  env, Globals globals) {
    // Fetches the map form recorded for the bound name; only the first solution (getHead) is
    // examined, and null is passed as the call's exp argument.
    Sexp _reduxxxformals = env.lookupVariable(CustomMappingSymbols.InvokeGetMapForReference).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons
    ((Flowable)Compound.nil), null, globals).getHead();
    Flowable _reduxxxoutcome = null;
    Frame _reduxxxcframe = PairFrame.nil;
    // The empty-type and typed checks both answer TRUE, so any Bag form with the TypeAtom keyword
    // and one target counts, including a nil target.
    if(KStream.theEmptyStream != (_reduxxxoutcome = MatchEmptyTypeMapForCheck(
    _reduxxxformals, _reduxxxcframe, env, globals))) {
      return Globals.TRUE;
    } else {
      if(KStream.theEmptyStream != (_reduxxxoutcome = MatchTypeMapForCheck(
      _reduxxxformals, _reduxxxcframe, env, globals))) {
        return Globals.TRUE;
      } else {
        // MatchOtherMapForCheck binds any form, so anything else, including nil or a member form,
        // answers FALSE.
        if(KStream.theEmptyStream != (_reduxxxoutcome = MatchOtherMapForCheck
        (_reduxxxformals, PairFrame.nil, env, globals))) {
          return Globals.FALSE;
        } else {
          throw new OutOfTheLanguageException(SyntaxAtoms.MatchCaseAtom);
        }
      }
    }
  }
  /// <summary>
  /// Catch-all that binds the whole form to OtherSymbol and returns the frame.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherMapForCheck
  (Sexp expr, Frame cframe, Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol, (Flowable)expr));
    return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeMapForCheck(Sexp exp,
  Frame cframe,
  Environment env, Globals globals) {
    // wfeFunctorCheckExpression yields null unless the form passes the Bag functor check; a
    // non-null result is treated as a Compound whose cdr is the argument list.
    if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(
    exp, (Sexp)CustomMappingSymbols.Bag)) != null) {
      return MatchTypeMapForCheckArgs(((Compound)exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeMapForCheckArgs(Compound
  exp, Frame cframe,
  Environment env, Globals globals) {
    // Requires exactly two arguments, keyword then target: for a Bag form whose arguments are
    // (TypeAtom Foo), TargetName is bound to Foo.
    if(exp.Length() == 2) {
      if(!exp.car.equalp((Sexp)SyntaxAtoms.TypeAtom)) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName,
      (Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTypeMapForCheck(Sexp exp,
  Frame cframe,
  Environment env, Globals globals) {
    if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(
    exp, (Sexp)CustomMappingSymbols.Bag)) != null) {
      return MatchEmptyTypeMapForCheckArgs(((Compound)exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTypeMapForCheckArgs(Compound
  exp, Frame cframe,
  Environment env, Globals globals) {
    // Same two-argument shape, but succeeds only when the target is nil; it binds nothing and
    // returns the frame it was given.
    if(exp.Length() == 2) {
      if(!exp.car.equalp((Sexp)SyntaxAtoms.TypeAtom)) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if(exp.car != Compound.nil) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Same one-argument rule as MatchHasTypeMapArgs, binding CompleteName.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResolveMapArgs(Compound
  exp, Environment env, Globals globals) {
    Frame theframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) {
      theframe = theframe.addBinding(new Binding(CustomMappingSymbols.CompleteName,
      (Flowable)exp.car));
      return theframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMapBody(Environment
  env, Globals globals) {
    return ResolveMap(env, globals);
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMap(Environment
  env, Globals globals) {
    Sexp _reduxxxformals = env.lookupVariable(CustomMappingSymbols.InvokeGetMapForReference).apply(env.lookupVariable(
    CustomMappingSymbols.CompleteName).crossCons((Flowable)Compound.nil), null, globals).getHead();
    Flowable _reduxxxoutcome = null;
    Frame _reduxxxcframe = PairFrame.nil;
    // Order matters: nil is tested first, then the type form, then a member form with a nil target
    // before one with any target, because MatchMemberMap would also accept a nil target and the
    // two lead to different closures.
    if(KStream.theEmptyStream != (_reduxxxoutcome = MatchNoMap(
    _reduxxxformals, PairFrame.nil, env, globals))) {
      return Compound.nil;
    } else {
      if(KStream.theEmptyStream != (_reduxxxoutcome = MatchTypeMap(
      _reduxxxformals, _reduxxxcframe, env, globals))) {
        // The frame holding TargetName is adjoined so the new closure can read it later; a type
        // form with target Foo yields closure 2, which answers Foo for any single argument.
        env = env.adjoin((Frame)_reduxxxoutcome.getHead());
        return new CustomMapProcedures(2, env, globals);
      } else {
        if(KStream.theEmptyStream != (_reduxxxoutcome = MatchEmptyMemberMap
        (_reduxxxformals, _reduxxxcframe, env, globals))) {
          env = env.adjoin((Frame)_reduxxxoutcome.getHead());
          // A nil member target yields closure 3, which removes statements; its environment still
          // holds the CompleteName bound for this ResolveMap call.
          return new CustomMapProcedures(3, env, globals);
        } else {
          if(KStream.theEmptyStream != (_reduxxxoutcome = MatchMemberMap(
          _reduxxxformals, _reduxxxcframe, env, globals))) {
            env = env.adjoin((Frame)_reduxxxoutcome.getHead());
            // A member form with a target yields closure 4, which answers that TargetName.
            return new CustomMapProcedures(4, env, globals);
          } else {
            if(KStream.theEmptyStream != (_reduxxxoutcome = MatchOtherMap
            (_reduxxxformals, PairFrame.nil, env, globals))) {
              env = env.adjoin((Frame)_reduxxxoutcome.getHead());
              // Any other form is bound to OtherSymbol and reported, and ResolveMap then returns
              // nil.
              return ReportWrongMapFile(env, globals);
            } else {
              throw new OutOfTheLanguageException(SyntaxAtoms.MatchCaseAtom);
            }
          }
        }
      }
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportWrongMapFile
  (Environment env, Globals globals) {
    // Calls ReportErrorToConsole with (WrongMapFileAtom CompleteName OtherSymbol) and forces every
    // solution so the report happens now rather than lazily; its result is discarded.
    env.lookupVariable(CustomMappingSymbols.ReportErrorToConsole).apply(((Sexp)SyntaxAtoms.WrongMapFileAtom).crossCons
    (env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons(env.lookupVariable(CustomMappingSymbols.
    OtherSymbol).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions(
    );
    return Compound.nil;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOtherMap(Sexp
  expr, Frame cframe,
  Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OtherSymbol, (Flowable)expr));
    return cframe;
  }
  /// <summary>
  /// One-argument rule again, binding the argument to X.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberRenameArgs(Compound
  exp, Environment env, Globals globals) {
    Frame theframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) {
      theframe = theframe.addBinding(new Binding(CustomMappingSymbols.X,
      (Flowable)exp.car));
      return theframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MemberRenameBody(Environment
  env, Globals globals) {
    // X is not consulted; the result is the TargetName captured when ResolveMap built this
    // closure.
    return env.lookupVariable(CustomMappingSymbols.TargetName);
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberMap(Sexp
  exp, Frame cframe,
  Environment env, Globals globals) {
    if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(
    exp, (Sexp)CustomMappingSymbols.Bag)) != null) {
      return MatchMemberMapArgs(((Compound)exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberMapArgs(Compound
  exp, Frame cframe,
  Environment env, Globals globals) {
    // Like the type matcher, but the keyword must be MemberAtom; any target, nil included, is
    // bound to TargetName.
    if(exp.Length() == 2) {
      if(!exp.car.equalp((Sexp)SyntaxAtoms.MemberAtom)) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName,
      (Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// One-argument rule, binding X.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMemberRemoveArgs(Compound
  exp, Environment env, Globals globals) {
    Frame theframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) {
      theframe = theframe.addBinding(new Binding(CustomMappingSymbols.X,
      (Flowable)exp.car));
      return theframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MemberRemoveBody(Environment
  env, Globals globals) {
    // Calls RemoveCurrentStatement with (X CompleteName), taking CompleteName from the ResolveMap
    // call that built this closure; solutions are forced for their effect and nil is returned.
    env.lookupVariable(CustomMappingSymbols.RemoveCurrentStatement).apply(env.lookupVariable(CustomMappingSymbols.X
    ).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable)Compound
    .nil)), null, globals).forceAllSolutions();
    return Compound.nil;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyMemberMap(Sexp
  exp, Frame cframe,
  Environment env, Globals globals) {
    if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(
    exp, (Sexp)CustomMappingSymbols.Bag)) != null) {
      return MatchEmptyMemberMapArgs(((Compound)exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyMemberMapArgs(Compound
  exp, Frame cframe,
  Environment env, Globals globals) {
    // Member keyword with a nil target only; binds nothing.
    if(exp.Length() == 2) {
      if(!exp.car.equalp((Sexp)SyntaxAtoms.MemberAtom)) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      if(exp.car != Compound.nil) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// One-argument rule, binding X.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeRenameArgs(Compound
  exp, Environment env, Globals globals) {
    Frame theframe = PairFrame.nil;
    if(exp != Compound.nil && exp.cdr == Compound.nil) {
      theframe = theframe.addBinding(new Binding(CustomMappingSymbols.X,
      (Flowable)exp.car));
      return theframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TypeRenameBody(Environment
  env, Globals globals) {
    // Like MemberRenameBody, returns the captured TargetName whatever X is.
    return env.lookupVariable(CustomMappingSymbols.TargetName);
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeMap(Sexp
  exp, Frame cframe,
  Environment env, Globals globals) {
    if((exp = (Sexp)WfeHelper.wfeFunctorCheckExpression(
    exp, (Sexp)CustomMappingSymbols.Bag)) != null) {
      return MatchTypeMapArgs(((Compound)exp).cdr, cframe, env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeMapArgs(Compound
  exp, Frame cframe,
  Environment env, Globals globals) {
    if(exp.Length() == 2) {
      if(!exp.car.equalp((Sexp)SyntaxAtoms.TypeAtom)) {
        return KStream.theEmptyStream;
      }
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TargetName,
      (Flowable)exp.car));
      exp = exp.cdr;
      return cframe;
    } else {
      return KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Matches only the nil form, passing the frame through unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoMap(Sexp
  expr, Frame cframe,
  Environment env, Globals globals) {
    if(expr != Compound.nil) {
      return KStream.theEmptyStream;
    }
    return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupArgs(Compound
  exp, Environment env, Globals globals) {
    Frame theframe = PairFrame.nil;
    // Binds CompleteName, then runs the StringQuery guard on it; the argument pattern succeeds
    // only if the guard accepts.
    if(exp != Compound.nil && exp.cdr == Compound.nil) {
      return CheckLookupGuard(MatchLookupName(exp.car, theframe, env, globals),
      env, globals);
    } else {
      return KStream.theEmptyStream;
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLookupGuard(Flowable
  matchresult, Environment env,
  Globals globals) {
    // A failed name match short-circuits before the guard runs.
    if(matchresult == KStream.theEmptyStream) {
      return KStream.theEmptyStream;
    }
    Flowable _reduxxxoutcome = null;
    // The guard runs in the environment extended with the match frame, so StringQuery sees the
    // bound CompleteName; an empty result rejects.
    if(KStream.theEmptyStream == (_reduxxxoutcome = LookupGuard(
    env.adjoin((Frame)matchresult), globals))) {
      return KStream.theEmptyStream;
    }
    // A single answer other than Globals.FALSE accepts and returns the match frame itself; with
    // several answers each goes to call with label 0, which maps non-FALSE answers back to the
    // frame and drops FALSE ones, giving one frame per accepting answer.
    if(_reduxxxoutcome.isSingletonStream()) {
      if(_reduxxxoutcome != Globals.FALSE) {
        return matchresult;
      } else {
        return KStream.theEmptyStream;
      }
    } else {
      return _reduxxxoutcome.flatmap(new GenericInternalFunction(this, 0,
      new object[] { matchresult }));
    }
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupGuard(Environment
  env, Globals globals) {
    // Calls StringQuery with the one-element list (CompleteName) and returns its whole stream for
    // CheckLookupGuard to inspect.
    return env.lookupVariable(CustomMappingSymbols.StringQuery).apply(env.lookupVariable(CustomMappingSymbols.
    CompleteName).crossCons((Flowable)Compound.nil), null, globals);
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLookupName(Sexp
  exp, Frame cframe,
  Environment env, Globals globals) {
    cframe = cframe.addBinding(new Binding(CustomMappingSymbols.CompleteName, (Flowable)exp));
    return cframe;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBody(Environment
  env, Globals globals) {
    // Gets the keys for CompleteName through GetCustomMapKeys and passes that result,
    // crossAppended onto nil, as the argument list of InvokeGetMapForReference; unlike ResolveMap,
    // the whole result stream is returned.
    return env.lookupVariable(CustomMappingSymbols.InvokeGetMapForReference).apply(env.lookupVariable(CustomMappingSymbols.
    GetCustomMapKeys).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Flowable)Compound
    .nil), null, globals).crossAppend((Flowable)Compound.nil), null, globals);
  }
  /// <summary>
  /// Continuation run by GenericInternalFunction with the label it was created with: label 1 (from
  /// apply's lookup path) adjoins each matched frame and runs LookupBody with the globals kept in
  /// state[0]; label 0 (from CheckLookupGuard) yields the match frame kept in state[0].
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
    Flowable flow = null;
    switch(label) {
    case 1:
      InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
      flow = LookupBody(InternalFunction.addjoinresult, (Globals)state[0]);
      break;
    case 0:
      if(arg != Globals.FALSE) {
        flow = (Flowable)state[0];
        break;
      }
      // A FALSE guard answer contributes the empty stream, dropping that solution.
      return KStream.theEmptyStream;
    }
    return flow;
  }
  public int closureid = 0;
  /// <summary>
  /// Only env reaches the base class; the globals argument is not stored.
  /// </summary>
  public CustomMapProcedures(int cid, Environment env, Globals globals) : base(env) {
    closureid = cid;
  }
  public override Flowable apply(Compound args, Flowable exp,
  Globals globals) {
    Flowable result = null;
    Flowable val = null;
    // Each case matches the single argument first; the body runs only if a frame was produced,
    // with that frame's head adjoined to the captured environment.
    switch(closureid) {
    case 4:
      val = MatchMemberRenameArgs(args, env, globals);
      if(val != KStream.theEmptyStream) {
        result = MemberRenameBody(env.adjoin((Frame)val.getHead()),
        globals);
      }
      break;
    case 3:
      val = MatchMemberRemoveArgs(args, env, globals);
      if(val != KStream.theEmptyStream) {
        result = MemberRemoveBody(env.adjoin((Frame)val.getHead()), globals
        );
      }
      break;
    case 2:
      val = MatchTypeRenameArgs(args, env, globals);
      if(val != KStream.theEmptyStream) {
        result = TypeRenameBody(env.adjoin((Frame)val.getHead()), globals);
      }
      break;
    case 5:
      val = MatchHasTypeMapArgs(args, env, globals);
      if(val != KStream.theEmptyStream) {
        result = HasTypeMapBody(env.adjoin((Frame)val.getHead()), globals
        );
      }
      break;
    case 1:
      val = MatchResolveMapArgs(args, env, globals);
      if(val != KStream.theEmptyStream) {
        result = ResolveMapBody(env.adjoin((Frame)val.getHead()), globals);
      }
      break;
    case 0:
      val = MatchLookupArgs(args, env, globals);
      if(val != KStream.theEmptyStream) {
        // For a CallXOperator caller every frame in the match stream goes through call label 1, so
        // several accepting guard answers give several lookups; otherwise only the first frame is
        // used.
        if(exp != CustomMappingSymbols.CallXOperator) {
          result = LookupBody(env.adjoin((Frame)val.getHead()),
          globals);
        } else {
          result = val.flatmap(new GenericInternalFunction(this, 1,
          new object[] { globals }));
        }
      }
      break;
    }
    // On a failed match, CallXOperator callers get the empty stream, a symbol exp is returned
    // unchanged, and any other exp raises OutOfTheLanguageException; an unlisted closureid leaves
    // val null, skipping this and returning null.
    if(val == KStream.theEmptyStream) {
      if(exp == CustomMappingSymbols.CallXOperator) {
        result = KStream.theEmptyStream;
      } else {
        if(exp is SymbolAtom) {
          result = exp;
        } else {
          throw new OutOfTheLanguageException(exp);
        }
      }
    }
    return (Flowable)result;
  }
  /// <summary>
  /// The copy keeps the procedure id but binds it to the given environment; globals is passed as
  /// null, which the constructor does not use.
  /// </summary>
  public override ClosureAtom getcopy(Environment env) {
    return new CustomMapProcedures(closureid, env, null);
  }
}
}
