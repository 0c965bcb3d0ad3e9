/*
 * Implements a one-argument closure for the Kablok evaluator. Its apply binds the single argument
 * to SymbolNames.z1165991, calls the procedure bound to m166004 on it, and chooses between the
 * procedures bound to m166100 and z1165997 by whether the head of the reduced test stream is
 * Globals.FALSE. A FALSE test first goes through the procedure bound to z1166033, so the m166100
 * branch needs that second result to be FALSE too. The reduction steps run as stream
 * continuations: GenericInternalFunction objects carry this instance, a label and an {env,
 * globals} state array, and call routes labels 1 and 0 to the two Reduce methods.
 */
using System;
using SymbolNames = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbdspt_mtq.SymbolNames;

[System.Serializable()]
public class ProcedureStream: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {


    /// <summary>
    /// Accepts only a one-element argument list: for (x) it returns a frame, built on
    /// PairFrame.nil, that binds z1165991 to x. Nil, or a list of two or more, yields
    /// KStream.theEmptyStream, which apply treats as an arity mismatch. The frame is returned as a
    /// Flowable, and apply reads it back with getHead.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
        Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
        if ((((object)exp) != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((object)exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            {
                frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.z1165991, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return (frame);
            }
        }
        else {
            {
                return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
        // crossCons onto Compound.nil wraps the bound argument in a one-element list, the argument
        // shape every procedure called in this class receives; exp is passed as null.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = env.lookupVariable(SymbolNames.m166004).apply(env.lookupVariable(SymbolNames.z1165991).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        // Flatmapping with label 1 sends each test value through ReduceSymbolicTest. Only the head
        // of the reduced stream decides the branch, and it is compared by reference with
        // Globals.FALSE, so any other object counts as true.
        if ((((object)(test.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object [] {env,globals})))).getHead())) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
            return (env.lookupVariable(SymbolNames.m166100).apply(env.lookupVariable(SymbolNames.z1165991).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
        }
        else {
            return (env.lookupVariable(SymbolNames.z1165997).apply(env.lookupVariable(SymbolNames.z1165991).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
        }
    }

    /// <summary>
    /// Continuation for label 1. A symbolic value cannot be decided and raises
    /// UnknownErrorException. Any non-FALSE constant passes through unchanged. FALSE instead calls
    /// z1166033 on the same argument and reduces that stream with label 0, so the test stays FALSE
    /// only if the second result is FALSE as well.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSymbolicTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
        if(arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if((((object)arg) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolNames.z1166033).apply(env.lookupVariable(SymbolNames.z1165991).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals))).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object [] {env,globals}))))));
        }
        else {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(arg));
        }
    }

    /// <summary>
    /// Continuation for label 0. It makes the same symbolic check but no further call, and both
    /// branches hand back arg itself, since the FALSE branch returns the very object arg was
    /// compared with.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)	{
        if(arg.symbolicP()) {
            throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
        }
        if((((object)arg) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
        }
        else {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(arg));
        }
    }
    /// <summary>
    /// Selects what apply does: only 0 binds the argument and evaluates the test. getcopy carries
    /// the value over to the copy.
    /// </summary>
    public int closureid = ((int)(0));
    public ProcedureStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
        closureid=cid;
    }

    /// <summary>
    /// With closureid 0, a one-element args list gives the result of EvaluateTest in env extended
    /// by the new frame. Any other arity falls through to the checks below. With a nonzero
    /// closureid the binding step is skipped.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
        int id = ((int)(closureid));
        if((id!=((int)(0)))) {
        }
        else {
            bindings=BindArgument(args, env, globals);
            if((bindings!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                result=EvaluateTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
            }
        }
        // Arity mismatch: when exp is the symbol m165972 the call yields an empty stream, any
        // other symbol atom is returned as the result, and a non-symbol exp raises
        // OutOfTheLanguageException carrying exp.
        if((bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            if((exp==SymbolNames.m165972)) {
                result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result=exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
        }
        return (result);
    }

    /// <summary>
    /// Rebinds the same closure id to another environment; the constructor does not read globals,
    /// so null is passed.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
        return (new ProcedureStream(closureid, env, null));
    }
    /// <summary>
    /// Dispatches continuations by label, taking state[0] as the Environment and state[1] as the
    /// Globals, the order in which the GenericInternalFunction state arrays are built. Any other
    /// label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
        switch(label) {
            case ((int)(1)):
                result=ReduceSymbolicTest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                break;
            case ((int)(0)):
                result=ReduceConstantTest(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                break;
        }
        return (result);
    }

}
