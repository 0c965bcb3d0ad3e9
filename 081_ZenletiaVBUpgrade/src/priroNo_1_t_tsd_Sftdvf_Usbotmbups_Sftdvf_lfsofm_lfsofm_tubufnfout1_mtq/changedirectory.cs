/*
 * Registers a statement type under the changedirectory symbol, together with the closure that
 * carries it out. Once built, the constructor is bound to the functor and also to r-statement.
 * match accepts a one-element form and binds dir, and execbody, on an environment not yet
 * initialized, defines res-to as an id-0 closure. Calling res-to with no arguments applies the
 * function bound to the changedirectory-> symbol to (dir), reading dir from the environment.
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
public class ChangeDirectoryConstructor : TypeConstructor
{
    /// <summary>
    /// Construction binds r-statement in e to this constructor as a side effect, before any caller
    /// binds it to a functor.
    /// </summary>
    public ChangeDirectoryConstructor(Environment e, Globals g): base(SymbolNames.ChangeDirectorySymbol) {
        this.env = e;
        this.globals = g;
        this.type = SymbolNames.RStatementSymbol;
        e.defineVariable(SymbolNames.RStatementSymbol, this);
    }

    public static Flowable DefineChangeDirectory(SymbolAtom functor, Environment env, Globals globals) {
        Flowable flow = env.defineVariable(functor, new ChangeDirectoryConstructor(env, globals));
        return flow;
    }

    public override void execbody(Environment env, Globals globals) {
        if (!env.IsInitialized()) {
            env.defineMethod(SymbolNames.ResToSymbol,new ChangeDirectoryClosure(0, env, globals));
        }
    }

    /// <summary>
    /// For (d) it binds dir to d; () or a form with two or more elements gives the empty stream.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            return KStream.theEmptyStream;
        cframe = cframe.addBinding(new Binding(SymbolNames.DirSymbol,exp.car));

        return cframe;
    }

}

[System.Serializable]
public class ChangeDirectoryClosure : ClosureAtom
{
    public int closureid = 0;

    public ChangeDirectoryClosure(int cid, Environment env, Globals globals): base(env) {
        this.closureid = cid;
    }

    public Flowable LookupDirectory(Environment env, Globals globals) {
            return env.lookupVariable(SymbolNames.ChangeDirectoryClosureSymbol).apply(env.lookupVariable(SymbolNames.DirSymbol).crossCons(Compound.nil),(Flowable) null,globals);
        }

    /// <summary>
    /// Only an empty argument list matches. Adjoining the empty frame adds no bindings, so dir has
    /// to come from the closure's own env.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable flow = null;
        Flowable callresult = null;
        switch (this.closureid) {
            case 0:
                if ((args == Compound.nil)) {
                    flow = PairFrame.nil;
                    callresult = LookupDirectory(env.adjoin((Frame)flow.getHead()), globals);
                } else {
                    flow = KStream.theEmptyStream;
                }
                break;
        }
        // A mismatch returns the empty stream to callxoperator callers, hands a symbol exp back
        // unchanged, and raises OutOfTheLanguageException for anything else.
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
        // The copy keeps closureid but binds the new environment; globals is dropped.
        return new ChangeDirectoryClosure(this.closureid, env, null);
    }
}

}
