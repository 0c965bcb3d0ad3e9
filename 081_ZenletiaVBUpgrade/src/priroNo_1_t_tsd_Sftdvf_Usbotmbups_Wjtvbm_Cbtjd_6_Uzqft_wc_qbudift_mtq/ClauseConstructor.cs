/*
 * Registers a type constructor whose match takes a four-element compound and binds its parts to
 * List, Item, Value and Idx. Its execbody attaches a SolveClosure as the ToRes method, which turns
 * those bindings into a rewritten expression.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

[System.Serializable()]
public class ClauseConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
    /// <summary>
    /// Binds functor to a new instance; the constructor also binds Symbols.VbSimplifiedInsItem to
    /// that same instance, so two names end up pointing at it.
    /// </summary>
    public static Flowable DefineClause(SymbolAtom functor, Environment env, Globals globals)
    {
        return env.defineVariable(functor, new ClauseConstructor(env, globals));
    }

    public override void execbody(Environment env, Globals globals)
    {
        // The guard keeps ToRes from being defined again once env is initialized.
        if (env.IsInitialized() == false)
        {
            env.defineMethod(Symbols.ToRes, new SolveClosure(0, env, globals));
        }

    }

    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        // Elements are bound in order, e.g. (a b c d) gives List=a, Item=b, Value=c, Idx=d; any
        // other length returns the empty stream, meaning no match.
        if (exp.Length() == 4)
        {
            frame = frame.addBinding(new Binding(Symbols.List, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.Item, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.Value, exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.Idx, exp.car));
            exp = exp.cdr;
            return frame;
        }
        else
        {
            return KStream.theEmptyStream;
        }

    }

    public ClauseConstructor(Environment env, Globals globals) : base(Symbols.VbSimplifiedInsItemRef)
    {
        this.env = env;
        this.globals = globals;
        type = Symbols.VbSimplifiedInsItem;
        env.defineVariable(Symbols.VbSimplifiedInsItem, this);
    }
}
