/*
 * Turns a call with exactly one argument into a fixed mapping result. BuildArgFrame binds that
 * argument to SymbolX, and a wrong argument count throws. apply then uses EPair to form three
 * pairs from key constants, one of them using a TypeMarker result, and passes the list of those
 * pairs to Extend. The constant argument lists are built on first use and kept in static
 * CachedForms fields, which any other reader of those fields shares.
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
  public class SSDataWidgets_B_ISSSelBookmarks : ClosureAtom {
    public SSDataWidgets_B_ISSSelBookmarks(Environment env) : base(env) {
    }
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment nenv = null;
      Flowable btemp0;
      // nenv is still null at this point. BuildArgFrame only inspects args, so an empty stream
      // here means the argument count was not one.
      btemp0 = BuildArgFrame(args, nenv, globals);
      if (btemp0 == KStream.theEmptyStream)
        throw new Exception("Map out the language");
      // The frame is read back through getHead and adjoined onto the closure's captured
      // environment, so the lookups below also see SymbolX.
      nenv = env.adjoin(((Frame) (btemp0.getHead())));
      Flowable btemp1 = nenv.lookupVariable(MapSymbols.Extend);
      Flowable btemp2 = nenv.lookupVariable(MapSymbols.EPair);
      Compound btemp3;
      if (CachedForms.CompoundMap008 != null) 
        btemp3 = CachedForms.CompoundMap008;
      else {
        // This two-element list of ActiveXToIntrinsicKey and NoMapMarker is allocated only while
        // the cache field is still null.
        btemp3 = new Compound(CachedForms.ActiveXToIntrinsicKey, new Compound(CachedForms.NoMapMarker, ((Compound) (Compound.nil))));
        CachedForms.CompoundMap008 = btemp3;
      }
      Flowable btemp4 = btemp2.apply(btemp3, ((Flowable) (null)), globals);
      Flowable btemp5 = nenv.lookupVariable(MapSymbols.EPair);
      Flowable btemp6 = nenv.lookupVariable(MapSymbols.TypeMarker);
      Compound btemp7;
      if (CachedForms.CompoundMap007 != null) 
        btemp7 = CachedForms.CompoundMap007;
      else {
        btemp7 = new Compound(CachedForms.VbControlExtenderIntrinsicKey, ((Compound) (Compound.nil)));
        CachedForms.CompoundMap007 = btemp7;
      }
      // The second pair is InheritanceKey with the value that TypeMarker yields for
      // VbControlExtenderIntrinsicKey. The TypeMarker call runs before EPair.
      Flowable btemp8 = btemp5.apply(((Sexp) (CachedForms.InheritanceKey)).crossCons(btemp6.apply(btemp7, ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil)))), ((Flowable) (null)), globals);
      Flowable btemp9 = nenv.lookupVariable(MapSymbols.EPair);
      Compound btemp10;
      if (CachedForms.CompoundMap006 != null) 
        btemp10 = CachedForms.CompoundMap006;
      else {
        btemp10 = new Compound(CachedForms.TypeMapsKey, new Compound(((Compound) (Compound.nil)), ((Compound) (Compound.nil))));
        CachedForms.CompoundMap006 = btemp10;
      }
      // Extend receives a single list holding the three pairs in the order they were built above.
      return btemp1.apply(btemp4.crossCons(btemp8.crossCons(btemp9.apply(btemp10, ((Flowable) (null)), globals).crossCons(((Flowable) (Compound.nil))))), ((Flowable) (null)), globals);
    }
    public Flowable BuildArgFrame(Compound exp, Environment env, Globals globals) {
      Frame CFrame = PairFrame.nil;
      // Fails when args is empty or has a second element. For example, (a) binds a, while () and
      // (a b) both give the empty stream.
      bool btemp14 = ((bool) (Ops.toBoolean(Ops.lOr(Ops.eqt(exp, Compound.nil), Ops.neqt(exp.cdr, Compound.nil)))));
      if (Ops.toBoolean(btemp14)) {
        return KStream.theEmptyStream;
      }
      else {
        CFrame = CFrame.addBinding(new Binding(MapSymbols.SymbolX, ((Flowable) (exp.car))));
        return CFrame;
      }
    }
  }
}
