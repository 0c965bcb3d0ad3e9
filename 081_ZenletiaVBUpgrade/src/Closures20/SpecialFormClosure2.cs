/*
 * Implements five pattern-matching special forms, chosen by closureid, that bind parts of their
 * argument list into a Frame. Each form then evaluates a result in the closure environment
 * extended with that frame. Every matcher returns a Frame on success or KStream.theEmptyStream on
 * failure. Multi-step matchers chain through flatmap and interleave, using GenericInternalFunction
 * or GenericPromise objects whose label and state array come back through call. Segment scans try
 * every split point lazily, so forms 0 and 1 can produce several matches, and all of them are used
 * only when apply receives UpgradeSymbols.Callxoperator as exp.
 */
namespace Zenletia.VBUpgrade.Closures20 {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.exceptions;
    
    
    /// <summary>
    /// A closure whose behaviour is fixed by closureid: 0 rewrites a matched pair in a segment into
    /// LocalScopeStar, 1 tests for such a pair, 2 accepts an empty segment, 3 maps form 4 over a
    /// declaration list, and 4 turns one pair into a dimension segment.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure2 : ClosureAtom {
        
        /// <summary>
        /// Selects the branch taken in apply; getcopy carries it over so a copy behaves as the same
        /// form.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored; the environment goes to the base class as this.env.
        /// </summary>
        public SpecialFormClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Resumes a suspended matching step, where label picks the step and state holds the values
        /// captured when the continuation was created. For flatmap continuations arg is the
        /// produced frame; for promise labels 5 and 1 arg is ignored.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 7:
                    // Labels 7 and 3 receive one match of form 1 or 0, extend the closure
                    // environment with its frame and evaluate the form's result for that match.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.ReturnNilList(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 6:
                    // Label 6 continues form 1 once VarName is bound and the AmpVariant() check
                    // has passed; state[0] is the rest of the argument list.
                    result = this.ParseSingleElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    // Label 5 restarts form 1's segment scan one element past the match just
                    // yielded, reusing the original segment start and the frame from before S1 was
                    // bound.
                    result = this.ParseSegmentWithEnd(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 4:
                    // Label 4 finishes a form 1 match by binding S2 to the segment elements after
                    // the matched pair.
                    result = this.BindSegmentRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    result = this.DefineLetVariables(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    result = this.ParseLetBindings(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // Label 1 is the form 0 counterpart of label 5 and resumes the scan just past
                    // the previous match.
                    result = this.ParseLetSegmentWithEnd(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 0:
                    result = this.BindLetSegment(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Runs the matcher for this form on args; on success the body is evaluated in this.env
        /// extended with the match frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable hd = null;
            switch (this.closureid) {
                case 4:
                    hd = this.BindSingleArgumentValue(args, this.env, globals);
                    if ((hd != KStream.theEmptyStream)) {
                        result = this.EvaluateWithBinding(this.env.adjoin(((Frame)(hd.getHead()))), globals);
                    }
                    break;
                case 3:
                    hd = this.BindFirstArgument(args, this.env, globals);
                    if ((hd != KStream.theEmptyStream)) {
                        result = this.BuildListResult(this.env.adjoin(((Frame)(hd.getHead()))), globals);
                    }
                    break;
                case 2:
                    hd = this.CheckTwoArgumentList(args, this.env, globals);
                    if ((hd != KStream.theEmptyStream)) {
                        result = this.EmptyResult(this.env.adjoin(((Frame)(hd.getHead()))), globals);
                    }
                    break;
                case 1:
                    hd = this.EvaluateSequenceHead(args, this.env, globals);
                    if ((hd != KStream.theEmptyStream)) {
                        // Without Callxoperator only the first match, hd.getHead(), is evaluated.
                        if ((exp != UpgradeSymbols.Callxoperator)) {
                            result = this.ReturnNilList(this.env.adjoin(((Frame)(hd.getHead()))), globals);
                        }
                        else {
                            // With Callxoperator every match in the stream is evaluated through
                            // call label 7, so the result is a stream with one entry per match.
                            result = hd.flatmap(new GenericInternalFunction(this, 7, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    hd = this.EvaluateLetHead(args, this.env, globals);
                    if ((hd != KStream.theEmptyStream)) {
                        if ((exp != UpgradeSymbols.Callxoperator)) {
                            result = this.DefineLetVariables(this.env.adjoin(((Frame)(hd.getHead()))), globals);
                        }
                        else {
                            result = hd.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // Fallback when the arguments do not fit the form: under Callxoperator the result is
            // an empty stream of matches, a symbol is returned as is, and any other expression
            // throws.
            if ((hd == KStream.theEmptyStream)) {
                if ((exp == UpgradeSymbols.Callxoperator)) {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        public override ClosureAtom getcopy(Environment env) {
            // Copies keep the form id but close over the given environment; the null globals is
            // not read by the constructor.
            return new SpecialFormClosure2(this.closureid, env, null);
        }

    /// <summary>
    /// Accepts exactly one argument and binds it to Decls; nil or more than one argument yields the
    /// empty stream.
    /// </summary>
    public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if (!((exp == Compound.nil) 
                || (exp.cdr != Compound.nil))) {


        frame = frame.addBinding(new Binding(UpgradeSymbols.Decls, ((Flowable)exp.car)));
        return frame;
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable BuildListResult(Environment env, Globals globals) {

    // Applies MapSegment to a fresh form-4 closure over env and the Decls value, then passes that
    // result to SegmentFlatten, so each declaration turns into a segment and the segments are
    // joined.
    return (env.lookupVariable(UpgradeSymbols.SegmentFlatten).apply(env.lookupVariable(UpgradeSymbols.MapSegment).apply(new SpecialFormClosure2(4, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.Decls).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals));
}

/// <summary>
/// Same one-argument check as BindFirstArgument, but the single argument is bound to X.
/// </summary>
public Flowable BindSingleArgumentValue(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    if (!((exp == Compound.nil) 
                || (exp.cdr != Compound.nil))) {


        frame = frame.addBinding(new Binding(UpgradeSymbols.X, ((Flowable)exp.car)));
        return frame;
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable EvaluateWithBinding(Environment env, Globals globals) {

    return this.EvaluateConditional(env, globals);
}

/// <summary>
/// Looks at the head of X's value. If it is Epair(name, type) and SegmentIncludes(name,
/// DeclaredVars) returns FALSE, the result is Segment(AmpDimList(AmpDim(type, name))). If the name
/// is already included, or X is not a two-argument Epair, the result is Segment() with no elements.
/// Example: X = Epair(n, t) with n absent from DeclaredVars gives Segment(AmpDimList(AmpDim(t,
/// n))), with type passed before name.
/// </summary>
public Flowable EvaluateConditional(Environment env, Globals globals) {
    Sexp parsed = env.lookupVariable(UpgradeSymbols.X).getHead();
    Flowable hd = null;
    Frame frame = PairFrame.nil;


    if (((hd = this.MatchFunctorExpression(parsed, frame, env, globals)) != KStream.theEmptyStream)) {

        env = env.adjoin(((Frame)(hd.getHead())));
        return (env.lookupVariable(UpgradeSymbols.SegmentIncludes).apply(env.lookupVariable(UpgradeSymbols.Name).crossCons(env.lookupVariable(UpgradeSymbols.DeclaredVars).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? (env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.AmpDimList).apply(env.lookupVariable(UpgradeSymbols.AmpDim).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.Name).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)) : (env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals));
    }
    else {




        // No Epair matched, so the environment is extended with an empty frame before Segment is
        // applied to no arguments.
        hd = PairFrame.nil;
        env = env.adjoin(((Frame)(hd.getHead())));
        return (env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals));
    }
}

/// <summary>
/// Requires the expression to be an Epair functor application and hands its argument list, without
/// the functor, to BindTwoArguments.
/// </summary>
public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)) {


        return (this.BindTwoArguments(((Compound)(exp)).cdr, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
    // Exactly two arguments are required; the first is bound to Name and the second to Type, and
    // any other count fails.
    if ((exp.Length() == 2)) {


        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Name, ((Flowable)exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, ((Flowable)exp.car)));
        exp = exp.cdr;
        return cframe;
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Succeeds only for a single argument that is an empty SegmentAtom, returning an empty frame; a
/// non-segment or non-empty segment fails.
/// </summary>
public Flowable CheckTwoArgumentList(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    bool re = ((exp == Compound.nil) 
                || (exp.cdr != Compound.nil));


    if ((!re)) {
        re = ((exp.car is SegmentAtom) 
                    && ((SegmentAtom)(exp.car)).isEmpty());



        if ((!re)) {

            return KStream.theEmptyStream;
        }

        return frame;
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Form 2's result is Segment applied to no arguments.
/// </summary>
public Flowable EmptyResult(Environment env, Globals globals) {

    return (env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals));
}

/// <summary>
/// Form 1 expects (VarName, AmpVariant(), segment). The first argument is bound to VarName and the
/// second must be AmpVariant with no arguments; each frame that check yields is passed to call
/// label 6 with the remaining arguments. Example: (v, AmpVariant(), [a, Epair(v, AmpVariant(x)),
/// b]) matches with S1 = [a], Opts = [x], S2 = [b].
/// </summary>
public Flowable EvaluateSequenceHead(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    bool re = (exp == Compound.nil);




    if ((!re)) {

        frame = frame.addBinding(new Binding(UpgradeSymbols.VarName, ((Flowable)exp.car)));
        exp = exp.cdr;
    }
    else {

        return KStream.theEmptyStream;
    }



    re = (exp == Compound.nil);



    if ((!re)) {

        Flowable chd = this.MatchHeadExpression(exp.car, frame, env, globals);
        return chd.flatmap(new GenericInternalFunction(this, 6, new object[] {
                        exp.cdr,
                        env,
                        globals}));
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Exactly one argument must remain after the AmpVariant() check, and that argument must be a
/// segment.
/// </summary>
public Flowable ParseSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
    if (((exp != Compound.nil) 
                && (exp.cdr == Compound.nil))) {



        return (this.ParseSegmentElement(exp.car, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable ParseSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp is SegmentAtom)) {


        return (this.ParseSegment(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Starts the scan with the segment start and the scan position both at the first element.
/// </summary>
public Flowable ParseSegment(Compound exp, Frame cframe, Environment env, Globals globals) {

    return (ParseSegmentWithEnd(exp, exp, cframe, env, globals));
}

/// <summary>
/// Tries each position in turn as the matched element. S1 is a SegmentAtom from iseg up to the
/// current position, so it holds the elements before the candidate. On the first position that
/// matches, the matches found there are interleaved with a promise that resumes the scan further
/// on, so every position that matches is eventually produced.
/// </summary>
public Flowable ParseSegmentWithEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame backup = cframe;
    Flowable hd = null;
    SegmentAtom oneresult = new SegmentAtom(iseg, exp);
    // A new SegmentAtom is created on each call because setEnd below changes it in place; once
    // this call returns, frames already yielded keep the prefix that was in force when they
    // matched.
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, ((Flowable)(oneresult))));
    while ((exp != Compound.nil)) {


        // backup, the frame without this call's S1 binding, is captured so the resumed scan binds
        // its own S1 instead of stacking on this one.
        if (((hd = this.FlatMapExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)) {




            // yield a valid result if one exists, otherwise continue with the iterator 
            return (hd.interleave(new GenericPromise(this, 5, new object[] {
                                exp,
                                iseg,
                                backup,
                                env,
                                globals})));
        }
        else {
            // No match here, so the prefix S1 grows by one element and the next position is tried.
            exp = exp.cdr;
            oneresult.setEnd(exp);
        }

    }
    // The loop only ends with exp at nil, so this returns the empty stream when no position
    // matched.
    return (this.FlatMapExpressions(exp, cframe, env, globals));


}

/// <summary>
/// Matches the element at the scan position and, for each resulting frame, binds S2 to the elements
/// after it through call label 4.
/// </summary>
public Flowable FlatMapExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ((exp != Compound.nil)) {

        Flowable hd = this.MatchFunctorRest(exp.car, cframe, env, globals);
        return hd.flatmap(new GenericInternalFunction(this, 4, new object[] {
                        exp.cdr,
                        env,
                        globals}));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals) {


    return (BindSegment(exp, exp, cframe, env, globals));
}

public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

    // S2 covers the rest of the list from exp to its end; iseg is not used.
    return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
}

public Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)) {


        return (this.CheckFunctorArguments(((Compound)(exp)).cdr, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// The pair's first argument must be equalp to the VarName bound earlier, and exactly one more
/// argument must follow it, which is checked against AmpVariant. Example: with VarName = v,
/// Epair(v, AmpVariant(x)) passes, while Epair(w, AmpVariant(x)) or Epair(v) fails.
/// </summary>
public Flowable CheckFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {

    bool re = ((exp == Compound.nil) 
                || (!cframe.getBinding(UpgradeSymbols.VarName).firstValue().equalp(exp.car)));




    if ((!re)) {

        exp = exp.cdr;
    }
    else {

        return KStream.theEmptyStream;
    }



    re = ((exp == Compound.nil) 
                || (exp.cdr != Compound.nil));

    if ((!re)) {

        return (this.MatchBodyExpression(exp.car, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// The pair's second argument must be an AmpVariant application; its arguments, whatever their
/// number, are bound to Opts as a segment.
/// </summary>
public Flowable MatchBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)) {


        return (this.ParseBodyArguments(((Compound)(exp)).cdr, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable ParseBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals) {

    return (BindBodySegment(exp, exp, cframe, env, globals));
}

public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {


    return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.Opts, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
}

/// <summary>
/// Checks the second argument of the form for AmpVariant with no arguments at all; AmpVariant(x)
/// fails here.
/// </summary>
public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)) {


        return (this.ReturnFrameIfEmpty(((Compound)(exp)).cdr, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ((exp == Compound.nil)) {



        return (cframe);
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Form 1 yields the nil list for a match, so it only reports whether and how often the pattern
/// matched.
/// </summary>
public Flowable ReturnNilList(Environment env, Globals globals) {


    return (Compound.nil);

}

/// <summary>
/// Form 0 has the same (VarName, AmpVariant(), segment) shape as form 1, but continues through call
/// label 2 and looks for a different pair inside the segment.
/// </summary>
public Flowable EvaluateLetHead(Compound exp, Environment env, Globals globals) {
    Frame frame = PairFrame.nil;
    bool re = (exp == Compound.nil);




    if ((!re)) {

        frame = frame.addBinding(new Binding(UpgradeSymbols.VarName, ((Flowable)exp.car)));
        exp = exp.cdr;
    }
    else {

        return KStream.theEmptyStream;
    }



    re = (exp == Compound.nil);




    if ((!re)) {

        Flowable chd = this.MatchLetBodyExpression(exp.car, frame, env, globals);
        return chd.flatmap(new GenericInternalFunction(this, 2, new object[] {
                        exp.cdr,
                        env,
                        globals}));
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// As in form 1, exactly one argument must remain and it must be a segment.
/// </summary>
public Flowable ParseLetBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ((exp != Compound.nil) 
                && (exp.cdr == Compound.nil)) {



        return (this.ParseLetSegment(exp.car, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable ParseLetSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if ((exp is SegmentAtom)) {


        return (this.ParseLetSegmentElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable ParseLetSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) {

    return (ParseLetSegmentWithEnd(exp, exp, cframe, env, globals));
}

/// <summary>
/// Same split-point scan as ParseSegmentWithEnd, but each candidate element must be a two-argument
/// Epair whose first argument is VarName; matches are joined with a promise dispatched through call
/// label 1.
/// </summary>
public Flowable ParseLetSegmentWithEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
    Frame backup = cframe;
    Flowable hd = null;
    SegmentAtom oneresult = new SegmentAtom(iseg, exp);
    cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, ((Flowable)(oneresult))));
    while ((exp != Compound.nil)) {


        if (((hd = this.FlatMapLetExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)) {




            // yield a valid result if one exists, otherwise continue with the iterator 
            return (hd.interleave(new GenericPromise(this, 1, new object[] {
                                exp,
                                iseg,
                                backup,
                                env,
                                globals})));
        }
        else {
            // Advances the scan and extends S1 to cover the element that did not match.
            exp = exp.cdr;
            oneresult.setEnd(exp);
        }

    }
    return (this.FlatMapLetExpressions(exp, cframe, env, globals));


}

/// <summary>
/// Matches the candidate element and, for each resulting frame, binds S2 to the following elements
/// through call label 0.
/// </summary>
public Flowable FlatMapLetExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ((exp != Compound.nil)) {

        Flowable hd = this.MatchLetFunctor(exp.car, cframe, env, globals);
        return hd.flatmap(new GenericInternalFunction(this, 0, new object[] {
                        exp.cdr,
                        env,
                        globals}));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable BindLetSegment(Compound exp, Frame cframe, Environment env, Globals globals) {


    return (BindLetSegmentValue(exp, exp, cframe, env, globals));
}

public Flowable BindLetSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {

    return (cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2, ((Flowable)(new SegmentAtom(exp, Compound.nil))))));
}

public Flowable MatchLetFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null)) {


        return (this.CheckLetArguments(((Compound)(exp)).cdr, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Requires exactly two arguments, the first equalp to VarName; the second is bound to OtherType,
/// so Epair(v, T) binds OtherType = T.
/// </summary>
public Flowable CheckLetArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
    bool re = (exp.Length() == 2);
    if ((re)) {
        re = cframe.getBinding(UpgradeSymbols.VarName).firstValue().equalp(exp.car);
        if ((!re)) {

            return KStream.theEmptyStream;
        }

        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.OtherType, ((Flowable)exp.car)));
        exp = exp.cdr;
        return cframe;
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Checks the second argument of form 0 for AmpVariant with no arguments, as form 1 does.
/// </summary>
public Flowable MatchLetBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
    if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null)) {


        return (this.ReturnLetFrameIfEmpty(((Compound)(exp)).cdr, cframe, env, globals));
    }
    else {

        return KStream.theEmptyStream;
    }
}

public Flowable ReturnLetFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
    if ((exp == Compound.nil)) {



        return (cframe);
    }
    else {

        return KStream.theEmptyStream;
    }
}

/// <summary>
/// Assigns to LocalScopeStar a Segment whose argument list is built with crossAppend and crossCons
/// from S1, then a new Epair(VarName, AmpVariant()), then S2. The matched pair is rebuilt with
/// AmpVariant() in place of its second argument, and OtherType is not used. Example: (v,
/// AmpVariant(), [p, Epair(v, T), q]) sets LocalScopeStar to Segment applied to p, Epair(v,
/// AmpVariant()), q.
/// </summary>
public Flowable DefineLetVariables(Environment env, Globals globals) {

    return (env.setVariable(UpgradeSymbols.LocalScopeStar, env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.Epair).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.AmpVariant).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Compound.nil))), null, globals)));
}
    }
}
