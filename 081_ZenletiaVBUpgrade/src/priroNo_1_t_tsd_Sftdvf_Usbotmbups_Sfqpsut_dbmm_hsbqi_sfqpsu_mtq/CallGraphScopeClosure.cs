/*
 * Exposes a native call-graph project manager to a Kablok script as closures that are selected by
 * a numeric id and dispatched through apply. CallGraphModuleClosure handles the setup steps: it
 * stores a VBCallGraphProjectManager instance in the variable SymbolTable2.m181520, and it sets
 * the gate variable SymbolTable2.m181522 to TRUE or FALSE. CallGraphScopeClosure forwards type,
 * routine and module-kind events to that stored instance. Every forwarding or loading method first
 * reads the gate; when its head is Globals.FALSE, the method returns Globals.TRUE and makes no
 * native call. So a script must enable the gate and load an instance before any scope call can
 * reach the manager.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.kni;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
     using System;
     using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

     using Zenletia.Kablok.Runtime;

     using Zenletia.Kablok.Runtime.evaluator;
     using Zenletia.Kablok.Runtime.evaluator.environments;
     using Zenletia.Kablok.Runtime.evaluator.streams;
     using Zenletia.Kablok.Runtime.exceptions;
     using Zenletia.Kablok.Runtime.kni;
     using Zenletia.Kablok.Runtime.parser.sexpressions;
     using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
     using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

     using Zenletia.VBUpgrade.Reports;

/// <summary>
/// Forwards scope events to the stored manager; closureid chooses one of four operations in apply,
/// and each operation binds its arguments, checks the gate, finds the target and invokes it.
/// </summary>
[System.Serializable()]
public class CallGraphScopeClosure : ClosureAtom {

    /// <summary>
    /// Binds exactly two arguments by position; for args (A B), m181572 is bound to A and z1181573
    /// to B, and InvokeStartType later passes them to StartType in that order.
    /// </summary>
    public Flowable BindStartTypeArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;

        // Any other count, including zero or three, skips binding so that apply can take its
        // fallback path.
        if (exp.Length()==2) {
            // addBinding returns a frame, which is reassigned so the next binding builds on this
            // one.
            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.m181572, (Flowable)exp.car));
            exp = exp.cdr;

            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.z1181573, (Flowable)exp.car));
            exp = exp.cdr;

            return newframe;
        }
        // The empty stream is the signal apply checks for to know that the arguments did not match
        // this operation.
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Compares the head of the gate's value with Globals.FALSE by reference; a disabled gate
    /// yields Globals.TRUE, and the manager is never touched.
    /// </summary>
    public Flowable RunStartType(Environment env,Globals globals) {
        return env.lookupVariable(SymbolTable2.m181522).getHead()==Globals.FALSE?Globals.TRUE:ResolveStartTypeTarget(env,globals);
    }

    public Flowable ResolveStartTypeTarget(Environment env,Globals globals) {
        // The target is whatever the module closure last stored in m181520; anything other than a
        // wrapped native object raises UnknownErrorException.
        Flowable ins = env.lookupVariable(SymbolTable2.m181520);
        if (ins is NativeTypedExpression) return InvokeStartType(ins,env, globals);
        else throw new UnknownErrorException("Calling a method to a invalid type");
    }

    public Flowable InvokeStartType(Flowable  ins, Environment env, Globals globals) {
        ((VBCallGraphProjectManager)((NativeTypedExpression)(ins)).getNativeInstance()).StartType(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181572)), ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1181573)));
        return Compound.nil;
    }

    public Flowable BindSetRoutineDeclareArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;

        // Non-nil with a nil cdr means exactly one argument; an empty list or a list of two or
        // more is rejected.
        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.z1181563, (Flowable)exp.car));

            return newframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable RunSetRoutineDeclare(Environment env,Globals globals) {
        return env.lookupVariable(SymbolTable2.m181522).getHead()==Globals.FALSE?Globals.TRUE:ResolveRoutineDeclareTarget(env,globals);
    }

    public Flowable ResolveRoutineDeclareTarget(Environment env,Globals globals) {
        Flowable ins = env.lookupVariable(SymbolTable2.m181520);
        if (ins is NativeTypedExpression) return InvokeSetRoutineDeclare(ins,env, globals);
        else throw new UnknownErrorException("Calling a method to a invalid type");
    }

    public Flowable InvokeSetRoutineDeclare(Flowable  ins, Environment env, Globals globals) {
        ((VBCallGraphProjectManager)((NativeTypedExpression)(ins)).getNativeInstance()).SetCurrentRoutineDeclare(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1181563)));
        return Compound.nil;
    }

    /// <summary>
    /// Same two-argument positional binding as BindStartTypeArgs: the first argument goes to
    /// z1181555 and the second to m181556, which StartRoutine receives in that order.
    /// </summary>
    public Flowable BindStartRoutineArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;

        if (exp.Length()==2) {
            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.z1181555, (Flowable)exp.car));
            exp = exp.cdr;

            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.m181556, (Flowable)exp.car));
            exp = exp.cdr;

            return newframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable RunStartRoutine(Environment env,Globals globals) {
        return env.lookupVariable(SymbolTable2.m181522).getHead()==Globals.FALSE?Globals.TRUE:ResolveStartRoutineTarget(env,globals);
    }

    public Flowable ResolveStartRoutineTarget(Environment env,Globals globals) {
        Flowable ins = env.lookupVariable(SymbolTable2.m181520);
        if (ins is NativeTypedExpression) return InvokeStartRoutine(ins,env, globals);
        else throw new UnknownErrorException("Calling a method to a invalid type");
    }

    public Flowable InvokeStartRoutine(Flowable  ins, Environment env, Globals globals) {
        ((VBCallGraphProjectManager)((NativeTypedExpression)(ins)).getNativeInstance()).StartRoutine(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1181555)), ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181556)));
        return Compound.nil;
    }

    /// <summary>
    /// One-argument binder whose value InvokeSetModuleKind passes to SetCurrentModuleKind as a
    /// string.
    /// </summary>
    public Flowable BindSetModuleKindArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;

        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.m181548, (Flowable)exp.car));

            return newframe;
        }
        return KStream.theEmptyStream;
    }

    public Flowable RunSetModuleKind(Environment env,Globals globals) {
        return env.lookupVariable(SymbolTable2.m181522).getHead()==Globals.FALSE?Globals.TRUE:ResolveModuleKindTarget(env,globals);
    }

    public Flowable ResolveModuleKindTarget(Environment env,Globals globals) {
        Flowable ins = env.lookupVariable(SymbolTable2.m181520);
        if (ins is NativeTypedExpression) return InvokeSetModuleKind(ins,env, globals);
        else throw new UnknownErrorException("Calling a method to a invalid type");
    }

    public Flowable InvokeSetModuleKind(Flowable  ins, Environment env, Globals globals) {
        ((VBCallGraphProjectManager)((NativeTypedExpression)(ins)).getNativeInstance()).SetCurrentModuleKind(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.m181548)));
        return Compound.nil;
    }

    /// <summary>
    /// Chooses the operation in apply and is carried over by getcopy; ids outside 0 to 3 match no
    /// case, so newframe stays null, the fallback is skipped and apply returns null.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// The globals argument is not stored; only the id and the base environment are kept.
    /// </summary>
    public CallGraphScopeClosure(int cid, Environment env, Globals globals) : base(env) {
        closureid=cid;
    }

    /// <summary>
    /// Binding results are adjoined to the closure's captured env rather than to the caller's, so
    /// the gate and target are looked up through that environment.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
        Flowable result=null;
        Flowable newframe=null;

        // Mapping: 3 is StartType (2 args), 2 is SetCurrentRoutineDeclare (1 arg), 1 is
        // StartRoutine (2 args), 0 is SetCurrentModuleKind (1 arg).
        switch (closureid) {
        case 3 :
                newframe=BindStartTypeArgs(args,env,globals);
                if (newframe!=KStream.theEmptyStream)
                    result=RunStartType(env.adjoin((Frame)newframe.getHead()), globals);
                break;
        case 2 :
                newframe=BindSetRoutineDeclareArgs(args,env,globals);
                if (newframe!=KStream.theEmptyStream)
                    result=RunSetRoutineDeclare(env.adjoin((Frame)newframe.getHead()), globals);
                break;
        case 1 :
                newframe=BindStartRoutineArgs(args,env,globals);
                if (newframe!=KStream.theEmptyStream)
                    result=RunStartRoutine(env.adjoin((Frame)newframe.getHead()), globals);
                break;
        case 0 :
                newframe=BindSetModuleKindArgs(args,env,globals);
                if (newframe!=KStream.theEmptyStream)
                    result=RunSetModuleKind(env.adjoin((Frame)newframe.getHead()), globals);
                break;
        }
        // On an arity mismatch, the expression z1181511 yields the empty stream, any other symbol
        // is returned unchanged, and any non-symbol expression raises OutOfTheLanguageException.
        if (newframe==KStream.theEmptyStream) {
            if (exp==SymbolTable2.z1181511) result=KStream.theEmptyStream;
            else if (exp is SymbolAtom) result=exp;
            else throw new OutOfTheLanguageException(exp);
        }
        return result;
    }

    /// <summary>
    /// The copy keeps the operation id but rebinds to the supplied environment; passing null for
    /// globals is harmless because the constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new CallGraphScopeClosure(closureid,env,null);
    }
}

}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq {
     using System;
     using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

     using Zenletia.Kablok.Runtime;

     using Zenletia.Kablok.Runtime.evaluator;
     using Zenletia.Kablok.Runtime.evaluator.environments;
     using Zenletia.Kablok.Runtime.evaluator.streams;
     using Zenletia.Kablok.Runtime.exceptions;
     using Zenletia.Kablok.Runtime.kni;
     using Zenletia.Kablok.Runtime.parser.sexpressions;
     using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
     using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

     using Zenletia.VBUpgrade.Reports;

/// <summary>
/// Handles setup around the manager: id 3 starts a module on the stored instance, id 2 loads an
/// instance into m181520, and ids 1 and 0 turn the gate m181522 on or off.
/// </summary>
[System.Serializable()]
public class CallGraphModuleClosure : ClosureAtom {

    /// <summary>
    /// Accepts exactly one argument, the module name, which is bound to z1181541.
    /// </summary>
    public Flowable BindStartModuleArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;

        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.z1181541, (Flowable)exp.car));

            return newframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Gated like the scope closure, so StartModule does nothing and yields TRUE while m181522 is
    /// FALSE.
    /// </summary>
    public Flowable RunStartModule(Environment env,Globals globals) {
        return env.lookupVariable(SymbolTable2.m181522).getHead()==Globals.FALSE?Globals.TRUE:ResolveStartModuleTarget(env,globals);
    }

    public Flowable ResolveStartModuleTarget(Environment env,Globals globals) {
        Flowable ins = env.lookupVariable(SymbolTable2.m181520);
        if (ins is NativeTypedExpression) return InvokeStartModule(ins,env, globals);
        else throw new UnknownErrorException("Calling a method to a invalid type");
    }

    public Flowable InvokeStartModule(Flowable  ins, Environment env, Globals globals) {
        ((VBCallGraphProjectManager)((NativeTypedExpression)(ins)).getNativeInstance()).StartModule(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1181541)));
        return Compound.nil;
    }

    public Flowable BindGetInstanceArgs(Compound exp, Environment env, Globals globals) {
        Frame newframe = PairFrame.nil;

        if (exp!=Compound.nil && exp.cdr==Compound.nil) {
            newframe = newframe.addBinding(
                    new Binding(SymbolTable2.z1181533, (Flowable)exp.car));

            return newframe;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Loading is gated as well, so the gate must be enabled before an instance can be stored.
    /// </summary>
    public Flowable RunLoadProjectInstance(Environment env,Globals globals) {
        return env.lookupVariable(SymbolTable2.m181522).getHead()==Globals.FALSE?Globals.TRUE:LoadProjectInstance(env,globals);
    }

    public Flowable LoadProjectInstance(Environment env,Globals globals) {
        // Copies the argument into z1181521 first; forceAllSolutions makes that assignment run
        // before the variable is read on the next line.
        env.setVariable(SymbolTable2.z1181521, env.lookupVariable(SymbolTable2.z1181533)).forceAllSolutions();
        // Obtains the manager from GetInstance with the copied value and ConstantTable.m181534,
        // both unwrapped to strings, then wraps it as a .NET object so that the Resolve methods'
        // NativeTypedExpression check accepts it; the setVariable result is returned.
        return env.setVariable(SymbolTable2.m181520, (Flowable)ImportUtils.wrapNetObject((VBCallGraphProjectManager.GetInstance(ImportUtils.unWrapAsString(env.lookupVariable(SymbolTable2.z1181521)), ImportUtils.unWrapAsString((Flowable)ConstantTable.m181534)))));
    }

    /// <summary>
    /// Sets the gate to Globals.TRUE so that gated calls reach the manager.
    /// </summary>
    public Flowable EnableFlag(Environment env,Globals globals) {
        return env.setVariable(SymbolTable2.m181522, (Flowable)Globals.TRUE);
    }

    /// <summary>
    /// Sets the gate to Globals.FALSE, which turns every later gated call into a no-op that returns
    /// TRUE.
    /// </summary>
    public Flowable DisableFlag(Environment env,Globals globals) {
        return env.setVariable(SymbolTable2.m181522, (Flowable)Globals.FALSE);
    }

    /// <summary>
    /// Same role as in CallGraphScopeClosure: it selects the case in apply and is preserved by
    /// getcopy.
    /// </summary>
    public int closureid=0;
    public CallGraphModuleClosure(int cid, Environment env, Globals globals) : base(env) {
        closureid=cid;
    }

    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
        Flowable result=null;
        Flowable newframe=null;

        // Mapping: 3 is StartModule (1 arg), 2 loads the instance (1 arg), 1 enables the gate and
        // 0 disables it (no args each).
        switch (closureid) {
        case 3 :
                newframe=BindStartModuleArgs(args,env,globals);
                if (newframe!=KStream.theEmptyStream)
                    result=RunStartModule(env.adjoin((Frame)newframe.getHead()), globals);
                break;
        case 2 :
                newframe=BindGetInstanceArgs(args,env,globals);
                if (newframe!=KStream.theEmptyStream)
                    result=RunLoadProjectInstance(env.adjoin((Frame)newframe.getHead()), globals);
                break;
        case 1 :
                // The flag operations take no arguments, so any non-empty args list falls through
                // to the fallback below.
                if (args==Compound.nil) {
                    newframe = PairFrame.nil;

                    result=EnableFlag(env.adjoin((Frame)newframe.getHead()), globals);
                }
                else newframe = KStream.theEmptyStream;
                break;
        case 0 :
                if (args==Compound.nil) {
                    newframe = PairFrame.nil;

                    result=DisableFlag(env.adjoin((Frame)newframe.getHead()), globals);
                }
                else newframe = KStream.theEmptyStream;
                break;
        }
        // Same mismatch rule as the scope closure: z1181511 yields the empty stream, other symbols
        // are echoed back, and anything else raises OutOfTheLanguageException.
        if (newframe==KStream.theEmptyStream) {
            if (exp==SymbolTable2.z1181511) result=KStream.theEmptyStream;
            else if (exp is SymbolAtom) result=exp;
            else throw new OutOfTheLanguageException(exp);
        }
        return result;
    }

    /// <summary>
    /// Produces a closure with the same id bound to the given environment; globals is passed as
    /// null and is not used by the constructor.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new CallGraphModuleClosure(closureid,env,null);
    }
}

}
