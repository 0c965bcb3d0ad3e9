/*
 * Matches VB-style syntax trees written as s-expressions against a fixed pattern and collects
 * variable bindings for each match. Every matcher takes the current frame and returns a Flowable:
 * the empty stream for no match, or a frame carrying the new bindings. A matcher first checks the
 * functor, then hands the arguments to a body method that checks the arguments one at a time.
 * Where a sub-match can succeed more than once, flatmap passes each resulting frame to a numbered
 * continuation on this atom, along with the unmatched tail, env and globals.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Keywords = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq.Keywords;

public partial class AlternativeQueryAtom : ClosureAtom
{
    /// <summary>
    /// Matches the first argument as a call, then passes the rest of the list to continuation 46
    /// for each frame that call yields. An empty argument list has nothing to match and fails.
    /// </summary>
    public Flowable MatchFirstCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        Flowable matches = MatchFirstCall(exp.car, cframe, env, globals);
        // The tail is captured now and the frame is supplied later by flatmap, so the tail is
        // matched once for each way the head matched.
        return matches.flatmap(new GenericInternalFunction(this, 46, new object[] { exp.cdr, env, globals }));
    }

    /// <summary>
    /// Accepts any tail, including nil, and binds all of it as one segment.
    /// </summary>
    public Flowable MatchFirstCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindFirstCallRestSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindFirstCallRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // The segment runs from exp to the list end (nil), so it holds every remaining element;
        // with exp equal to nil it is empty.
        return cframe.addBinding(new Binding(SymbolCatalog.RestSegmentVariable, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    /// <summary>
    /// wfeFunctorCheckExpression gives null when exp is not a form headed by CallFunctor. Otherwise
    /// its cdr holds the call's operands.
    /// </summary>
    public Flowable MatchFirstCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchFirstCallBody(((Compound)exp).cdr, cframe, env, globals);
    }

    /// <summary>
    /// Binds the first operand as the call target and the remaining operands, possibly none, as the
    /// argument segment. A call with no operands at all fails.
    /// </summary>
    public Flowable MatchFirstCallBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        cframe = cframe.addBinding(new Binding(SymbolCatalog.CallTargetVariable, exp.car));
        exp = exp.cdr;
        return BindFirstCallArgumentSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Same segment binding as the rest segment, but under CallArgumentsVariable.
    /// </summary>
    public Flowable BindFirstCallArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.CallArgumentsVariable, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    /// <summary>
    /// Matches a member access whose member is the primary keyword identifier, e.g.
    /// (MemberAccessFunctor owner (IdentifierFunctor PrimaryKeyword)).
    /// </summary>
    public Flowable MatchFirstMemberAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MemberAccessFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchFirstMemberAccessBody(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchFirstMemberAccessBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        // The owner is bound before the member is checked. If a later check fails, the empty
        // stream is returned and this frame is dropped.
        cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberOwnerVariable, exp.car));
        exp = exp.cdr;
        // Exactly one element must follow the owner. With (owner) or (owner m1 m2) the match
        // fails.
        if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        return MatchFirstKeyword(exp.car, cframe, env, globals);
    }

    public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchFirstKeywordBody(((Compound)exp).cdr, cframe, env, globals);
    }

    /// <summary>
    /// The identifier must have exactly one element and be equalp to PrimaryKeyword. A success
    /// returns the incoming frame unchanged, adding no binding.
    /// </summary>
    public Flowable MatchFirstKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(Keywords.PrimaryKeyword))
        {
            return KStream.theEmptyStream;
        }

        return cframe;
    }

    /// <summary>
    /// Entry point for the second pattern: a query form whose first argument must be a member
    /// access.
    /// </summary>
    public Flowable MatchSecondQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.QueryFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchSecondQueryArguments(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchSecondQueryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        Flowable matches = MatchOuterMemberAccess(exp.car, cframe, env, globals);
        // Each frame from the outer member access continues through continuation 45 with the
        // remaining query arguments.
        return matches.flatmap(new GenericInternalFunction(this, 45, new object[] { exp.cdr, env, globals }));
    }

    /// <summary>
    /// Mirrors MatchFirstCallArguments but uses continuation 44. Both bind the same variable names,
    /// so the frame from this path holds its own call target and arguments.
    /// </summary>
    public Flowable MatchSecondCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        Flowable matches = MatchSecondCall(exp.car, cframe, env, globals);
        return matches.flatmap(new GenericInternalFunction(this, 44, new object[] { exp.cdr, env, globals }));
    }

    public Flowable MatchSecondCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindSecondCallRestSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindSecondCallRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.RestSegmentVariable, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    public Flowable MatchSecondCall(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchSecondCallBody(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchSecondCallBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        // A non-empty body is needed; the first operand becomes the target, and the rest, possibly
        // empty, becomes the arguments.
        cframe = cframe.addBinding(new Binding(SymbolCatalog.CallTargetVariable, exp.car));
        exp = exp.cdr;
        return BindSecondCallArgumentSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindSecondCallArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe.addBinding(new Binding(SymbolCatalog.CallArgumentsVariable, new SegmentAtom(exp, (Compound)Compound.nil)));
    }

    /// <summary>
    /// The outer member access has an inner member access as its owner, e.g. (MemberAccessFunctor
    /// (MemberAccessFunctor x (IdentifierFunctor PrimaryKeyword)) member).
    /// </summary>
    public Flowable MatchOuterMemberAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MemberAccessFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchOuterMemberAccessArguments(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchOuterMemberAccessArguments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        Flowable matches = MatchInnerMemberAccess(exp.car, cframe, env, globals);
        // The inner access binds MemberOwnerVariable. Continuation 43 then gets the remaining
        // elements after the owner.
        return matches.flatmap(new GenericInternalFunction(this, 43, new object[] { exp.cdr, env, globals }));
    }

    /// <summary>
    /// The remaining list must have exactly one element, the secondary keyword identifier. An empty
    /// list or two elements fail.
    /// </summary>
    public Flowable MatchSecondaryKeywordArgument(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        return MatchSecondaryKeyword(exp.car, cframe, env, globals);
    }

    public Flowable MatchSecondaryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchSecondaryKeywordBody(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchSecondaryKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Like MatchFirstKeywordBody, but the single identifier element must be equalp to
        // SecondaryKeyword.
        if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(Keywords.SecondaryKeyword))
        {
            return KStream.theEmptyStream;
        }

        return cframe;
    }

    public Flowable MatchInnerMemberAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MemberAccessFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchInnerMemberAccessBody(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchInnerMemberAccessBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (ReferenceEquals(exp, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        // The inner owner is bound as MemberOwnerVariable. On this path this is the only
        // member-access owner binding in the frame.
        cframe = cframe.addBinding(new Binding(SymbolCatalog.MemberOwnerVariable, exp.car));
        exp = exp.cdr;
        // The member must be exactly one element, checked as in MatchFirstMemberAccessBody.
        if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil))
        {
            return KStream.theEmptyStream;
        }

        return MatchInnerKeyword(exp.car, cframe, env, globals);
    }

    public Flowable MatchInnerKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierFunctor);
        if (exp == null)
        {
            return KStream.theEmptyStream;
        }

        return MatchInnerKeywordBody(((Compound)exp).cdr, cframe, env, globals);
    }

    public Flowable MatchInnerKeywordBody(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Here the inner member must be the primary keyword, while the outer member is checked
        // against the secondary one.
        if (ReferenceEquals(exp, Compound.nil) || !ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(Keywords.PrimaryKeyword))
        {
            return KStream.theEmptyStream;
        }

        return cframe;
    }

    /// <summary>
    /// Builds a new frame from an empty PairFrame, not from a caller's frame, binding the three
    /// positional arguments in order.
    /// </summary>
    public Flowable BindQueryArguments(Compound exp, Environment env, Globals globals)
    {
        Frame frame = PairFrame.nil;
        // Only lists of length exactly 3 bind. For (a b c) the frame gets first=a, second=b,
        // third=c; (a b) or (a b c d) gives the empty stream.
        if (exp.Length() != 3)
        {
            return KStream.theEmptyStream;
        }

        frame = frame.addBinding(new Binding(SymbolCatalog.FirstArgumentVariable, exp.car));
        exp = exp.cdr;
        frame = frame.addBinding(new Binding(SymbolCatalog.SecondArgumentVariable, exp.car));
        exp = exp.cdr;
        frame = frame.addBinding(new Binding(SymbolCatalog.ThirdArgumentVariable, exp.car));
        return frame;
    }

    /// <summary>
    /// Defines AlternativeQuerySymbol three times, with atoms built from 3, 4 and 5. It forces all
    /// solutions of each result before the next definition, in that order.
    /// </summary>
    public Flowable DefineAlternatives(Environment env, Globals globals)
    {
        ((Sexp)env.defineVariable(SymbolCatalog.AlternativeQuerySymbol, new AlternativeQueryAtom(3, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolCatalog.AlternativeQuerySymbol, new AlternativeQueryAtom(4, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolCatalog.AlternativeQuerySymbol, new AlternativeQueryAtom(5, env, globals))).forceAllSolutions();
        // Evaluation goes on in EvaluateLoop only after all three definitions are done.
        return EvaluateLoop(env, globals);
    }
}
