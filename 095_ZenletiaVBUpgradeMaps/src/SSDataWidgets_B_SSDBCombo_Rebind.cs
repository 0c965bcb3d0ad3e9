/*
 * Maps a one-argument call to a call of the LogWasNotUpgraded function with the Rebind segment,
 * then applies that result to a list holding the argument. Any other argument count throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {

  [Serializable]
  public class SSDataWidgets_B_SSDBCombo_Rebind:ClosureAtom {
    public SSDataWidgets_B_SSDBCombo_Rebind(Environment env):base(env){}

    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Environment env = null;
      Flowable cenvs;
      // Only the empty-stream case is acted on; otherwise control falls through with cenvs holding
      // the frame.
      if((cenvs=BuildFrame(args,env,globals))!=KStream.theEmptyStream) {
      } else  {
        throw new Exception("Map out the language");
      }
      // The frame is adjoined to the closure's own env, because the local env is still null at
      // this point. BuildFrame does not read its env parameter.
      env=this.env.adjoin((Frame)cenvs.getHead());
      // Application happens in two stages: the value returned by the first apply is applied again
      // to a one-element list of E. The segment argument list is created once and cached in
      // CompoundCache.
      return env.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc).apply(env.lookupVariable(SymbolAtoms.Segment).apply((CompoundCache.RebindSegmentArguments??(CompoundCache.RebindSegmentArguments=new Compound(CompoundCache.RebindSegmentName,Compound.nil))),null,globals).crossAppend(Compound.nil),null,globals).apply(env.lookupVariable(SymbolAtoms.EAtom).crossCons(Compound.nil),null,globals);
    }

    public Flowable BuildFrame(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      // Exactly one argument is accepted, so both nil and lists of two or more fail. For example,
      // (a) binds E=a, while (a b) yields the empty stream.
      if(exp==Compound.nil || exp.cdr!=Compound.nil) {
        return KStream.theEmptyStream;
      } else  {
cframe=cframe.addBinding(new Binding(SymbolAtoms.EAtom,exp.car));
        return cframe;
      }
    }
  }
}
