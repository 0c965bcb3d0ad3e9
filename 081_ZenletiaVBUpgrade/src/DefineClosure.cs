/*
 * Implements a closure whose integer id, fixed at construction, picks one of four behaviours in
 * apply. Ids 0 and 2 take exactly one argument and store it in IsOutparam or IsPtrparam. Id 1
 * takes no arguments and reads IsPtrparam back, and id 3 takes none and yields
 * AtomTable.EmptyAtom. Each branch builds a frame, adjoins it to the closure's environment and
 * runs its helper there. When the argument count does not fit, apply's closing block returns an
 * empty stream, the call expression or an exception instead.
 */
using AtomTable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.AtomTable;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
[System.Serializable()]
public class DefineClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Ignores the environment and globals and always returns AtomTable.EmptyAtom; apply uses it
    /// for id 3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return AtomTable.EmptyAtom;
    }
    /// <summary>
    /// Accepts exactly one argument. For args (x) it returns a fresh frame binding Value to x,
    /// while () or (x y) returns KStream.theEmptyStream, which apply treats as a failed match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // True only when exp is not nil and its cdr is nil, which means a one-element list; nil is
        // tested first so exp.cdr is never read on an empty list.
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Reads Value from the frame apply adjoined, which MakeArgumentFrame bound, and writes it to
    /// IsPtrparam, returning what setVariable returns.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignFromArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.setVariable(MigrationSymbols.IsPtrparam, env.lookupVariable(MigrationSymbols.Value));
    }
    /// <summary>
    /// Reads back IsPtrparam, the variable that AssignFromArgument writes.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAssigned(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.IsPtrparam);
    }
    /// <summary>
    /// Same one-argument test and Value binding as MakeArgumentFrame; apply uses this copy for id 0
    /// before StoreValue.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeValueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
        {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return frame;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Like AssignFromArgument, but the target is IsOutparam.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.setVariable(MigrationSymbols.IsOutparam, env.lookupVariable(MigrationSymbols.Value));
    }
    /// <summary>
    /// Selects apply's branch. Values outside 0 to 3 match no case and leave result and bindings
    /// null, so apply returns null.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not stored, so getcopy can pass null.
    /// </summary>
    public DefineClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
        bool noMatch;
        // Ids 1 and 3 require an empty argument list and adjoin an empty frame. Ids 0 and 2
        // require exactly one argument, bound as Value.
        switch (closureid)
        {
            case 3:
                noMatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!noMatch)
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The head of bindings is cast to Frame and adjoined to env, so the helper
                    // runs in the closure's environment extended by that frame.
                    result = EvaluateConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                else
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                bindings = MakeArgumentFrame(args, env, globals);
                noMatch = bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch)
                {
                    result = AssignFromArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 1:
                noMatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!noMatch)
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = LookupAssigned(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                else
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                bindings = MakeValueFrame(args, env, globals);
                noMatch = bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch)
                {
                    result = StoreValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
        }
        // Runs only when a branch rejected its arguments. An exp equal to CallxOperator yields the
        // empty stream, a symbol exp is returned as is, and anything else raises
        // OutOfTheLanguageException.
        noMatch = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
        if (!noMatch)
        {
            noMatch = !((object)exp == (object)MigrationSymbols.CallxOperator);
            if (!noMatch)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                noMatch = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                if (!noMatch)
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return result;
    }
    /// <summary>
    /// The copy keeps closureid but closes over the given env.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new DefineClosure(closureid, env, null);
    }
}
