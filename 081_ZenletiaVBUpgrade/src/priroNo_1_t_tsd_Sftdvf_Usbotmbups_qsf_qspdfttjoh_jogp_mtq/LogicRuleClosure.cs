/*
 * Implements four interpreter closures in one class, choosing the body by closureid when apply is
 * called. Each body binds the call's arguments by position into a new frame, adjoins that frame to
 * the captured environment, and then calls global functions looked up through it. Those calls
 * build and store type entries in hash tables, record a type with a true flag, reset the types
 * table, or query standard options for an interface member. If the argument count does not match,
 * apply falls back on the exp it was given. The four-part rule tests its condition through
 * continuations that re-enter call, carrying the environment and globals as state.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq {
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
            /// <summary>
            /// One closure class serves several rule bodies, so the identifier must be kept on
            /// copies (see getcopy).
            /// </summary>
            [Serializable]
        public class LogicRuleClosure: ClosureAtom
        {    
            /// <summary>
            /// Values 0 to 3 select a body. Any other value leaves r and process null, and apply
            /// then returns null.
            /// </summary>
            public int closureid = 0;
            /// <summary>
            /// The globals argument is not stored. Only the environment reaches the base class.
            /// </summary>
            public LogicRuleClosure(int cid, Environment env, Globals globals): base(env) {
                closureid = cid;
            }     

            /// <summary>
            /// Each case first tries to bind the arguments. Its body runs only when binding gave a
            /// frame rather than theEmptyStream, which signals an arity mismatch.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals) {

            Flowable process = null;
            Flowable r = null;

            switch (closureid)
            {
                    case 3: r = BindFourPartFrame(args, env, globals);
        if ((Object) r != (Object) KStream.theEmptyStream)  
        process = RunFourPartRule(env.adjoin((Frame)r.getHead()), globals);


        break;

                    case 2: r = BindThreePartFrame(args, env, globals);
        if ((Object) r != (Object) KStream.theEmptyStream)  
        process = ApplyWithTrueFlag(env.adjoin((Frame)r.getHead()), globals);


        break;

                    // Body 1 takes no arguments. It runs on an empty frame only when args is
                    // exactly Compound.nil; any argument counts as a mismatch.
                    case 1: if (((Object) args == (Object) Compound.nil)) {
  r = PairFrame.nil; process = ResetFlagToEmpty(env.adjoin((Frame)r.getHead()), globals); 
} else {
  r = KStream.theEmptyStream; 
}



        break;

                    case 0: r = BindPredicateFrame(args, env, globals);
        if ((Object) r != (Object) KStream.theEmptyStream)  
        process = ApplyPredicateQuery(env.adjoin((Frame)r.getHead()), globals);


        break;

                    
            }
            // The dangling else chain binds to the inner if. On a mismatch, a CallxOperator exp
            // yields an empty stream, any other symbol is returned as is, and anything else
            // throws.
            if ((Object) r == (Object) KStream.theEmptyStream) 
        
            if ((Object) exp == (Object) Symbols.CallxOperator) return KStream.theEmptyStream;
        else if (exp is SymbolAtom) return exp;
        else throw new OutOfTheLanguageException(exp);
        

            return process;
            } 

    /// <summary>
    /// Continuation entry for GenericInternalFunction. state[0] must be the Environment and
    /// state[1] the Globals, in that order.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {

            Flowable result = null;

            switch (label)
            {
                    case 1: result = EvaluateAndTail(arg, (Environment)state[0], (Globals)state[1]);
        break;

                    case 0: result = EvaluateAndShortCircuit(arg, (Environment)state[0], (Globals)state[1]);
        break;
            }

            return result;
    }

    /// <summary>
    /// Binds exactly four arguments in order to Key, TypeSlot, OriginalType and IsPublic. Any other
    /// count returns theEmptyStream.
    /// </summary>
    public Flowable BindFourPartFrame(Compound parent, Environment env, Globals globals) {
        Frame myargs = PairFrame.nil;
        if ((parent.Length() == 4)) {
        myargs = myargs.addBinding(new Binding(Symbols.Key,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.TypeSlot,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.OriginalType,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.IsPublic,(Flowable)parent.car));
parent = parent.cdr;
return myargs;
    } else {
    return KStream.theEmptyStream;
    }
}    
    public Flowable RunFourPartRule(Environment env, Globals globals) {
      // TypeSlot is overwritten here before the final Puthash, so the table receives the adjusted
      // type rather than the passed one.
      env.setVariable(Symbols.TypeSlot, env.lookupVariable(Symbols.PpinfoAddDimensionsForArray).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentProjectName).crossCons(((Sexp)Constants.z1203599)
          .crossCons(env.lookupVariable(Symbols.Key)
            .crossCons((Flowable)Compound.nil))), null, globals)
        .crossCons(env.lookupVariable(Symbols.TypeSlot)
          .crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
      // Only the effect of this call matters: forceAllSolutions runs it and its result is dropped.
      env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.Key)
        .crossCons(env.lookupVariable(Symbols.SymbolsDiffTypeDeclInVb6)
          .crossCons(env.lookupVariable(Symbols.OriginalType)
            .crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
      // The condition works like an or. When the phases differ, EvaluateAndTail returns the
      // IsPublic value instead. For example, unequal phases with IsPublic FALSE give head FALSE,
      // so TRUE is returned and PpinfoTypesTable is left untouched.
      return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.CurrentPhase)
        .crossCons(env.lookupVariable(Symbols.MigrationPhase)
          .crossCons((Flowable)Compound.nil)), null, globals)
        .flatmap(new GenericInternalFunction( this, 1, new object[] { env, globals }))
        .getHead() == (Object) Globals.FALSE
        ? Globals.TRUE
        : env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.Key)
          .crossCons(env.lookupVariable(Symbols.PpinfoTypesTable)
            .crossCons(env.lookupVariable(Symbols.TypeSlot)
              .crossCons((Flowable)Compound.nil))), null, globals);
    }    
    /// <summary>
    /// Conditions must be constants; a symbolic value throws. A FALSE value falls through to
    /// IsPublic, passed on via label 0; any other value is returned unchanged.
    /// </summary>
    public Flowable EvaluateAndTail(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) throw (new UnknownErrorException("Condition not reducible to constant")); else
  if (((Object) arg == (Object) Globals.FALSE)) return env.lookupVariable(Symbols.IsPublic)
          .flatmap(new GenericInternalFunction( this, 0, new object[] { env, globals }))
          ; else {
    return arg;
  }
}    
    /// <summary>
    /// Passes a constant through, with FALSE kept as FALSE. A symbolic value throws.
    /// </summary>
    public Flowable EvaluateAndShortCircuit(Sexp arg, Environment env, Globals globals) {
      if (arg.symbolicP()) throw (new UnknownErrorException("Condition not reducible to constant")); else
  if (((Object) arg == (Object) Globals.FALSE)) return Globals.FALSE; else {
    return arg;
  }
}    
    /// <summary>
    /// Same positional binding as the four-part form, but without IsPublic.
    /// </summary>
    public Flowable BindThreePartFrame(Compound parent, Environment env, Globals globals) {
        Frame myargs = PairFrame.nil;
        if ((parent.Length() == 3)) {
        myargs = myargs.addBinding(new Binding(Symbols.Key,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.TypeSlot,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.OriginalType,(Flowable)parent.car));
parent = parent.cdr;
return myargs;
    } else {
    return KStream.theEmptyStream;
    }
}    
    /// <summary>
    /// Passes Globals.TRUE as a fixed fourth argument after the three bound values.
    /// </summary>
    public Flowable ApplyWithTrueFlag(Environment env, Globals globals) {
      return env.lookupVariable(Symbols.PpinfoPutType).apply(env.lookupVariable(Symbols.Key)
        .crossCons(env.lookupVariable(Symbols.TypeSlot)
          .crossCons(env.lookupVariable(Symbols.OriginalType)
            .crossCons(((Sexp)Globals.TRUE)
              .crossCons((Flowable)Compound.nil)))), null, globals);
    }    
    /// <summary>
    /// Replaces PpinfoTypesTable with a new table from MakehashEqual called with no arguments. The
    /// result of setVariable is the closure's result.
    /// </summary>
    public Flowable ResetFlagToEmpty(Environment env, Globals globals) {
      return env.setVariable(Symbols.PpinfoTypesTable, env.lookupVariable(Symbols.MakehashEqual).apply(((Compound)Compound.nil), null, globals));
    }    
    /// <summary>
    /// Binds exactly three arguments to ClassName, InterfaceName and MemberName. Any other count
    /// returns theEmptyStream.
    /// </summary>
    public Flowable BindPredicateFrame(Compound parent, Environment env, Globals globals) {
        Frame myargs = PairFrame.nil;
        if ((parent.Length() == 3)) {
        myargs = myargs.addBinding(new Binding(Symbols.ClassName,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.InterfaceName,(Flowable)parent.car));
parent = parent.cdr;
myargs = myargs.addBinding(new Binding(Symbols.MemberName,(Flowable)parent.car));
parent = parent.cdr;
return myargs;
    } else {
    return KStream.theEmptyStream;
    }
}    
    /// <summary>
    /// Forwards the three bound names, in the same order, to StandardFunOptionsForInterface.
    /// </summary>
    public Flowable ApplyPredicateQuery(Environment env, Globals globals) {
      return env.lookupVariable(Symbols.StandardFunOptionsForInterface).apply(env.lookupVariable(Symbols.ClassName)
        .crossCons(env.lookupVariable(Symbols.InterfaceName)
          .crossCons(env.lookupVariable(Symbols.MemberName)
            .crossCons((Flowable)Compound.nil))), null, globals);
    }    
        /// <summary>
        /// Keeps closureid so the copy runs the same body over the new environment. Passing null
        /// for globals is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new LogicRuleClosure(closureid, env, null);
        }
    } 
}
