/*
 * Registers a statement type under the chdrive symbol, together with the closure that runs it.
 * Building the constructor binds r-statement to it, and DefineChangeDrive also binds the given
 * functor. match takes a form with exactly one element and binds drive; execbody defines res-to as
 * an id-0 closure only when the environment is not yet initialized. That closure, called with no
 * arguments, applies the function bound to the chdrive-> symbol to the one-element list (drive).
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout1_mtq
{

[System.Serializable]
public class ChangeDriveConstructor : TypeConstructor
{
    /// <summary>
    /// Besides setting name and type, this registers itself as r-statement in e during
    /// construction.
    /// </summary>
    public ChangeDriveConstructor(Environment e, Globals g): base(SymbolNames.ChangeDriveSymbol) {
        this.env = e;
        this.globals = g;
        this.type = SymbolNames.RStatementSymbol;
        e.defineVariable(SymbolNames.RStatementSymbol, this);
    }

    public static Flowable DefineChangeDrive(SymbolAtom functor, Environment env, Globals globals) {
        Flowable flow = env.defineVariable(functor, new ChangeDriveConstructor(env, globals));
        return flow;
    }

    public override void execbody(Environment env, Globals globals) {
        if (!env.IsInitialized()) {
            env.defineMethod(SymbolNames.ResToSymbol,new ChangeDriveClosure(0, env, globals));
        }
    }

    /// <summary>
    /// For (d) it binds drive to d, and any other length gives the empty stream, so execbody's
    /// res-to can later read drive.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            return KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolNames.DriveSymbol,exp.car));

        return cframe;
    }

}

[System.Serializable]
public class ChangeDriveClosure : ClosureAtom
{
    public int closureid = 0;

    public ChangeDriveClosure(int cid, Environment env, Globals globals): base(env) {
        this.closureid = cid;
    }

    public Flowable LookupDrive(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.ChangeDriveClosureSymbol).apply(env.lookupVariable(SymbolNames.DriveSymbol).crossCons(Compound.nil),(Flowable) null,globals);
        }

    /// <summary>
    /// The only accepted call is with no arguments. The empty frame adjoined here contributes
    /// nothing, so drive is resolved from the closure's env.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable flow = null;
        Flowable callresult = null;
        switch (this.closureid) {
            case 0:
                if ((args == Compound.nil)) {
                    flow = PairFrame.nil;
                    callresult = LookupDrive(env.adjoin((Frame)flow.getHead()), globals);
                } else {
                    flow = KStream.theEmptyStream;
                }
                break;
        }
        // For a mismatch, callxoperator yields the empty stream, a symbol exp is echoed back, and
        // any other exp throws OutOfTheLanguageException.
        if (flow == KStream.theEmptyStream) {
            if ((exp == SymbolNames.CallXOperatorSymbol)) {
                callresult = KStream.theEmptyStream;
            } else {
                if (exp is SymbolAtom) {
                    callresult = exp;
                  } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return callresult;
    }

    public override ClosureAtom getcopy(Environment env) {
        // Gives the copy the supplied environment and the same closureid, without globals.
        return new ChangeDriveClosure(this.closureid, env, null);
    }
}

}
