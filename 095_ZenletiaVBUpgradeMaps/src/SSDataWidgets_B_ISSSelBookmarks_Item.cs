/*
 * Rewrites an expression of the shape (CallMarker (DotMarker x y) (ParamListMarker p ...)) into a
 * new form built from x and the parameters. apply matches the arguments against the Expression
 * pattern, and EvaluateMapping drives the match. EvaluateRestArgs checks the outer functor.
 * FlatMapRest matches the first argument with EvaluateHead and, for each frame that yields,
 * resumes through call label 0 into ExpandSingleArg for the rest. Bindings accumulate on the frame
 * passed along, and a mismatch at any step makes the whole mapping return nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps {
  [Serializable]
  public class SSDataWidgets_B_ISSSelBookmarks_Item : ClosureAtom {
    public SSDataWidgets_B_ISSSelBookmarks_Item(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment nenv = null;
      nenv = MUtils.mmpat(MapSymbols.Expression, args, env);
      return EvaluateMapping(nenv, globals);
    }
    public Flowable EvaluateMapping(Environment env, Globals globals) {
      Sexp exp = ((Sexp) (env.lookupVariable(MapSymbols.Expression).getHead()));
      Flowable _nfempty = null;
      Frame CFrame = PairFrame.nil;
      // Only the head frame of the match stream is adjoined, so X, Y and Params resolve in the
      // lookups below.
      bool btemp15 = ((bool) ((_nfempty = EvaluateRestArgs(exp, CFrame, env, globals)) != KStream.theEmptyStream));
      if (Ops.toBoolean(btemp15)) {
        env = env.adjoin(((Frame) (_nfempty.getHead())));
        Flowable btemp16 = env.lookupVariable(MapSymbols.DotKeyword);
        Flowable btemp17 = env.lookupVariable(MapSymbols.ValInArrayKeyword);
        // ResArrow is applied separately to the bound X and to the Params segment.
        Flowable btemp18 = env.lookupVariable(MapSymbols.ResArrow).apply(env.lookupVariable(MapSymbols.SymbolX).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals);
        Flowable btemp19 = env.lookupVariable(MapSymbols.ResArrow).apply(env.lookupVariable(MapSymbols.Params).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals);
        // The Params result is appended rather than consed, so ValInArrayKeyword gets the X result
        // followed by that result's elements, not as a nested list.
        Flowable btemp20 = btemp17.apply(btemp18.crossCons(btemp19.crossAppend(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
        Flowable btemp21 = env.lookupVariable(MapSymbols.IdKeyword);
        Compound btemp22;
        if (CachedForms.CompoundMap005 != null) 
          btemp22 = CachedForms.CompoundMap005;
        else {
          btemp22 = new Compound(CachedForms.IndexKey, ((Compound) (Compound.nil)));
          CachedForms.CompoundMap005 = btemp22;
        }
        // The final form is DotKeyword over the ValInArrayKeyword result and the result of
        // IdKeyword applied to the cached IndexKey list.
        return btemp16.apply(btemp20.crossCons(btemp21.apply(btemp22, ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
      }
      else {
        // A failed step anywhere in the match chain lands here, so the result is nil rather than
        // an exception.
        return Compound.nil;
      }
    }
    public Flowable EvaluateRestArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // A null result means exp is not a form headed by CallMarker. Otherwise the form's arguments
      // go on to FlatMapRest.
      exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (MapSymbols.CallMarker)));
      bool btemp26 = ((bool) (!Ops.eqt(null, exp)));
      if (btemp26) {
        return FlatMapRest(((Compound) (exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable FlatMapRest(Compound exp, Frame CFrame, Environment env, Globals globals) {
      bool btemp27 = ((bool) (Ops.toBoolean(Ops.neqt(exp, Compound.nil))));
      if (Ops.toBoolean(btemp27)) {
        Flowable btemp28 = EvaluateHead(((Sexp) (exp.car)), CFrame, env, globals);
        Object[] btemp29 = new Object[]{exp.cdr, env, globals};
        // The continuation carries the remaining arguments, env and globals. call unpacks them in
        // that order for each frame that EvaluateHead produces.
        return btemp28.flatmap(new GenericInternalFunction(this, 0, btemp29));
      }
      return KStream.theEmptyStream;
    }
    public Flowable ExpandSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Exactly one argument must remain after the DotMarker form. A call with a third argument,
      // or with no second one, fails here.
      bool btemp35 = ((bool) (Ops.toBoolean(Ops.lOr(Ops.eqt(exp, Compound.nil), Ops.neqt(exp.cdr, Compound.nil)))));
      if (Ops.toBoolean(btemp35)) {
        return KStream.theEmptyStream;
      }
      return ExpandFunctorArgs(((Sexp) (exp.car)), cframe, env, globals);
    }
    public Flowable ExpandFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (MapSymbols.ParamListMarker)));
      bool btemp31 = ((bool) (!Ops.eqt(null, exp)));
      if (btemp31) {
        return BindSegmentArgs(((Compound) (exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable BindSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // Params is bound to a segment over the whole argument list of the ParamListMarker form, so
      // (ParamListMarker p q) covers both p and q.
      cframe = cframe.addBinding(new Binding(MapSymbols.Params, ((Flowable) (new SegmentAtom(exp, ((Compound) (Compound.nil)))))));
      return cframe;
    }
    public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (MapSymbols.DotMarker)));
      bool btemp32 = ((bool) (!Ops.eqt(null, exp)));
      if (btemp32) {
        return BindPairArgs(((Compound) (exp)).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The DotMarker form must have exactly two arguments, which are bound to SymbolX and then
      // SymbolY.
      bool btemp30 = exp.Length() == 2;
      if (btemp30) {
        cframe = cframe.addBinding(new Binding(MapSymbols.SymbolX, ((Flowable) (exp.car))));
        exp = ((Compound) (exp.cdr));
        cframe = cframe.addBinding(new Binding(MapSymbols.SymbolY, ((Flowable) (exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Dispatches GenericInternalFunction continuations. Only label 0, created in FlatMapRest, is
    /// handled, and any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result;
      switch (label) {
        case 0: {
          // arg is the frame yielded by EvaluateHead, so ExpandSingleArg extends that frame rather
          // than a fresh one.
          result = ExpandSingleArg(((Compound) (state[0])), ((Frame) (arg)), ((Environment) (state[1])), ((Globals) (state[2])));
          break;
        }
        default:
          result = null;
          break;
      }
      return result;
    }
  }
}
