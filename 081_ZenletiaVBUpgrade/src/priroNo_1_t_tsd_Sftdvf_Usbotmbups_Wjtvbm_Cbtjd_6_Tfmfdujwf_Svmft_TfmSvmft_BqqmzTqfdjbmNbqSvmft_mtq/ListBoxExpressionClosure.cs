/*
 * Implements four rule bodies behind one closure type, and apply picks one by closureid. Id 0
 * evaluates its single argument in an optimized environment. Id 1 matches an expression as a
 * functor plus an argument segment, then rebuilds it by converting each argument and applying the
 * evaluated functor. Id 2 converts one argument with eval-depth-first, and id 3 hands its argument
 * back through a variable lookup. Each id first binds its argument list into a fresh frame; on
 * success it runs its body in the closure's env adjoined with that frame, and on failure apply
 * falls back on the caller's expression.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq {
/// <summary>
/// Serializable closure atom; apply and call use the env passed to the base constructor as the root
/// onto which every body's frame is adjoined.
/// </summary>
[System.Serializable]
public class ListBoxExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Binding step for id 3. The guard accepts only a one-element list: nil fails, and so does (a
  /// b), whose cdr is not nil. Failure returns the shared KStream.theEmptyStream, which apply tests
  /// by reference; success returns the one-binding frame, whose getHead() apply takes as the frame.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCodeArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  
    if (!(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  || !( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )) {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return frame; } else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of id 3: reads back the binding made by BindCodeArgument, so the sole argument comes back
  /// unchanged.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupCode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Code);
  }

  /// <summary>
  /// Binding step for id 1 with the same one-argument guard as the other Bind methods. Matching
  /// starts from the empty PairFrame.nil, so every binding in a result frame comes from matching
  /// exp.car.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  
    if (!(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  || !( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )) {
  
      return MatchExpression(exp.car, frame, env, globals);
    } else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// The state array order {exp, env, globals} must stay in step with label 0 in call, which reads
  /// it by index.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs0;
  
    rs0 = MatchWellFormedExpression(exp, cframe, env, globals);
  
    // each matching frame also binds the original structure
    return rs0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
  }

  /// <summary>
  /// Label 0 continuation. It binds original-structure to the whole matched expression, as it was
  /// before any well-formedness check replaced it, and returns the extended frame; env and globals
  /// are not read.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return cframe;
  }

  /// <summary>
  /// A null result from WfeHelper.wfeCheckExpression yields the empty stream. A non-null result
  /// replaces exp and is cast to Compound on the next step, so it must be a list.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) != null) {
  
      return MatchFunctorAndRest ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
    } else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Splits a list into functor and rest. For (f a b), functor is bound to f and rest to a segment
  /// over (a b). The empty list has no functor, so it yields the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    if (!( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )) {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
  
    return BindRestSegment (exp, exp, cframe, env, globals);
  }

  /// <summary>
  /// Binds rest to a SegmentAtom running from exp to Compound.nil, which covers the whole remaining
  /// tail. For (f) the tail is nil, so the segment is empty.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); }

  /// <summary>
  /// Body of id 1, run in an env that already holds functor, rest and original-structure.
  /// map-segment gets an id 2 closure over this env and the rest segment, and new-rest is defined
  /// from its output. Next, eval applied to (functor optimized-env) yields a value that is applied
  /// to new-rest appended onto nil. new-rest must be defined before result reads it, and each
  /// define is forced with forceAllSolutions so that its value exists before the next lookup.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TransformExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    // new-rest: every argument converted on its own, depth first
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.NewRest, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.MapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.ListBoxExpressionClosure(2, env, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
  
    // result: the evaluated functor applied to new-rest
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Result, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Eval).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
  
    // Returns the value stored under result in env, not the stream that the define produced.
    return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Result);
  }

  /// <summary>
  /// Binding step for id 2: binds x to the single element handed over by its caller, with the same
  /// one-argument guard.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMapArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  
    if (!(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  || !( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )) {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return frame; } else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of id 2: calls eval-depth-first with the one-element list (x) and no environment
  /// argument, unlike EvalArgument, which also passes the optimized env.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgumentDepthFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.EvalDepthFirst).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
  }

  /// <summary>
  /// Binding step for id 0, the same in shape as BindMapArgument: x is bound to the sole argument.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEvalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  
    if (!(  exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  || !( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )) {
    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return frame; } else {return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Body of id 0: stores the forced outcome under result in env and then reads it back, so the
  /// lookup sees the evaluated value.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  
    // result: x evaluated in the optimized environment
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Result, env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Eval).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
  
    return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.Result);
  }

  /// <summary>
  /// Continuation entry used through GenericInternalFunction. Label 0 comes from MatchExpression,
  /// with state {exp, env, globals} and arg a frame. Label 1 comes from apply's id 1 path, with
  /// state {globals}. Any other label returns null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
  
    switch (label) {
    case 1:
      // Adjoins the frame at arg's head onto this closure's own env, not onto one from state. The
      // result goes through the static InternalFunction.addjoinresult field before
      // TransformExpression receives it.
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
      result = TransformExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
      break;
    case 0:
      result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
      break;
    }
    return result;
  }

  /// <summary>
  /// Selects the body that apply runs (0 to 3). An id outside that range leaves frames null, so
  /// neither the body nor the fallback runs, and apply returns null.
  /// </summary>
  public int closureid = 0;

  /// <summary>
  /// Only cid and env are kept (env goes to the base); globals is not stored.
  /// </summary>
  public ListBoxExpressionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    closureid = cid;
  }

  /// <summary>
  /// args is the argument list to bind. exp is the caller's expression, compared by reference with
  /// CallXOperator. Each case runs its body on the head of the bound frames only when binding did
  /// not return the shared empty stream.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
  
    switch (closureid) {
    case 2:
      frames = BindMapArgument(args, env, globals);
      if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        result = EvalArgumentDepthFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
      }
      break;
    case 3:
      frames = BindCodeArgument(args, env, globals);
      if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        result = LookupCode(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
      }
      break;
    case 1:
      frames = MatchExpressionArgument(args, env, globals);
      if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // For any caller other than callxoperator, only the first matching frame is transformed.
        // For callxoperator, every frame goes through label 1 and the results come back as a
        // stream.
        if ((object)exp != (object)priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.CallXOperator) {
          result = TransformExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
        } else {
          result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
        }
      }
      break;
    case 0:
      frames = BindEvalArgument(args, env, globals);
      if ((object)frames != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        result = EvalArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
      }
      break;
    }
  
    // no match: fall back to the caller's expression
    if ((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      // CallXOperator is itself a symbol, so it has to be tested before the SymbolAtom case.
      // Example: id 0 with args nil and caller symbol s yields s; a callxoperator caller yields
      // the empty stream; any other caller raises OutOfTheLanguageException.
      if ((object)exp == (object)priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq.SchemeSymbols.CallXOperator) {
        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
        result = exp;
      } else {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
    }
    return result;
  }

  /// <summary>
  /// The copy keeps the same id over the new env. Passing null for globals loses nothing, because
  /// the constructor does not store it.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new ListBoxExpressionClosure(closureid, env, null);
  }
}

}
