/*
 * Implements four small pattern-matching closures, chosen by closureid. Each one tests an argument
 * list against a fixed shape and, on a match, evaluates a result expression in the closure's
 * environment extended with the match bindings. A matcher returns KStream.theEmptyStream for no
 * match, or frames; apply adjoins a frame to env and passes it to the matching Build...Result
 * method. When exp is KnownSymbols.CallXOperator, every frame is mapped through call with a
 * numeric label instead of only the first. call also acts as the continuation that turns each
 * functor match into its term binding. A failed match yields the empty stream, exp itself when it
 * is a symbol, or an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// Serializable closure whose behaviour depends on closureid and the captured env. The same
/// instance is the callback target of every GenericInternalFunction it creates, so the labels
/// packed there must stay in step with the cases in call.
/// </summary>
[Serializable]
public class PatternClosure2 : ClosureAtom
{
    /// <summary>
    /// Continuation entry point for the GenericInternalFunction objects built in this class: label
    /// picks the step, and state holds the values captured when the callback was built, in the
    /// order they were packed. Labels 5, 3 and 1 finish a scan, probe or trace for one frame under
    /// CallXOperator. Labels 4, 2 and 0 add the term binding after a functor match. An unknown
    /// label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable result = null;
        switch (label)
        {
            case 5:
            // InternalFunction.addjoinresult is a static slot shared by all instances; it is
            // written here and read back on the very next line.
            InternalFunction.addjoinresult = env.adjoin(((Frame)(object) arg.getHead()));
                result = BuildScanResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 4:
            {
                // state was packed by ScanTerm as {term, env, globals}; arg is the frame produced
                // by ScanFunctor, and the whole term is added to it as TheType.
                result = BindTerm((Sexp)state[0], ((Frame)(object) arg), (Environment)state[1], (Globals)state[2]);
            }
                break;
            case 3:
            InternalFunction.addjoinresult = env.adjoin(((Frame)(object) arg.getHead()));
                result = BuildProbeResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 2:
            {
                // Same as label 4 but for ProbeTerm, binding the term under TheTypeDot.
                result = BindProbeTerm((Sexp)state[0], ((Frame)(object) arg), (Environment)state[1], (Globals)state[2]);
            }
                break;
            case 1:
            InternalFunction.addjoinresult = env.adjoin(((Frame)(object) arg.getHead()));
                result = BuildTraceResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
            {
                // Packed by TraceTerm; binds the term under TheType like the scan path does.
                result = BindTraceTerm((Sexp)state[0], ((Frame)(object) arg), (Environment)state[1], (Globals)state[2]);
            }
                break;
        }
        return result;
    }

    /// <summary>
    /// Selects the matcher and result builder used by apply. Only 0 to 3 are handled; any other id
    /// leaves fstream null, which is not the empty stream, so apply returns null.
    /// </summary>
    public int closureid  = 0;
    /// <summary>
    /// globals is not stored; only env reaches the base class.
    /// </summary>
    public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
    {
        closureid = cid;
    }
    /// <summary>
    /// args is the list to match and exp is the caller's expression; exp equal to CallXOperator
    /// asks for every match rather than only the first.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable fstream = null;
    bool compVar;
        switch (closureid)
        {
            case 3:	
            fstream = ScanHead(args, env, globals);
                // An empty matcher stream means no match, and the shared fallback after the switch
                // decides the result.
                compVar = fstream == KStream.theEmptyStream;
                if (!compVar)
                {
                    compVar = exp == KnownSymbols.CallXOperator;
                    // Outside CallXOperator only the first frame is used; any further frames in
                    // fstream are ignored.
                    if (!compVar) {
                result = BuildScanResult(env.adjoin(((Frame)(object) fstream.getHead())), globals);
            } else {
                        // Label 5 makes call adjoin each frame and run BuildScanResult, so the
                        // caller gets a stream of results.
                        result = fstream.flatmap(new GenericInternalFunction(this, 5, new object[] { globals}));
            }
                }
                break;	
            case 2:	
            fstream = ProbeHead(args, env, globals);
                compVar = fstream == KStream.theEmptyStream;
                if (!compVar)
                {
                    compVar = exp == KnownSymbols.CallXOperator;
                    if (!compVar) {
                result = BuildProbeResult(env.adjoin(((Frame)(object) fstream.getHead())), globals);
            } else {
                        result = fstream.flatmap(new GenericInternalFunction(this, 3, new object[] { globals}));
            }
                }
                break;	
            case 1:	
            fstream = TraceHead(args, env, globals);
                compVar = fstream == KStream.theEmptyStream;
                if (!compVar)
                {
                    compVar = exp == KnownSymbols.CallXOperator;
                    if (!compVar) {
                result = BuildTraceResult(env.adjoin(((Frame)(object) fstream.getHead())), globals);
            } else {
                        result = fstream.flatmap(new GenericInternalFunction(this, 1, new object[] { globals}));
            }
                }
                break;	
            case 0:	
            // The single-tail matcher returns one frame at most, so it has no CallXOperator branch
            // and always uses the head.
            fstream = MatchSingleTail(args, env, globals);
                compVar = fstream == KStream.theEmptyStream;
                if (!compVar)
                {
                    result = BuildSingleTailResult(env.adjoin(((Frame)(object) fstream.getHead())), globals);
                }
                break;	
        }
        // Runs when the matcher produced nothing. Under CallXOperator the result is an empty
        // stream, meaning zero results. A symbol exp is returned unchanged, and any other exp is
        // outside what this closure handles, so it throws.
        compVar = fstream != KStream.theEmptyStream;
        if (!compVar)
        {
            compVar = exp != KnownSymbols.CallXOperator;
            if (!compVar)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                compVar = !(exp is SymbolAtom);
                if (!compVar)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
            }
            }
        }
        return result;
    }
    public override ClosureAtom getcopy(Environment env)
    {
        // The copy keeps closureid but binds to the given env; globals is null because the
        // constructor never keeps it.
        return new PatternClosure2(closureid, env, null);
    }
    /// <summary>
    /// Accepts only a one-element argument list: (x) goes on to match x, while () and (x y) both
    /// give the empty stream. Matching starts from an empty PairFrame.
    /// </summary>
    public Flowable ScanHead(Compound exp, Environment env, Globals globals)
    {
	        Frame cenv = PairFrame.nil;
        if (! (exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil)))
        {
            return ScanTerm(((Compound)exp).car, cenv, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
public Flowable ScanTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Flowable result = null;
    result = ScanFunctor(exp, cframe, env, globals);
    // The original term goes into the state array because ScanFunctor rebinds its own exp
    // parameter to the checked form; label 4 then binds this unchanged term as TheType on each
    // frame.
    return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals}));
    }
public Flowable BindTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(KnownSymbols.TheType, (Flowable)exp));
    return cframe;
}
public Flowable ScanFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
        // wfeFunctorCheckExpression returns null when exp lacks the AmpTypeKeyword functor;
        // otherwise its result is used as a Compound whose cdr holds the arguments.
        exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AmpTypeKeyword);
        if (exp != null)
        {
            return ScanRest(((Compound)(object) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
}
public Flowable ScanRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
    // The first argument must be equalp to ControlArrayPrefix; it is dropped and the remaining
    // arguments become Rest. An empty argument list fails.
    if (! (exp == Compound.nil || !((Compound)exp).car.equalp((Sexp)MigrationConstants.ControlArrayPrefix)))
    {
        exp = ((Compound)exp).cdr;
    }
    else
    {
        return KStream.theEmptyStream;
    }
    return BindSegmentRest(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
    // Rest is bound to a SegmentAtom that runs from exp to the end of the list; iseg is not used.
    return cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
}
public Flowable BuildScanResult(Environment env, Globals globals)
{
        // Applies IsFromUserLibraryPredicate to a one-element list. That list holds the result of
        // applying RemoveControlArrayFromTypeIfRequired to (TheType), with every lookup resolved
        // in the env adjoined with the match frame.
        return env.lookupVariable(KnownSymbols.IsFromUserLibraryPredicate).apply(env.lookupVariable(KnownSymbols.RemoveControlArrayFromTypeIfRequired).apply(env.lookupVariable(KnownSymbols.TheType).crossCons(Compound.nil), null, globals).crossCons(((Compound)Compound.nil)), null, globals);
}
public Flowable ProbeHead(Compound exp, Environment env, Globals globals)
{
	    Frame cenv = PairFrame.nil;
        if (! (exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil)))
        {
            return ProbeTerm(((Compound)exp).car, cenv, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
}
public Flowable ProbeTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Flowable result = null;
    result = ProbeFunctor(exp, cframe, env, globals);
    return result.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals}));
    }
public Flowable BindProbeTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(KnownSymbols.TheTypeDot, (Flowable)exp));
    return cframe;
}
public Flowable ProbeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
        // Same shape as ScanFunctor but for TypeDotKeyword, and there is no ControlArrayPrefix
        // check: ProbeRest binds all arguments as Rest.
        exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.TypeDotKeyword);
        if (exp != null)
        {
            return ProbeRest(((Compound)(object) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
}
public Flowable ProbeRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
    return BindProbeSegment(exp, exp, cframe, env, globals);
}
public Flowable BindProbeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
    return cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
}
public Flowable BuildProbeResult(Environment env, Globals globals)
{
            // The predicate receives a one-element list. Its value comes from
            // MUtils.the_sexecuting over Reduce and the bound TheTypeDot, applied to no arguments.
            return env.lookupVariable(KnownSymbols.IsFromUserLibraryPredicate).apply(MUtils.the_sexecuting(KnownSymbols.Reduce, env.lookupVariable(KnownSymbols.TheTypeDot))
                    .apply(((Compound)Compound.nil), null, globals).crossCons(((Compound)Compound.nil)), null, globals);
}
public Flowable TraceHead(Compound exp, Environment env, Globals globals)
{
    Frame env1 = PairFrame.nil;
    if (! (exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil)))
    {
        return TraceTerm(((Compound)exp).car, env1, env, globals);
    }
    else
    {
        return KStream.theEmptyStream;
    }
}
public Flowable TraceTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    Flowable result = null;
    result = TraceFunctor(exp, cframe, env, globals);
    return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals}));
    }
public Flowable BindTraceTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
    cframe = cframe.addBinding(new Binding(KnownSymbols.TheType, (Flowable)exp));
    return cframe;
}
public Flowable TraceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
        // Uses the same AmpTypeKeyword functor as ScanFunctor, but TraceRest accepts any
        // arguments, so every term the scan path accepts also matches here.
        exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AmpTypeKeyword);
        if (exp != null)
        {
            return TraceRest(((Compound)(object) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
}
public Flowable TraceRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
    return BindTraceSegment(exp, exp, cframe, env, globals);
}
public Flowable BindTraceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
    return cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
}
public Flowable BuildTraceResult(Environment env, Globals globals)
{
            // Unlike the probe path, the value from the_sexecuting over CompleteName and TheType
            // is consed straight into the argument list without being applied first.
            return env.lookupVariable(KnownSymbols.IsFromUserLibraryPredicate).apply(MUtils.the_sexecuting(KnownSymbols.CompleteName, env.lookupVariable(KnownSymbols.TheType))
                    .crossCons(((Compound)Compound.nil)), null, globals);
}
public Flowable MatchSingleTail(Compound exp, Environment env, Globals globals)
{
    Frame env1 = PairFrame.nil;
    bool b = default(bool);
    // Needs exactly one argument, and it must satisfy AMHelper.isType for RString; that argument
    // is then bound as CompleteName.
    b = (exp == Compound.nil || !(((Compound)exp).cdr == Compound.nil));
    if (!b)
    {
        b = ! AMHelper.isType(KnownSymbols.RString, ((Sexp)((Compound)exp).car), env, globals);
        if (!b)
        {
            env1 = env1.addBinding(new Binding(KnownSymbols.CompleteName, (Flowable)((Compound)exp).car));
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return env1;
    }
    else
    {
        return KStream.theEmptyStream;
    }
}
public Flowable BuildSingleTailResult(Environment env, Globals globals)
{
            // Builds a two-element argument list: first GetMostLeft applied to (CompleteName),
            // then the value of UserLibrariesGlobal. SegmentIncludesPredicate is applied to that
            // list.
            return env.lookupVariable(KnownSymbols.SegmentIncludesPredicate).apply(env.lookupVariable(KnownSymbols.GetMostLeft).apply(env.lookupVariable(KnownSymbols.CompleteName).crossCons(Compound.nil), null, globals)
                .crossCons(env.lookupVariable(KnownSymbols.UserLibrariesGlobal).crossCons(Compound.nil)), null, globals);
}
}
}
