/*
 * Implements four pattern rules in one closure, with closureid choosing which rule apply runs.
 * Each rule matches the argument list into a stream of binding frames. A frame is then adjoined to
 * the closure's environment, and a builder method assembles the result form from the bound
 * variables. Two rules need exactly three arguments; the other two scan the list for one element
 * of a given functor form and bind the elements before and after it as the segments S1 and S2.
 * Lazy steps are encoded as integer labels given to GenericPromise and GenericInternalFunction,
 * which call back into call to resume a scan, bind a list remainder or build a result.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20
{
    /// <summary>
    /// Every matched frame is adjoined to the env inherited from ClosureAtom, and closureid alone
    /// decides which matcher and builder pair apply uses.
    /// </summary>
    [System.Serializable]
    public class RuleClosure7 : ClosureAtom
    {

    /// <summary>
    /// Rule 3 matches exactly three arguments (T S X) and binds TargetType to T and SourceType to
    /// S. X must be an AmpNull functor form with no arguments. The rule also fails when T is an
    /// AmpVariant functor form with no arguments. It returns the single frame or the empty stream.
    /// </summary>
    public Flowable ResolveRelation(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        if (! (exp == Compound.nil))
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, ((Sexp) exp.car)));

            // The test is negated: a successful AmpVariant match on the first argument rejects the
            // whole rule. Only a non-matching first argument lets the scan go on, and the frame
            // that match returns is discarded.
            if (! ((Flowable) MatchFirstFunctor(((Sexp) exp.car), cframe, env, globals) == (Flowable) KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }

            exp = ((Compound) exp.cdr);
        }
        else
        {
            return KStream.theEmptyStream;
        }

        if (! (exp == Compound.nil))
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, ((Sexp) exp.car)));
            exp = ((Compound) exp.cdr);
        }
        else
        {
            return KStream.theEmptyStream;
        }

        // Passes only when exactly one element remains, since a nil list and a list with a further
        // cdr both fail. For (a b c), exp is (c) here and its cdr is nil, so the match goes on.
        if (! (exp == Compound.nil || ! ((Sexp) exp.cdr == (Flowable) Compound.nil)))
        {
            return MatchSecondFunctor(((Sexp) exp.car), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Once WfeHelper.wfeFunctorCheckExpression accepts exp as an AmpNull functor form, the tail
    /// after its head must be empty for the unchanged frame to come back.
    /// </summary>
    public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpNull)))) != null)
        {
            return ReturnFrameIfListEnds(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Used only after the AmpNull check: it yields the frame when no arguments follow the functor,
    /// otherwise the empty stream.
    /// </summary>
    public Flowable ReturnFrameIfListEnds(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Same check as MatchSecondFunctor but against AmpVariant; ResolveRelation uses its success as
    /// a rejection.
    /// </summary>
    public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpVariant)))) != null)
        {
            return ReturnFrameIfListEndsAlt(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ReturnFrameIfListEndsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (exp == Compound.nil)
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Applies the ForceType binding to the list (TargetType, SourceType, AmpNothing applied to no
    /// arguments). env must already hold a frame from ResolveRelation, or these lookups have
    /// nothing to read.
    /// </summary>
    public Flowable BuildFirstPairResult(Environment env, Globals globals)
    {
        return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.AmpNothing).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
    }
    /// <summary>
    /// Rule 2 starts a scan over args with an empty frame, passing the list start both as the scan
    /// position and as the start of segment S1.
    /// </summary>
    public Flowable ExpandSegmentFromStart(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        return ProcessSegmentSequence(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Walks the list and tries each position as the matched element. For (a (AmpType
    /// ControlArrayName T) b), the first pass fails on a and widens S1 to (a). The second pass
    /// matches, and label 9 binds S2 to (b).
    /// </summary>
    public Flowable ProcessSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // bframe keeps the frame without S1, so the resumed scan under label 10 can bind a new S1
        // of its own.
        Frame bframe = cframe;
        Flowable sframe = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        // S1 is bound to the same SegmentAtom object that setEnd widens below, so the binding
        // always covers the elements already passed.
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, ((Flowable) segment)));


        while (! (exp == Compound.nil))
        {
            if (! ((Flowable) (sframe = ProcessFirstElement(exp, cframe, env, globals)) == (Flowable) KStream.theEmptyStream))
            {
                // On a match, the frames found here are returned interleaved with a promise that
                // resumes one element further on. That resumed call builds a fresh segment, so
                // this segment keeps the end it had when the match was found.
                return sframe.interleave(new GenericPromise(this, 10, new object [] {exp, iseg, bframe, env, globals}));
            }

            exp = ((Compound) exp.cdr);
            segment.setEnd(exp);
        }

        // exp is nil here, so this final call yields the empty stream.
        return ProcessFirstElement(exp, cframe, env, globals);
    }
    public Flowable ProcessFirstElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (! (exp == Compound.nil))
        {
            // Each frame from the head element's match goes to label 9, which binds S2 to the
            // elements after that head.
            return MatchListFunctor(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object [] {exp.cdr, env, globals}));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ExpandSegmentWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindSegmentFrame(exp, exp, cframe, env, globals);
    }
    public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        // S2 covers the list from exp to its end, and the frame with that binding is the result.
        return cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2, ((Flowable) new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Accepts an AmpType functor form and hands its arguments to BindKeywordPair.
    /// </summary>
    public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpType)))) != null)
        {
            return BindKeywordPair(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Needs exactly two arguments, and the first must be equalp to
        // VbNameTable.ControlArrayName. For (AmpType ControlArrayName Foo), Type becomes Foo.
        if ((exp.Length() == 2))
        {
            if (! (exp.car.equalp(((Sexp) VbNameTable.ControlArrayName))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                exp = ((Compound) exp.cdr);
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, ((Flowable) exp.car)));
                exp = ((Compound) exp.cdr);
                return cframe;
            }
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BuildAppendedSegments(Environment env, Globals globals)
    {
        // Builds the elements of S1, then AmpArray applied to (Type), then the elements of S2, and
        // applies ForceType to that list. With S1=(a), Type=T and S2=(b), the list is (a, AmpArray
        // of (T), b).
        return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.AmpArray).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Compound.nil))), null, globals);
    }
    /// <summary>
    /// Rule 1 uses the same segment scan as rule 2, but it looks for an AmpFunType element.
    /// </summary>
    public Flowable StartSegmentSequence(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        return ProcessTailSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Mirrors ProcessSegmentSequence, with label 7 resuming the scan and label 6 binding S2 after
    /// a match.
    /// </summary>
    public Flowable ProcessTailSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        Frame bframe = cframe;
        Flowable sframe = null;
        SegmentAtom segment = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1, ((Flowable) segment)));

        while (! (exp == Compound.nil))
        {
            if (! ((Flowable) (sframe = ProcessTailElement(exp, cframe, env, globals)) == (Flowable) KStream.theEmptyStream))
            {
                return sframe.interleave(new GenericPromise(this, 7, new object [] {exp, iseg, bframe, env, globals}));
            }

            exp = ((Compound) exp.cdr);
            segment.setEnd(exp);
        }

        // The loop leaves exp nil, so this call always yields the empty stream.
        return ProcessTailElement(exp, cframe, env, globals);
    }
    public Flowable ProcessTailElement(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (! (exp == Compound.nil))
        {
            return MatchTailFunctor(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object [] {exp.cdr, env, globals}));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ExpandTailSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindTailSegment(exp, exp, cframe, env, globals);
    }
    public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(UpgradeSymbols.S2, ((Flowable) new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Accepts an AmpFunType functor form and passes its arguments to BindTwoTerms.
    /// </summary>
    public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpFunType)))) != null)
        {
            return BindTwoTerms(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BindTwoTerms(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        // Needs exactly two arguments: the first is bound to Type and the second to ArgDecls. Any
        // other count yields the empty stream.
        if ((exp.Length() == 2))
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, ((Flowable) exp.car)));
            exp = ((Compound) exp.cdr);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgDecls, ((Flowable) exp.car)));
            exp = ((Compound) exp.cdr);
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable BuildSegmentResult(Environment env, Globals globals)
    {
        // Splices Type in place of the matched element. With S1=(a), Type=T and S2=(b), ForceType
        // is applied to (a T b).
        return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.S1).crossAppend(env.lookupVariable(UpgradeSymbols.Type).crossCons(env.lookupVariable(UpgradeSymbols.S2).crossAppend(Compound.nil))), null, globals);
    }
    /// <summary>
    /// Rule 0 matches exactly three arguments. The first two must pass AMHelper.isType for
    /// VbNumericType and are bound to TargetType and SourceType. The third must be an operator
    /// form.
    /// </summary>
    public Flowable ClassifyOperands(Compound exp, Environment env, Globals globals)
    {
        Frame cframe = PairFrame.nil;

        if (! (exp == Compound.nil))
        {
            if (AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, ((Sexp) exp.car)));
            }
            else
            {
                return KStream.theEmptyStream;
            }

            exp = ((Compound) exp.cdr);
        }
        else
        {
            return KStream.theEmptyStream;
        }

        if (! (exp == Compound.nil))
        {
            if (AMHelper.isType(UpgradeSymbols.VbNumericType, exp.car, env, globals))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType, ((Sexp) exp.car)));
            }
            else
            {
                return KStream.theEmptyStream;
            }

            exp = ((Compound) exp.cdr);
        }
        else
        {
            return KStream.theEmptyStream;
        }

        // Same exactly-one-remaining test as ResolveRelation, so a fourth argument makes the rule
        // fail.
        if (! (exp == Compound.nil || ! ((Sexp) exp.cdr == (Flowable) Compound.nil)))
        {
            return ProcessClassifiedOperand(((Sexp) exp.car), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// exp here keeps the whole third argument, because CheckExpressionForm only reassigns its own
    /// parameter. Label 4 therefore binds Operation to the full form and not to its pieces.
    /// </summary>
    public Flowable ProcessClassifiedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Flowable result = null;

        result = CheckExpressionForm(exp, cframe, env, globals);
        return result.flatmap(new GenericInternalFunction(this, 4, new object [] {exp, env, globals}));
    }
    public Flowable BindSymbolToFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Operation, ((Flowable) exp)));
        return cframe;
    }
    /// <summary>
    /// Only a form accepted by WfeHelper.wfeCheckExpression goes on, and it is then walked as a
    /// list.
    /// </summary>
    public Flowable CheckExpressionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((Sexp) (exp = WfeHelper.wfeCheckExpression(exp))) != null)
        {
            return ProcessExpressionList(((Compound) exp), cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ProcessExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (! (exp == Compound.nil))
        {
            // The head must be one of the four operator symbols, and label 3 binds Operands to the
            // elements after it.
            return InterleaveFirstPromise(((Sexp) exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object [] {exp.cdr, env, globals}));
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    public Flowable ExpandExpressionSegments(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        return BindExpressionSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Operands covers the rest of the form from exp to the end of the list.
    /// </summary>
    public Flowable BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Operands, ((Flowable) new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Tries AmpSlash now and leaves AmpPlus, AmpMinus and AmpStar to lazy promises under labels 2,
    /// 1 and 0, in that order.
    /// </summary>
    public Flowable InterleaveFirstPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        Frame bframe = cframe;
        Flowable result = null;

        result = MatchFourthTerminalSymbol(exp, cframe, env, globals);
        return result.interleave(new GenericPromise(this, 2, new object [] {exp, bframe, env, globals}));
    }
    /// <summary>
    /// Each operator matcher accepts the symbol itself or a typed expression wrapping it. None adds
    /// a binding; they return cframe as is.
    /// </summary>
    public Flowable MatchTerminalSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp.equalp(((Sexp) UpgradeSymbols.AmpStar)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Sexp) UpgradeSymbols.AmpStar)))))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable MatchAltTerminalSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp.equalp(((Sexp) UpgradeSymbols.AmpMinus)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Sexp) UpgradeSymbols.AmpMinus)))))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable MatchThirdTerminalSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp.equalp(((Sexp) UpgradeSymbols.AmpPlus)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Sexp) UpgradeSymbols.AmpPlus)))))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    public Flowable MatchFourthTerminalSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (!(exp.equalp(((Sexp) UpgradeSymbols.AmpSlash)) || (exp.typedExpressionp() && exp.getExpression().equalp(((Sexp) UpgradeSymbols.AmpSlash)))))
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// aResult holds the negation of TestQueryHasSolution, so it is FALSE when the current
    /// expression is an AmpCoerce form.
    /// </summary>
    public Flowable EvaluateNotQuery(Environment env, Globals globals)
    {
        Flowable aResult;

        // When aResult is FALSE, the next statement only forces Globals.TRUE. Otherwise it applies
        // what MUtils.the_sexecuting returns for SetTargetType and Operation to (TargetType), and
        // forceAllSolutions runs it for its effect while discarding its value.
        if (! ((Flowable) TestQueryHasSolution(env, globals).getHead() == (Flowable) Globals.FALSE))
        {
            Flowable t12;
            t12 = Globals.FALSE;
            aResult = t12;
        }
        else
        {
            aResult = Globals.TRUE;
        }

        ((Flowable) aResult.getHead() == (Flowable) Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(UpgradeSymbols.SetTargetType, env.lookupVariable(UpgradeSymbols.Operation)).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
        // Applies ForceTypeExpanded to (TargetType, SourceType, Operation), whichever branch ran
        // above.
        return env.lookupVariable(UpgradeSymbols.ForceTypeExpanded).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.SourceType).crossCons(env.lookupVariable(UpgradeSymbols.Operation).crossCons(Compound.nil))), null, globals);
    }
    /// <summary>
    /// Reads the head of the CurrentExpression value. It returns TRUE when that head is an
    /// AmpCoerce functor form with at least one argument, otherwise FALSE. Bindings made here stay
    /// in a local frame and never reach env.
    /// </summary>
    public Flowable TestQueryHasSolution(Environment env, Globals globals)
    {
        Sexp exp = env.lookupVariable(UpgradeSymbols.CurrentExpression).getHead();
        Flowable result = null;
        Frame cframe = PairFrame.nil;

        if (! ((Flowable) (result = MatchQueryFunctor(exp, cframe, env, globals)) == (Flowable) KStream.theEmptyStream))
        {
            return Globals.TRUE;
        }
        else
        {
            result = PairFrame.nil;
            return Globals.FALSE;
        }
    }
    public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
        if (((Sexp) (exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) UpgradeSymbols.AmpCoerce)))) != null)
        {
            return BindQueryFirstTerm(((Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Fails on an argument-less AmpCoerce form. Otherwise it binds TargetType to the first
    /// argument and Rest to the remainder.
    /// </summary>
    public Flowable BindQueryFirstTerm(Compound exp, Frame cframe, Environment env, Globals globals)
    {
        if (! (exp == Compound.nil))
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TargetType, ((Flowable) exp.car)));
            exp = ((Compound) exp.cdr);
        }
        else
        {
            return KStream.theEmptyStream;
        }

        return BindQueryRemainder(exp, exp, cframe, env, globals);
    }
    public Flowable BindQueryRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
        return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Rest, ((Flowable) new SegmentAtom(exp, Compound.nil))));
    }
    /// <summary>
    /// Resumes a step that was deferred under an integer label. state holds the values captured
    /// when the promise or function was made, and arg holds the current stream element or frame.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
        Flowable result = null;

        switch (label)
        {
            // Labels 12, 11, 8 and 5 take a stream element whose head is a matched frame. It is
            // adjoined to the closure's env, kept in InternalFunction.addjoinresult, and handed to
            // the rule's builder.
            case 12:
                InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                result = BuildFirstPairResult(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 11:
                InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                result = BuildAppendedSegments(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Labels 10 and 7 resume a segment scan at state[0].cdr, one past the matched element,
            // using the frame saved before S1 was bound.
            case 10:
                result = ProcessSegmentSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), (Globals) state[4]);
                break;
            // Labels 9, 6 and 3 receive a frame from an element match and bind the captured
            // remaining list as S2, S2 or Operands.
            case 9:
                result = ExpandSegmentWithFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), (Globals) state[2]);
                break;
            case 8:
                InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                result = BuildSegmentResult(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 7:
                result = ProcessTailSegments(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), (Globals) state[4]);
                break;
            case 6:
                result = ExpandTailSegments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), (Globals) state[2]);
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
                result = EvaluateNotQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Label 4 binds Operation to the captured whole operator form.
            case 4:
                result = BindSymbolToFrame(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), (Globals) state[2]);
                break;
            case 3:
                result = ExpandExpressionSegments(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), (Globals) state[2]);
                break;
            // Labels 2, 1 and 0 chain the operator alternatives: AmpPlus, then AmpMinus, then
            // AmpStar, each interleaved after the previous one.
            case 2:
                result = MatchThirdTerminalSymbol(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), (Globals) state[3]).interleave(new GenericPromise(this, 1, new object [] {((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), (Globals) state[3]}));
                break;
            case 1:
                result = MatchAltTerminalSymbol(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), (Globals) state[3]).interleave(new GenericPromise(this, 0, new object [] {((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), (Globals) state[3]}));
                break;
            case 0:
                result = MatchTerminalSymbol(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), (Globals) state[3]);
                break;
        }

        return result;

    }

    /// <summary>
    /// Rule selector read by apply; values 0 to 3 each pick one matcher and builder pair.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not stored; only env reaches the base class.
    /// </summary>
    public RuleClosure7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals): base(env)
    {
        closureid = cid;
    }
	/// <summary>
	/// Runs the rule chosen by closureid on args, and uses exp both as the calling mode and as the
	/// fallback value.
	/// </summary>
	public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Flowable result = null;

        Flowable pResult = null;

        switch (closureid)
        {
            case 3:
                pResult = ResolveRelation(args, env, globals);
                if (! ((Flowable) pResult == (Flowable) KStream.theEmptyStream))
                {
                    // Outside Callxoperator, only the first frame of the match stream is used,
                    // giving one result. Under Callxoperator, every frame is flatmapped through
                    // the builder label, so all solutions are produced.
                    if (! (exp == (Sexp) UpgradeSymbols.Callxoperator))
                    {
                        result = BuildFirstPairResult(env.adjoin(((Frame) pResult.getHead())), globals);
                    }
                    else
                    {
                        result = pResult.flatmap(new GenericInternalFunction(this, 12, new object [] {globals}));
                    }
                }
                break;
            case 2:
                pResult = ExpandSegmentFromStart(args, env, globals);
                if (! ((Flowable) pResult == (Flowable) KStream.theEmptyStream))
                {
                    if (! (exp == (Sexp) UpgradeSymbols.Callxoperator))
                    {
                        result = BuildAppendedSegments(env.adjoin(((Frame) pResult.getHead())), globals);
                    }
                    else
                    {
                        result = pResult.flatmap(new GenericInternalFunction(this, 11, new object [] {globals}));
                    }
                }
                break;
            case 1:
                pResult = StartSegmentSequence(args, env, globals);
                if (! ((Flowable) pResult == (Flowable) KStream.theEmptyStream))
                {
                    if (! (exp == (Sexp) UpgradeSymbols.Callxoperator))
                    {
                        result = BuildSegmentResult(env.adjoin(((Frame) pResult.getHead())), globals);
                    }
                    else
                    {
                        result = pResult.flatmap(new GenericInternalFunction(this, 8, new object [] {globals}));
                    }
                }
                break;
            case 0:
                pResult = ClassifyOperands(args, env, globals);
                if (! ((Flowable) pResult == (Flowable) KStream.theEmptyStream))
                {
                    if (! (exp == (Sexp) UpgradeSymbols.Callxoperator))
                    {
                        result = EvaluateNotQuery(env.adjoin(((Frame) pResult.getHead())), globals);
                    }
                    else
                    {
                        result = pResult.flatmap(new GenericInternalFunction(this, 5, new object [] {globals}));
                    }
                }
                break;

        }

        // With no match, the result is the empty stream under Callxoperator, exp itself when it is
        // a SymbolAtom, and otherwise an OutOfTheLanguageException carrying exp.
        if ((Flowable) pResult == (Flowable) KStream.theEmptyStream)
        {
            if (exp == (Sexp) UpgradeSymbols.Callxoperator)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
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
	/// Makes a closure for the same rule over another environment; no globals are passed.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	{
		return new RuleClosure7(closureid, env, null);
	}
	}
}
