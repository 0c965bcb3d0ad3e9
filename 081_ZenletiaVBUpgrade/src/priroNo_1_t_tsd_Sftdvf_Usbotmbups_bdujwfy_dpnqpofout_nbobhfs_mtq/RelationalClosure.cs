/*
 * Runs a three-mode evaluator closure whose behaviour is picked by closureid when apply is called.
 * Mode 1 takes a single compound, binds its functor, its remaining elements as a segment, and the
 * whole structure into a frame. It then evaluates the functor and applies it to those elements,
 * each of which mode 2 evaluates depth-first. Mode 0 evaluates a single argument directly. Frame
 * streams are expanded through flatmap callbacks that return to call with a label, and results are
 * passed back through the Result variable of the adjoined environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq {
[global::System.Serializable]
public class RelationalClosure : ClosureAtom {
  /// <summary>
  /// Accepts exactly one argument: for args ((f a b)) it evaluates (f a b) with an empty starting
  /// frame. Zero or two or more arguments give the empty stream, which apply treats as "no
  /// bindings".
  /// </summary>
  public Flowable EvaluateHead (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil))) {
      return EvaluateExpression (exp.car, cframe, env, globals);
    }
    else {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Produces a stream of frames. Each frame from CheckAndEvaluate is passed through call label 0,
  /// so OriginalStructure is bound after Functor and Rest.
  /// </summary>
  public Flowable EvaluateExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Flowable pret = null;
    pret = CheckAndEvaluate (exp, cframe, env, globals);
    Flowable s1 = pret;
    RelationalClosure closureRef = this;

    return s1.flatmap(new GenericInternalFunction(closureRef, 0, new object[] { exp, env, globals }));
  }

  public Flowable BindExpression (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    // addBinding returns a frame that the caller uses in place of the old one. Reassigning cframe
    // is what keeps the new binding.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalStructure, exp));
    return cframe;
  }

  public Flowable CheckAndEvaluate (Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    // The checked expression, not the original, is the one that gets bound. A null result rejects
    // the expression with the empty stream.
    if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
      return BindCompoundElements ((Compound) exp, cframe, env, globals);
    }
    else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable BindCompoundElements (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    if (!((object) exp == (object) Compound.nil)) {
      // For (f a b), Functor is bound to f and exp moves on to (a b).
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Functor, exp.car));
      exp = exp.cdr;
    }
    else {
      return KStream.theEmptyStream;
    }

    return BindSegment (exp, exp, cframe, env, globals);
  }

  public Flowable BindSegment (Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    // Rest holds the remaining elements as a SegmentAtom, so RunQuery can map over them as one
    // value. The iseg argument is not used here.
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
  }

  /// <summary>
  /// Selects the branch in apply: 0 evaluates one argument, 1 runs the functor query, and 2
  /// evaluates one segment element depth-first.
  /// </summary>
  public int closureid = 0;

  /// <summary>
  /// Only the environment reaches the base class. The globals argument is not stored.
  /// </summary>
  public RelationalClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env) {
    closureid = cid;
  }

  /// <summary>
  /// Maps a mode-2 closure over Rest to build NewRest, then evaluates Functor in the optimized
  /// environment and applies the result to NewRest. forceAllSolutions runs each stream fully before
  /// the next step reads its variable.
  /// </summary>
  public Flowable RunQuery (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    ((Sexp) env.defineVariable(LispSymbols.NewRest, env.lookupVariable(LispSymbols.MapSegment).apply(new RelationalClosure(2, env, globals).crossCons(env.lookupVariable(LispSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
    ((Sexp) env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(LispSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
    // The answer is read back from the environment rather than from the apply result.
    return env.lookupVariable(LispSymbols.Result);
  }

  /// <summary>
  /// Binds the single argument to XSymbol for mode 2. The arity check is the same as in
  /// EvaluateHead.
  /// </summary>
  public Flowable BindHeadArgument (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil))) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
      return cframe;
    }
    else {
      return KStream.theEmptyStream;
    }
  }

  public Flowable ApplyNext (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    // EvalDepthFirst is applied to the one-element list (X).
    return env.lookupVariable(LispSymbols.EvalDepthFirst).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
  }

  public Flowable BindArgumentHead (Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(((object) exp == (object) Compound.nil) || ((object) exp.cdr != (object) Compound.nil))) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.XSymbol, exp.car));
      return cframe;
    }
    else {
      return KStream.theEmptyStream;
    }
  }

  /// <summary>
  /// Mode 0 counterpart of RunQuery: it evaluates XSymbol once in the optimized environment and
  /// stores the value in Result.
  /// </summary>
  public Flowable RunSingle (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
    ((Sexp) env.defineVariable(LispSymbols.Result, env.lookupVariable(LispSymbols.Eval).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
    return env.lookupVariable(LispSymbols.Result);
  }

  /// <summary>
  /// Flatmap callback dispatched by label. Label 0 receives state {exp, env, globals}; label 1
  /// receives {globals}. Any other label returns null.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
    Flowable fromJNIpret = null;
    switch (label) {
    case 1:
      // The adjoined environment is kept in the static InternalFunction.addjoinresult before it is
      // passed on, so each frame overwrites that shared field.
      InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
      fromJNIpret = RunQuery (InternalFunction.addjoinresult, (Globals) state[0]);
      break;
    case 0:
      fromJNIpret = BindExpression ((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
      break;
    }
    return fromJNIpret;
  }


  /// <summary>
  /// The exp parameter is used as a marker: CallXOperator asks for every solution frame, while
  /// other values fall back to the frame at the head.
  /// </summary>
  public override Flowable apply (Compound args, Flowable exp, Globals globals) {
    Flowable pret = null;
    Flowable bindingsFrame = null;

    // An id outside 0–2 leaves both pret and bindingsFrame null, so apply returns null.
    switch (closureid) {
    case 2:
      bindingsFrame = BindHeadArgument (args, env, globals);
      if (!ReferenceEquals(bindingsFrame, KStream.theEmptyStream)) {
        pret = ApplyNext (this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingsFrame.getHead()), globals);
      }
      break;
    case 1:
      bindingsFrame = EvaluateHead (args, env, globals);
      if (!ReferenceEquals(bindingsFrame, KStream.theEmptyStream)) {
        // Without CallXOperator, only the first frame (getHead) is queried.
        if (!ReferenceEquals(exp, LispSymbols.CallXOperator)) {
          pret = RunQuery (this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingsFrame.getHead()), globals);
        }
        else {
          Flowable s5 = bindingsFrame;
          RelationalClosure closureRef = this;

          // With CallXOperator, each frame in the stream is adjoined and queried through call
          // label 1.
          pret = s5.flatmap(new GenericInternalFunction(closureRef, 1, new object[] { globals }));
        }
      }
      break;
    case 0:
      bindingsFrame = BindArgumentHead (args, env, globals);
      if (!ReferenceEquals(bindingsFrame, KStream.theEmptyStream)) {
        pret = RunSingle (this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindingsFrame.getHead()), globals);
      }
      break;
    }
    // Arity failure: under CallXOperator this yields the empty stream, a symbol marker is returned
    // unchanged, and anything else raises OutOfTheLanguageException.
    if (ReferenceEquals(bindingsFrame, KStream.theEmptyStream)) {
      if (ReferenceEquals(exp, LispSymbols.CallXOperator)) {
        pret = KStream.theEmptyStream;
      }
      else if (exp is SymbolAtom) {
        pret = exp;
      }
      else {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
    }
    return pret;
  }

  /// <summary>
  /// The copy keeps the mode and takes the new environment. Globals is passed as null because the
  /// constructor ignores it.
  /// </summary>
  public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new RelationalClosure(closureid, env, null);
  }

}


}
