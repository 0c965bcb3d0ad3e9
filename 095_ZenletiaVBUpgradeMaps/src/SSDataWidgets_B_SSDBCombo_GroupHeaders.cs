/*
 * Rewrites a one-argument GroupHeaders form into a call built from the LogWasNotUpgradedFunc
 * value. The single argument is bound to EAtom. The environment extended with that binding
 * supplies every function used to build the result.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_GroupHeaders: ClosureAtom  {

        public SSDataWidgets_B_SSDBCombo_GroupHeaders (Environment env): base (env) {}
  
         public override Flowable apply(Compound args, Flowable exp, Globals globals) {    
            Environment envBindings = null;
            // BindGroupArgument gives the empty stream for an empty argument list or for one with
            // two or more elements, such as (a b); apply then throws instead of returning a
            // result.
            Flowable match = BindGroupArgument(args, envBindings, globals);if (match == KStream.theEmptyStream) { throw new Exception("Map out the language"); } 
 envBindings = env.adjoin((Frame) match.getHead());
 // The value of LogWasNotUpgradedFunc is applied twice. First it takes the Segment result for the
 // one-element GroupHeadersName list, which is created on first use and then reused. The function
 // that call returns is then applied to a list holding the bound EAtom value.
 return  envBindings.lookupVariable(SymbolAtoms.LogWasNotUpgradedFunc).apply(envBindings.lookupVariable(SymbolAtoms.Segment).apply((CompoundCache.GroupHeadersNameList != null ? CompoundCache.GroupHeadersNameList : (CompoundCache.GroupHeadersNameList = new Compound((Sexp) CompoundCache.GroupHeadersName, (Compound) Compound.nil))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(envBindings.lookupVariable(SymbolAtoms.EAtom).crossCons((Flowable) Compound.nil), (Flowable) null, globals);  } public Flowable BindGroupArgument (Compound exp, Environment env, Globals globals) { Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) { cframe = cframe.addBinding (new Binding(SymbolAtoms.EAtom , (Flowable) exp.car));
return  cframe; }
    else  return  KStream.theEmptyStream; } 
        
        
         }
}
