/*
 * Matches a list made of a run of items headed by the RenamesToMarker functor followed by exactly
 * two elements, which are bound as TypeSymbol and VarName. match starts from an empty frame, and
 * MatchSequence walks the items while binding IsRenames to a segment spanning the matched run. The
 * first item binds SymbolS to all of its arguments, and each later item must repeat those same
 * arguments. Results are streams of frames, with the empty stream meaning no match. Multi-frame
 * results continue through flatmap or interleave, which call back into call with a label and saved
 * state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
 [ Serializable ]
 public class EllipsisPattern : TypeConstructor {
  /// <summary>
  /// Binds functor in env to a new instance, which its constructor has also bound under
  /// VbDimDeclaration.
  /// </summary>
  public static Flowable CreateAndDefine(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env
   , Globals globals) {
   return env.defineVariable(functor, new EllipsisPattern(env, globals));
  }
  public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   if (!env.IsInitialized()) {
    // Methods are defined only while the environment reports it is not yet initialized.
    env.defineMethod(UpgradeSymbols.GetStr, new RuleClosure3(0, env, globals));
    env.defineMethod(UpgradeSymbols.RenamesToName, new RuleClosure3(1, env, globals));
    env.defineMethod(UpgradeSymbols.GetNameAndType, new RuleClosure3(2, env, globals));
    env.defineMethod(UpgradeSymbols.SkeletonEval, new RuleClosure3(3, env, globals));
    env.defineMethod(UpgradeSymbols.GetTypeDecls, new RuleClosure4(0, env, globals));
    env.defineMethod(UpgradeSymbols.ToResWord, new RuleClosure4(1, env, globals));
    env.defineMethod(UpgradeSymbols.GeneratePropertyForField, new RuleClosure4(2, env, globals));
    env.defineMethod(UpgradeSymbols.GeneratePropertyForField, new RuleClosure4(3, env, globals));
   }
  }
  public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   // The whole list serves both as the items to walk and as the start of the IsRenames segment.
   Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
   return MatchSequence(exp, exp, cframe, env, globals);
  }
  public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   Flowable cexp = null;
   // Items are matched against bind, which collects their bindings. The trailing pair is bound
   // onto cframe, which holds only the IsRenames segment, so bindings made in this loop are not in
   // the returned frame.
   Frame bind = cframe;

   SegmentAtom isegatom = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IsRenames, isegatom));

   while (exp != Compound.nil) {
    if ((cexp = MatchItem(exp.car, bind, env, globals)) != KStream.theEmptyStream) {
     exp = exp.cdr;
     // With several result frames, each one restarts MatchSequence on the remaining list through
     // call label 1, keeping iseg as the segment start.
     if (cexp.isSingletonStream()) {
      bind = (Frame)cexp.getHead();
     } else
      return cexp.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
    } else {
     return BindPairTail(exp, cframe, env, globals);
    }
    // Example: for (m1 m2 T x) with m1 and m2 as marker items, the end stops at (T x).
    isegatom.setEnd(exp);
   }
   // Here the list is empty and its length is zero, so a list made only of marker items does not
   // match.
   return BindPairTail(exp, cframe, env, globals);
  }
  public Flowable MatchItem(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   return MatchAfterFunctor(exp, cframe, env, globals);
  }
  public Flowable BindPairTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   // Example: a remainder of (Integer count) binds TypeSymbol to Integer and VarName to count,
   // while a remainder of one or three elements fails.
   if (exp.Length() == 2) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TypeSymbol, exp.car));
    exp = exp.cdr;
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.VarName, exp.car));
    exp = exp.cdr;
    return cframe;
   } else
    return KStream.theEmptyStream;
  }
  public Flowable MatchAfterFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   // A non-null check result is cast to Compound, and its cdr holds the item's arguments.
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker)) != null) {
    return MatchRest(((Compound)exp).cdr, cframe, env, globals);
   } else
    return KStream.theEmptyStream;
  }
  public Flowable MatchRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   // The presence of SymbolS in the threaded frame tells the first marker item apart from the
   // later ones.
   if (cframe.getValue(UpgradeSymbols.SymbolS) != null) {
    return MatchSegmentBinding(exp, cframe, env, globals);
   } else
    return MatchSegmentRest(exp, exp, cframe, env, globals);
  }
  public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   Frame bind = cframe;
   Flowable cexp = null;

   SegmentAtom isegatom = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolS, isegatom));

   // FinishEmpty succeeds only on an empty list, so the scan extends the segment to the end of the
   // arguments.
   while (exp != Compound.nil) {
    if ((cexp = FinishEmpty(exp, cframe, env, globals)) != KStream.theEmptyStream) {
     return cexp.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, bind, env, globals }));
    }
    exp = exp.cdr;
    isegatom.setEnd(exp);
   }
   return FinishEmpty(exp, cframe, env, globals);
  }
  public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   Compound isegend = null;
   Compound isegstart = null;
   // Any binding other than a SegmentAtom is treated as an evaluation error.
   Sexp segbind = cframe.getBinding(UpgradeSymbols.SymbolS).firstValue();
   if (segbind is SegmentAtom) {
    SegmentAtom segatom = (SegmentAtom)segbind;
    isegend = segatom.getEnd();
    isegstart = segatom.getStart();
   } else
    throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");

   // Example: if SymbolS was recorded as (p q), then the arguments (p q) match, while (p r) or (p)
   // give the empty stream.
   while (isegstart != isegend) {
    if (exp != Compound.nil) {
     if (!exp.car.equalp(isegstart.car)) {
      return KStream.theEmptyStream;
     }
    } else
     return KStream.theEmptyStream;
    isegstart = isegstart.cdr;
    exp = exp.cdr;
   }
   // Any arguments left over beyond the recorded segment make FinishMatch fail.
   return FinishMatch(exp, cframe, env, globals);
  }
  public Flowable FinishMatch(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   if (exp == Compound.nil)
    return cframe;
   else
    return KStream.theEmptyStream;
  }
  public Flowable FinishEmpty(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
   if (exp == Compound.nil)
    return cframe;
   else
    return KStream.theEmptyStream;
  }
  /// <summary>
  /// Label 1 receives each frame of a multi-frame item result as arg. Label 0 resumes the segment
  /// scan one element further with the saved frame. Any other label returns null.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg) {
   Flowable result = null;
   switch (label) {
    case 1: {
     result = MatchSequence(((Compound)state[0]), ((Compound)state[1]), (Frame)arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
     break;
    }
    case 0: {
     result = MatchSegmentRest(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
     break;
    }
   }
   return result;
  }
  public EllipsisPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g)
   : base(UpgradeSymbols.DimNew) {
   env = e;
   globals = g;
   type = UpgradeSymbols.VbDimDeclaration;
   e.defineVariable(UpgradeSymbols.VbDimDeclaration, this);
  }
 }
}
