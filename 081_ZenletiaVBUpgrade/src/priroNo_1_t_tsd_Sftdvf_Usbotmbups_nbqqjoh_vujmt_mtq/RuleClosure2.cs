/*
 * Implements a serializable Kablok rule closure whose closureid, fixed at construction, picks one
 * of four rule bodies when apply runs. Bodies 3 and 2 take an instance and a type, build a stream
 * type name and a suggested variable name, then consult the symbol table. Body 3 may also emit a
 * variable declaration plus an assignment statement; body 2 returns the suggested name or nil.
 * Body 1 adds a project reference and yields a helper field reference. Body 0 matches a count
 * greater than zero followed by one segment, chaining match stages through flatmap and the call
 * dispatcher, then expands the bindings with RefillParamsWithDefaults.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq
{
    /// <summary>
    /// Each instance carries one closureid; the captured env comes from the base ClosureAtom and is
    /// extended with rule frames before each body runs.
    /// </summary>
    [Serializable]
    public class RuleClosure2 : ClosureAtom
    {
/// <summary>
/// Succeeds only for exactly two arguments, binding the first to Instance and the second to
/// TypeKeyword, e.g. (a T) gives Instance=a, TypeKeyword=T.
/// </summary>
public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Binding(SymbolNames.Instance, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolNames.TypeKeyword, exp.car));
        exp = exp.cdr;
        return cframe;
    }
    else
    {
        // The empty stream tells apply the pattern failed, so it falls through to the no-match
        // handling.
        return KStream.theEmptyStream;
    }

}

/// <summary>
/// Defines StreamType, SuggestedName and NewVarName in env in that order, because each later step
/// looks up the earlier ones. When IsEqual on the symbol table lookup and InvalidIndexValue does
/// not yield FALSE, Iterate runs purely for its side effects. The returned NewVarName may have been
/// reset by Iterate.
/// </summary>
public Flowable Query(Environment env, Globals globals)
{
    ((Sexp)env.defineVariable(SymbolNames.StreamType, env.lookupVariable(SymbolNames.StringAppend)
        .
        apply(((Sexp)TypeNameRegistry.StreamTypeName).crossCons(env.lookupVariable(SymbolNames.TypeKeyword).crossCons(Compound.nil)), null, globals)
))
        .forceAllSolutions();

    ((Sexp)env.defineVariable(SymbolNames.SuggestedName, SolveFirst(env, globals)))
        .forceAllSolutions();
    ((Sexp)env.defineVariable(SymbolNames.NewVarName, env.lookupVariable(SymbolNames.SuggestedName)))
        .forceAllSolutions();

    (env.lookupVariable(SymbolNames.IsEqual)
        .apply(MUtils.the_sexecuting(SymbolNames.GetCompleteName, env.lookupVariable(SymbolNames.SymbolTableRef))
            .apply(env.lookupVariable(SymbolNames.Id)
                .apply(env.lookupVariable(SymbolNames.SuggestedName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals
            )
            .crossCons(((Sexp)TypeNameRegistry.InvalidIndexValue).crossCons(Compound.nil)), null, globals)
            .getHead() == Globals.FALSE ? Globals.TRUE : Iterate(env, globals))
            .forceAllSolutions();
    // Looked up after the check, so it reflects any value Iterate stored with setVariable.
    return env.lookupVariable(SymbolNames.NewVarName);

}

/// <summary>
/// Replaces NewVarName with the result of GetNewVarDeclCached on the suggested name, a constructor
/// for StreamType, Nothing() and a Bag of the text stream type name, type and instance.
/// </summary>
public Flowable Iterate(Environment env, Globals globals)
{
    env.setVariable(SymbolNames.NewVarName, env.lookupVariable(SymbolNames.GetNewVarDeclCached)
        .
        apply(env.lookupVariable(SymbolNames.SuggestedName).crossCons(env.lookupVariable(SymbolNames.Constructor)
        .
        apply(env.lookupVariable(SymbolNames.StreamType).crossCons(Compound.nil), null, globals)
                             .crossCons(env.lookupVariable(SymbolNames.Nothing).
                        apply(Compound.nil, null, globals)
       .
        crossCons(env.lookupVariable(SymbolNames.Bag).
                             apply(((Sexp)TypeNameRegistry.TextStreamTypeName).crossCons(
                                            env.lookupVariable(SymbolNames.TypeKeyword).
        crossCons(env.lookupVariable(SymbolNames.Instance).crossCons(Compound.nil))), null, globals)
                             .crossCons(Compound.nil))))
         , null, globals))
        .forceAllSolutions();
    // Queues a pre-statement assigning New(Constructor(StreamType), Param(ToRes(Instance))) to the
    // identifier for NewVarName; it must follow the setVariable above so it uses the new name.
    return MUtils.the_sexecuting(SymbolNames.AddPreStats, env.lookupVariable(SymbolNames.StatementsControl))
        .
        apply(env.lookupVariable(SymbolNames.Assign)
        .apply(env.lookupVariable(SymbolNames.IdKeyword)
        .
        apply(env.lookupVariable(SymbolNames.NewVarName).crossCons(Compound.nil), null, globals)
        .crossCons(env.lookupVariable(SymbolNames.New)
        .
        apply(env.lookupVariable(SymbolNames.Constructor)
        .
        apply(env.lookupVariable(SymbolNames.StreamType).crossCons(Compound.nil), null, globals)
        .crossCons(env.lookupVariable(SymbolNames.Param)
        .
        apply(env.lookupVariable(SymbolNames.ToRes)
        .
        apply(env.lookupVariable(SymbolNames.Instance).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
}

/// <summary>
/// Derives the suggested name: if Instance is an Id expression with one argument, returns
/// StringAppend(name, type), e.g. (Id x) with type T gives x appended with T; otherwise returns the
/// type alone.
/// </summary>
public Flowable SolveFirst(Environment env, Globals globals)
{
    Sexp exp = env.lookupVariable(SymbolNames.Instance).getHead();
    Flowable matchresult = null;
    // bindings for this frame
    Frame cframe = PairFrame.nil;

    // MatchFunctor returns either a frame holding Name or the empty stream, so the comparison
    // chooses the branch.
    if ((matchresult = MatchFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream)
    {
        // extend environment
        env = env.adjoin((Frame)matchresult.getHead());
        // Name resolves here only because the matched frame was adjoined on the previous line.
        return env.lookupVariable(SymbolNames.StringAppend).
        apply(env.lookupVariable(SymbolNames.Name)
        .crossCons(env.lookupVariable(SymbolNames.TypeKeyword).crossCons(Compound.nil)), null, globals);

    }
    else
    {
        // Adjoins an empty frame so both branches look up variables through an extended
        // environment of the same shape.
        matchresult = PairFrame.nil;
        // extend environment
        env = env.adjoin((Frame)matchresult.getHead());
        return env.lookupVariable(SymbolNames.TypeKeyword);
    }
}

/// <summary>
/// Accepts only expressions that WfeHelper recognises as an Id functor, then hands the argument
/// list past the functor to BindSingleItem.
/// </summary>
public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
        return BindSingleItem(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;

}

/// <summary>
/// Binds Name to the sole argument.
/// </summary>
public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
{
    // True only for a one-element list: nil fails, and so does any list with a non-nil tail.
    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
    {
        cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp.car));

        return cframe;
    }
    else
        return KStream.theEmptyStream;
}

/// <summary>
/// Binds exactly as BindTwoArguments does, feeding body 2 instead of body 3.
/// </summary>
public Flowable BindTwoFrame(Compound exp, Environment env, Globals globals)
{
    Frame cframe = PairFrame.nil;
    if (exp.Length() == 2)
    {
        cframe = cframe.addBinding(new Binding(SymbolNames.Instance, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolNames.TypeKeyword, exp.car));
        exp = exp.cdr;

        return cframe;
    }
    else
    {
        return KStream.theEmptyStream;
    }

}

/// <summary>
/// Defines StreamType and SuggestedName the same way Query does, but never declares anything; it
/// only tests the symbol table.
/// </summary>
public Flowable FilterUnlessFound(Environment env, Globals globals)
{
    ((Sexp)env.defineVariable(SymbolNames.StreamType, env.lookupVariable(SymbolNames.StringAppend)
    .
    apply(((Sexp)TypeNameRegistry.StreamTypeName).crossCons(env.lookupVariable(SymbolNames.TypeKeyword).crossCons(Compound.nil)), null, globals)

))
    .forceAllSolutions();

    ((Sexp)env.defineVariable(SymbolNames.SuggestedName, SolveSecond(env, globals)))
        .forceAllSolutions();

    // The double flip works out so that a non-FALSE IsEqual makes the rule return nil, while a
    // FALSE IsEqual falls through.
    if ((env.lookupVariable(SymbolNames.IsEqual)
        .
        apply(MUtils.the_sexecuting(SymbolNames.GetCompleteName, env.lookupVariable(SymbolNames.SymbolTableRef))
        .
        apply(env.lookupVariable(SymbolNames.Id)
        .
        apply(env.lookupVariable(SymbolNames.SuggestedName).crossCons(Compound.nil), null, globals).
        crossCons(Compound.nil), null, globals)
        .
        crossCons(((Sexp)TypeNameRegistry.InvalidIndexValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE)
        return Compound.nil;

    // Reached only when IsEqual yielded FALSE.
    return env.lookupVariable(SymbolNames.SuggestedName);

}

/// <summary>
/// Same derivation as SolveFirst, driven by MatchFunctorSecond and BindSingleSecond.
/// </summary>
public Flowable SolveSecond(Environment env, Globals globals)
{
    Sexp exp = env.lookupVariable(SymbolNames.Instance).getHead();
    Flowable matchresult = null;
    // bindings for this frame
    Frame cframe = PairFrame.nil;

    if ((matchresult = MatchFunctorSecond(exp, cframe, env, globals)) != KStream.theEmptyStream)
    {
        // extend environment
        env = env.adjoin((Frame)matchresult.getHead());
        return env.lookupVariable(SymbolNames.StringAppend).

        apply(env.lookupVariable(SymbolNames.Name)
        .crossCons(env.lookupVariable(SymbolNames.TypeKeyword).crossCons(Compound.nil)), null, globals);

    }
    else
    {
        matchresult = PairFrame.nil;

        // extend environment
        env = env.adjoin((Frame)matchresult.getHead());

        return env.lookupVariable(SymbolNames.TypeKeyword);
    }
}

/// <summary>
/// Same Id functor check as MatchFunctor.
/// </summary>
public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)

        return BindSingleSecond(((Compound)exp).cdr, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}

/// <summary>
/// Same one-element rule as BindSingleItem, binding Name.
/// </summary>
public Flowable BindSingleSecond(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
    {
        cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp.car));
        return cframe;
    }
    else
        return KStream.theEmptyStream;
}

/// <summary>
/// Takes no bindings from args, so apply only calls it when args is nil.
/// </summary>
public Flowable ExpandTemplate(Environment env, Globals globals)
{
    Flowable f1 = env.lookupVariable(SymbolNames.AddProjectReference);
    Compound c1;
    // The compound is built on first use and kept in a static field of TypeNameRegistry, so later
    // calls from any instance reuse it.
    if ((TypeNameRegistry.CachedCompound04 != null)) c1 = TypeNameRegistry.CachedCompound04; else
    {
        c1 = new Compound(TypeNameRegistry.PowerPacksNamespaceName, Compound.nil);
        TypeNameRegistry.CachedCompound04 = c1;
    }
    // Forced at once so the project reference is added before the field reference is produced.
    f1.apply(c1, null, globals).forceAllSolutions();

    // Resolves ScFieldRef through Helpers, then applies it to the cached (printer helper name,
    // instance member name) list.
    Flowable f2 = MUtils.the_sexecuting(SymbolNames.ScFieldRef, env.lookupVariable(SymbolNames.Helpers));
    Compound c2;
    if (TypeNameRegistry.CachedCompound03 != null) c2 = (Compound)TypeNameRegistry.CachedCompound03; else
    {
        c2 = new Compound(TypeNameRegistry.PowerPacksPrinterHelperName, new Compound(TypeNameRegistry.InstanceMemberName, Compound.nil));
        TypeNameRegistry.CachedCompound03 = c2;
    }

    return f2
    .
    apply(c2, null, globals);

}

/// <summary>
/// First stage of body 0: binds the first argument to N, keeps only frames where N is greater than
/// zero, then matches the rest of the arguments in the call dispatcher.
/// </summary>
public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
{
    // bindings for next frame
    Frame cframe = PairFrame.nil;
    if (exp != Compound.nil)
    {
        // JoinMatchResult filters the N frame before any matching of the remaining arguments
        // happens.
        Flowable vObj = JoinMatchResult(BindInputExpression(exp.car, cframe, env, globals), env, globals);
        RuleClosure2 oThis = this;
        int closureID = 1;
        // The state order (rest, env, globals) must match the casts in case 1 of call.
        object[] state = new object[] { exp.cdr, env, globals };
        return vObj.flatmap(new GenericInternalFunction(oThis, closureID, state));
    }
    else
    {
        return KStream.theEmptyStream;
    }
}

/// <summary>
/// The rest of the arguments must be exactly one element, and that element must be a segment.
/// </summary>
public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
        return MatchSegmentElement(exp.car, cframe, env, globals);
    else
        return KStream.theEmptyStream;
}

/// <summary>
/// Anything other than a SegmentAtom fails the match.
/// </summary>
public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    if (exp is SegmentAtom)
        return BindSegmentHead(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
    else
        return KStream.theEmptyStream;
}

/// <summary>
/// An empty segment fails; otherwise its first element is bound to P1.
/// </summary>
public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
{
    if (!(exp == Compound.nil))
    {
        cframe = cframe.addBinding(new Binding(SymbolNames.P1, exp.car));
        exp = exp.cdr;
    }
    else
        return KStream.theEmptyStream;

    // exp now holds the segment's tail.
    return
        BindSegmentRest(exp, exp, cframe, env, globals);
}

/// <summary>
/// Wraps the tail in a new SegmentAtom bound to RestParams; iseg is not used.
/// </summary>
public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
    return cframe = cframe.addBinding(new Binding(SymbolNames.RestParams, new SegmentAtom(exp, Compound.nil)));

}

/// <summary>
/// Runs the guard in an environment extended with the candidate frame. An empty result or a single
/// FALSE rejects it. Any other single result keeps the frame. Streams of several results are
/// flattened through call label 0.
/// </summary>
public Flowable JoinMatchResult(Flowable matchresult, Environment env, Globals globals)
{
    if (matchresult == KStream.theEmptyStream)
        return KStream.theEmptyStream;
    //extend current bindings 
    Flowable subexp = null;
    // The frame is adjoined so that ProbeResult can resolve N.
    subexp = ProbeResult(env.adjoin((Frame)matchresult), globals);

    // Comparing against the empty stream instance first avoids calling isSingletonStream on it.
    if (subexp == KStream.theEmptyStream)
        subexp = KStream.theEmptyStream;
    else if (subexp.isSingletonStream())
        if (subexp == Globals.FALSE)
            subexp = KStream.theEmptyStream;
        else
            subexp = matchresult;
    else
    {
        // Label 0 in call returns the saved frame for every non-FALSE solution.
        RuleClosure2 oThis = this;
        int closureID = 0;
        object[] state = new object[] { matchresult };
        subexp = subexp.flatmap(new GenericInternalFunction(oThis, closureID, state));
    }
    return subexp;
}

/// <summary>
/// Evaluates GreaterThan(N, ZeroValue), so with N = 3 the guard holds and with N = 0 it fails.
/// </summary>
public Flowable ProbeResult(Environment env, Globals globals)
{
    return env.lookupVariable(SymbolNames.GreaterThan).
    apply(env.lookupVariable(SymbolNames.N)
    .crossCons(((Sexp)TypeNameRegistry.ZeroValue).crossCons(Compound.nil)), null, globals);
}

/// <summary>
/// Binds the first argument to N without checking its type; the greater-than guard does the
/// filtering.
/// </summary>
public Flowable BindInputExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(SymbolNames.N, exp));
    return cframe;
}

/// <summary>
/// Builds Segment(P1 followed by the elements of RefillParamsWithDefaults(N - 1, RestParams)), e.g.
/// N = 3 refills with 2.
/// </summary>
public Flowable ExpandRemainder(Environment env, Globals globals)
{
    return env.lookupVariable(SymbolNames.Segment).
    apply(env.lookupVariable(SymbolNames.P1).crossCons(env.lookupVariable(SymbolNames.RefillParamsWithDefaults)
    .
    apply(env.lookupVariable(SymbolNames.Minus).
    apply(env.lookupVariable(SymbolNames.N).
    crossCons(((Sexp)TypeNameRegistry.OneValue).crossCons(Compound.nil)), null, globals)
    .
    crossCons(env.lookupVariable(SymbolNames.RestParams).
    crossCons(Compound.nil)), null, globals).
    crossAppend(Compound.nil)), null, globals);

}

/// <summary>
/// Continuation dispatcher for the flatmap stages; label values must match the closureIDs passed to
/// GenericInternalFunction above.
/// </summary>
public override Flowable call(int label, object[]
 state, Sexp arg)
{
    switch (label)
    {
        case 2:
            // The adjoined environment is stored in a static field of InternalFunction before
            // ExpandRemainder uses it.
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            return ExpandRemainder(InternalFunction.addjoinresult, (Globals)state[0]);
        case 1:
            // Receives each frame that passed the N guard and continues matching the argument tail
            // saved in state.
            return MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        case 0:
            // Keeps the frame captured in state for each solution of the guard that is not FALSE.
            if (arg != Globals.FALSE)
                return (Flowable)state[0];
            return KStream.theEmptyStream;
        default:
            return null;
    }
}
        /// <summary>
        /// Selects the rule body in apply; set only by the constructor.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; apply and call receive globals per invocation.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds args with the matcher for closureid and, on success, runs the body in env extended
        /// with the resulting frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {

        Flowable result = null;

        Flowable r = null;

        switch (closureid)
        {
            // Instance/type rule that may declare a new variable.
            case 3:
                r = BindTwoArguments(args, env, globals);
                if (r != KStream.theEmptyStream)
                {
                    result = Query(env.adjoin((Frame)r.getHead()), globals);
                }
                break;
            // Instance/type rule that only reports an existing name.
            case 2:
                r = BindTwoFrame(args, env, globals);
                if (r != KStream.theEmptyStream)
                {
                    result = FilterUnlessFound(env.adjoin((Frame)r.getHead()), globals);
                }

                break;
            // Zero-argument rule; any arguments mark a failed match.
            case 1:
                if (args == Compound.nil)
                {
                    r = PairFrame.nil;
                    result = ExpandTemplate(env.adjoin((Frame)r.getHead()), globals);
                }
                else
                    r = KStream.theEmptyStream;
                break;
            // Segment rule; when exp is CallXOperator every matched frame is expanded lazily
            // through call label 2 instead of only the first.
            case 0:
                r = MatchSequence(args, env, globals);
                if (r != KStream.theEmptyStream)
                {
                    // Reference comparison against the CallXOperator symbol decides between eager
                    // and flatmapped expansion.
                    if (exp != SymbolNames.CallXOperator)
                    {
                        result = ExpandRemainder(env.adjoin((Frame)r.getHead()), globals);
                    }
                    else
                    {

                        // Only globals goes into state because case 2 of call takes env from the
                        // closure itself.
                        Flowable vObj = r;
                        RuleClosure2 oThis = this;
                        int closureID = 2;
                        object[] state = new object[] { globals };

                        result = vObj.flatmap(new GenericInternalFunction(oThis, closureID, state));

                    }
                }
                break;
        }


        // On a failed match, CallXOperator gets an empty stream, a symbol comes back unchanged,
        // and any other expression raises OutOfTheLanguageException.
        if (r == KStream.theEmptyStream)
        {
            if (exp == SymbolNames.CallXOperator)
                result = KStream.theEmptyStream;
            else
            if (exp is SymbolAtom)
                result = exp;
            else
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
        return result;
    }
    /// <summary>
    /// Clones the closure with the same closureid over a different environment.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new RuleClosure2(closureid, env, null); }
}
}
