/*
 * Implements a closure whose integer id selects one of four behaviours in apply. Id 1 takes one
 * argument and stores it in IsInparam, id 0 reads IsInparam back, and id 3 reads IsOutparam. Id 2
 * runs SolveAll, which fills ArgType unless the IsNull function reports FALSE for it. TrySolve
 * feeds ArgName through the ApplyDeftypes function and checks the result with CheckExpression and
 * FinishFrame. On a match it returns the VoidArgType call's result; otherwise AddSolution binds
 * the result as CorrectType and that value is returned.
 */
using AtomTable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.AtomTable;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;
[System.Serializable()]
public class SolveClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Reads IsOutparam, the same symbol that DefineClosure.StoreValue writes; apply uses it for id
    /// 3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.IsOutparam);
    }
    /// <summary>
    /// Calls the IsNull function on ArgType's value. If the head of its result is Globals.FALSE,
    /// the expression is just Globals.TRUE and ArgType stays unchanged. Otherwise IsEqual is called
    /// on TypeKeyword's value and the result of calling VoidArgType with no arguments. If that
    /// comparison is FALSE, ArgType is set to TypeKeyword's value; if not, it is set to TrySolve's
    /// result. forceAllSolutions forces the chosen stream, so the assignment happens before ArgType
    /// is read back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.ArgType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MigrationSymbols.ArgType, env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(env.lookupVariable(MigrationSymbols.VoidArgType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.TypeKeyword) : TrySolve(env, globals))).forceAllSolutions();
        // Returns ArgType as read after the forced evaluation, not the value of the expression
        // above.
        return env.lookupVariable(MigrationSymbols.ArgType);
    }
    /// <summary>
    /// Passes ArgName's value to the ApplyDeftypes function and keeps the head of the result as
    /// exp. If CheckExpression accepts exp, the result of calling VoidArgType with no arguments is
    /// returned; otherwise exp is bound as CorrectType and returned through that lookup.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySolve(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.ApplyDeftypes).apply(env.lookupVariable(MigrationSymbols.ArgName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        bool noMatch = (bindings = CheckExpression(exp, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!noMatch)
        {
            // Reassigning env affects only this call. The frame from CheckExpression started as
            // PairFrame.nil and holds no bindings.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
            return env.lookupVariable(MigrationSymbols.VoidArgType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        else
        {
            noMatch = (bindings = AddSolution(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead());
                // Looks up the CorrectType binding that AddSolution just made, so for an exp e
                // this returns e.
                return env.lookupVariable(MigrationSymbols.CorrectType);
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AtomTable.MatchCaseFlag);
            }
        }
    }
    /// <summary>
    /// Adds a CorrectType binding for expr to cframe and returns the extended frame without testing
    /// expr.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSolution(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CorrectType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
        return cframe;
    }
    /// <summary>
    /// Succeeds when WfeHelper.wfeFunctorCheckExpression returns non-null for exp and VariantType
    /// and that returned compound's cdr is nil. FinishFrame inspects the returned compound, not the
    /// original exp.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.VariantType)) != null)
        {
            return FinishFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts only an empty remainder. nil gives back cframe unchanged, and anything else gives
    /// theEmptyStream, the failure marker that TrySolve tests.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts exactly one argument. (x) gives a new frame binding Value to x, while () or (x y)
    /// gives theEmptyStream; nil is tested first so exp.cdr is never read on an empty list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
    /// Copies the Value bound by MakeArgumentFrame into IsInparam.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.setVariable(MigrationSymbols.IsInparam, env.lookupVariable(MigrationSymbols.Value));
    }
    /// <summary>
    /// Reads back IsInparam as StoreArgument stored it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.IsInparam);
    }
    /// <summary>
    /// Chooses apply's branch. Values outside 0 to 3 match no case and leave result and bindings
    /// null, so apply returns null.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is not kept, so getcopy may pass null.
    /// </summary>
    public SolveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
        closureid = cid;
    }
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
        bool noMatch;
        // Ids 0, 2 and 3 need an empty argument list; id 1 needs exactly one argument. For
        // example, id 1 with args (t) stores t in IsInparam, while id 0 with args (t) counts as a
        // mismatch.
        switch (closureid)
        {
            case 3:
                noMatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!noMatch)
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = LookupValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                else
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                noMatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!noMatch)
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // SolveAll runs in env extended by an empty frame, so its lookups resolve
                    // through the closure's environment.
                    result = SolveAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                else
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                bindings = MakeArgumentFrame(args, env, globals);
                noMatch = bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch)
                {
                    result = StoreArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 0:
                noMatch = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!noMatch)
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = LookupArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                else
                {
                    bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
        }
        // Runs only after a rejected argument list. CallxOperator yields the empty stream, a
        // symbol exp is returned as is, and any other exp raises OutOfTheLanguageException.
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
        return new SolveClosure(closureid, env, null);
    }
}
