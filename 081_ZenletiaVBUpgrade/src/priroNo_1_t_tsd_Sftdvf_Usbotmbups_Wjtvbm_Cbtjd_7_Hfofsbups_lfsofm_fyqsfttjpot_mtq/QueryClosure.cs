/*
 * Implements four pattern-matching rules in one closure, and closureid picks the rule that apply
 * runs. Each rule matches the argument list into a Frame of symbol bindings, then evaluates its
 * body in the closure's environment extended with that frame. Where a segment can split the list
 * in several ways, the matches form a lazy stream of frames. When the caller passes
 * CallXOperatorSymbol, every matching frame is evaluated through flatmap and a labelled
 * continuation that re-enters call; otherwise only the first frame is used. Labels 9, 7, 3 and 1
 * run the bodies, 8 and 5 resume segment search, 6, 2 and 0 continue a partial match, and 4
 * filters a guard.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
    /// <summary>
    /// A closure whose behaviour is fixed by closureid; the environment goes to the base class, and
    /// getcopy rebinds it while keeping the rule.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule. 3 matches an expression, a segment and a FixStringTargetSymbol form; 2
        /// an expression and a guarded segment split; 1 an ObjectTargetSymbol form; 0 a
        /// VariantTargetSymbol form. Any other value leaves matches null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        public QueryClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Rule 3 matcher: binds ExprSymbol to the first argument, then hands the remaining
        /// arguments to the segment search; an empty argument list cannot match and yields the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // exp is passed twice, as the current position and as the segment start iseg, so the
            // first split tried has an empty segment.
            return EvaluateSegments(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Enumerates splits of the list starting at iseg into a segment bound to TypeSymbol and a
        /// tail checked by EvaluateSingle. The tail must be a one-item list, so only the split with
        /// all but the last item in the segment can succeed. Example: for (a b (f x)) the three-
        /// and two-item positions fail; at ((f x)) the frame binds TypeSymbol to segment (a b) and
        /// SizeSymbol to x, if the helper accepts (f x).
        /// </summary>
        public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without the segment binding is kept so the resume promise can start a
            // fresh SegmentAtom from the same bindings.
            Frame startFrame = cframe;
            Flowable result;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The segment object is bound before the loop and widened in place by setEnd, so the
            // binding seen by EvaluateSingle always spans iseg up to the current position.
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable)segment));
            while (exp != Compound.nil)
            {
                result = EvaluateSingle(exp, cframe, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    // On a match the stream is returned at once and the rest of the search is
                    // deferred: label 8 resumes from exp.cdr, so further splits are only computed
                    // when the stream is forced.
                    return result.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached with exp at nil, where EvaluateSingle yields the empty stream, ending the
            // search.
            return EvaluateSingle(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp holds exactly one item, and that item must pass the
        /// FixStringTargetSymbol check.
        /// </summary>
        public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
                return EvaluateFunctor(exp.car, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The helper returns null unless it accepts exp against FixStringTargetSymbol; the cdr
            // of the returned compound is then matched as the form's arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FixStringTargetSymbol)) != null)
                return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument and binds it to SizeSymbol; zero arguments, or two or
        /// more, fail with the empty stream. The extended frame itself is returned as the single
        /// match.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.SizeSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 3 body: calls the FixStringTargetSymbol function with no arguments, then calls
        /// CastTargetSymbol on a list built by crossCons and crossAppend from the Expr value, the
        /// Type segment and that call's result.
        /// </summary>
        public Flowable ApplyCrossProduct(Environment env, Globals globals)
        {
            Flowable fixString = env.lookupVariable(Symbols.FixStringTargetSymbol)
                .apply((Compound)Compound.nil, (Flowable)null, globals);
            return env.lookupVariable(Symbols.CastTargetSymbol).apply(
                env.lookupVariable(Symbols.ExprSymbol).crossCons(
                    env.lookupVariable(Symbols.TypeSymbol).crossAppend(
                        fixString.crossCons((Flowable)Compound.nil))),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Rule 2 matcher: binds ExprSymbol to the first argument and keeps that frame only if the
        /// GenerateCsharpSymbol guard holds. For each surviving frame, label 6 then splits the
        /// remaining arguments.
        /// </summary>
        public Flowable EvaluateMatchedPairs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable matches = FilterMatchResult(BindFrameValue(exp.car, frame, env, globals), env, globals);
                // exp.cdr is captured now; label 6 receives each frame as arg and starts the
                // segment split with it.
                return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts EvaluateSegmentList with an empty segment at the head of exp.
        /// </summary>
        public Flowable EvaluateSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return EvaluateSegmentList(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same split search as EvaluateSegments, but binds FromTypeSymbol to the segment and
        /// ToTypeSymbol to the last item, resuming through label 5. For (p q r) the only successful
        /// split gives FromType (p q) and ToType r; a one-item list gives an empty FromType
        /// segment, and an empty list never matches.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            Flowable result;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.FromTypeSymbol, (Flowable)segment));
            while (exp != Compound.nil)
            {
                result = BindLastValue(exp, cframe, env, globals);
                if (result != KStream.theEmptyStream)
                {
                    // Deferred continuation: label 5 resumes from exp.cdr with startFrame and a
                    // fresh segment.
                    return result.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return BindLastValue(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds the sole remaining item to ToTypeSymbol; lists of any other length fail.
        /// </summary>
        public Flowable BindLastValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.ToTypeSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluates GenerateCsharpSymbol in env extended with the candidate frame and keeps the
        /// frame only where that value is not FALSE. A multi-valued result goes through label 4, so
        /// the frame repeats once per non-FALSE value; an empty result or a single FALSE drops it.
        /// </summary>
        public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable result = LookupResultVariable(env.adjoin((Frame)matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (!result.isSingletonStream())
            {
                // Label 4 gets each value as arg and returns the saved frame unless the value is
                // FALSE.
                result = result.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
            }
            else if (result == Globals.FALSE)
            {
                result = KStream.theEmptyStream;
            }
            else
            {
                result = matchresult;
            }
            return result;
        }

        public Flowable LookupResultVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.GenerateCsharpSymbol);
        }

        /// <summary>
        /// Unlike the other matchers this cannot fail: any expression is bound to ExprSymbol.
        /// </summary>
        public Flowable BindFrameValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.ExprSymbol, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Rule 2 body: applies SegmentSymbol to (ToType) and compares FromType with that result
        /// using EqualPredicateSymbol. The ResArrowSymbol result for Expr is computed first. It is
        /// returned as is unless the comparison's head is FALSE; then CastSymbol is applied to the
        /// ResArrow of ToType and that result.
        /// </summary>
        public Flowable EvaluateNullCheck(Environment env, Globals globals)
        {
            Flowable segment = env.lookupVariable(Symbols.SegmentSymbol).apply(
                env.lookupVariable(Symbols.ToTypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            Flowable isEqual = env.lookupVariable(Symbols.EqualPredicateSymbol).apply(
                env.lookupVariable(Symbols.FromTypeSymbol).crossCons(segment.crossCons((Flowable)Compound.nil)),
                (Flowable)null, globals);

            Flowable exprResult = env.lookupVariable(Symbols.ResArrowSymbol).apply(
                env.lookupVariable(Symbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
            if (isEqual.getHead() == Globals.FALSE)
            {
                Flowable toTypeResult = env.lookupVariable(Symbols.ResArrowSymbol).apply(
                    env.lookupVariable(Symbols.ToTypeSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                return env.lookupVariable(Symbols.CastSymbol).apply(
                    toTypeResult.crossCons(exprResult.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
            }
            return exprResult;
        }

        /// <summary>
        /// Rule 1 matcher: the first argument goes to ExprSymbol, the second must pass the
        /// ObjectTargetSymbol check with no arguments, and label 2 then requires exactly one more
        /// argument, bound to TypeSymbol. So (e (o) t) can match, while (e (o)) or (e (o) t u)
        /// fail.
        /// </summary>
        public Flowable EvaluateTwoArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateFunctorArgs(exp.car, frame, env, globals);
                // Label 2 takes each frame from the functor check and matches whatever follows the
                // second argument.
                return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the only remaining argument to TypeSymbol; reached from rule 1 through label 2.
        /// </summary>
        public Flowable BindFirstValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The ObjectTargetSymbol form must have an empty argument list, which EndOfArgs checks.
        /// </summary>
        public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.ObjectTargetSymbol)) != null)
                return EndOfArgs(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes the frame through unchanged when no arguments remain, otherwise fails.
        /// </summary>
        public Flowable EndOfArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 1 body: applies ResArrowSymbol to a one-item list holding the Expr value.
        /// </summary>
        public Flowable ApplyCarList(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ResArrowSymbol).apply(
                env.lookupVariable(Symbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Rule 0 matcher, shaped like rule 1 except that the second argument must pass the
        /// VariantTargetSymbol check with no arguments; label 0 then binds the one remaining
        /// argument to TypeSymbol.
        /// </summary>
        public Flowable EvaluateOneArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateFunctorCall(exp.car, frame, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same binding as BindFirstValue, reached from rule 0 through label 0.
        /// </summary>
        public Flowable BindRestValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a VariantTargetSymbol form whose argument list is empty.
        /// </summary>
        public Flowable EvaluateFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.VariantTargetSymbol)) != null)
                return CheckArgsEnd(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        public Flowable CheckArgsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 0 body: the same computation as rule 1's, ResArrowSymbol applied to the Expr value.
        /// </summary>
        public Flowable ApplyHeadList(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ResArrowSymbol).apply(
                env.lookupVariable(Symbols.ExprSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Continuation entry point for GenericPromise and GenericInternalFunction: label chooses
        /// the step, and state holds the values captured when the continuation was made.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 9:
                    // Body labels take the frame from the head of arg and extend the closure's own
                    // env; the result is also left in the static InternalFunction.addjoinresult.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 8:
                    // Resume labels skip the position that just matched by moving to its cdr.
                    result = EvaluateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = EvaluateNullCheck(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    // Continuation labels 6, 2 and 0 receive the frame itself as arg.
                    result = EvaluateSegmentsFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    result = EvaluateSegmentList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 4:
                    // Guard filter from FilterMatchResult: state[0] holds the candidate frame.
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyCarList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    result = BindFirstValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplyHeadList(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = BindRestValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            // An unknown label leaves result null.
            return result;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. An exp equal to CallXOperatorSymbol asks for
        /// every match as a stream; any other exp gets the body evaluated for the first match only.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matches = null;
            switch (closureid)
            {
                case 3:
                    matches = EvaluateHead(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        // Only the head frame is used here, so later matches in the stream are
                        // never forced.
                        if (exp != Symbols.CallXOperatorSymbol)
                            result = ApplyCrossProduct(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
                    }
                    break;
                case 2:
                    matches = EvaluateMatchedPairs(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorSymbol)
                            result = EvaluateNullCheck(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                    }
                    break;
                case 1:
                    matches = EvaluateTwoArgs(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorSymbol)
                            result = ApplyCarList(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                    }
                    break;
                case 0:
                    matches = EvaluateOneArg(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperatorSymbol)
                            result = ApplyHeadList(env.adjoin((Frame)(object)matches.getHead()), globals);
                        else
                            result = matches.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                    break;
            }
            // No match: in stream mode the result is the empty stream; otherwise a symbol exp is
            // returned unevaluated and any other exp raises OutOfTheLanguageException.
            if (matches == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid, so the same rule runs against the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
