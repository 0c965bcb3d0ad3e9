/*
 * Implements the rule-application steps of ConditionalAtom as pattern matchers over s-expressions
 * and environment variables. Most matchers share one shape. An entry method reads the head of a
 * variable. A functor check through WfeHelper.wfeFunctorCheckExpression keeps the argument list. A
 * Bind method then adds bindings to a fresh PairFrame.nil and returns that frame as the single
 * solution, or KStream.theEmptyStream when the match fails. The entry methods TryMatch,
 * MatchCurrentPattern, TryMatchEnvironment and MatchHeadOperand turn that result into Globals.TRUE
 * or Globals.FALSE and drop the frame, and the last three read z183669, which ApplyRule defines
 * before calling two of them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    public partial class ConditionalAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when AMHelper.isType accepts exp for type z182765. In that case the frame
        /// gains z183755 bound to exp and is returned as the one solution; otherwise the empty
        /// stream signals no match.
        /// </summary>
        public Flowable AddTypedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (AMHelper.isType(SymbolCatalog.z182765, exp, env, globals))
                cframe = cframe.addBinding(new Binding(SymbolCatalog.z183755, exp));
            else return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Tests the head of z183755 against the z182415 functor pattern starting from an empty
        /// frame. Any bindings found are thrown away, so callers learn only whether a match exists.
        /// </summary>
        public Flowable TryMatch(Environment env, Globals globals)
        {
            Sexp carg = env.lookupVariable(SymbolCatalog.z183755).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;
            // The comparison is by reference against KStream.theEmptyStream, so any other Flowable
            // returned counts as a match.
            if (!((flowable = MatchFunctorBody(carg, cframe, env, globals)) == (Flowable)KStream.theEmptyStream))
                return Globals.TRUE;
            flowable = PairFrame.nil; return Globals.FALSE;
        }
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retValue;
            // A null result from the functor check means exp does not carry z182415 and the match
            // fails. A non-null result is cast to Compound, and its cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182415)) != null)
            {
                retValue = MatchArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
            return retValue;
        }
        public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires a non-empty argument list whose first element is equalp to
            // KnownSymbols.TimeZoneInformationName. That marker is dropped and the rest is bound.
            // Example: (TimeZoneInformationName a b) binds m83760 to the segment (a b), while ()
            // or (x a) yield the empty stream.
            if (!(exp == Compound.nil || !exp.car.equalp(KnownSymbols.TimeZoneInformationName)))
                exp = exp.cdr;
            else return KStream.theEmptyStream;

            return BindSegment3(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m83760 to a SegmentAtom spanning all of exp and ending at Compound.nil, and
        /// returns the extended frame as the single solution.
        /// </summary>
        public Flowable BindSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m83760,
    new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts exactly one argument. Example: (a) binds m83742 to a, while () or (a b) give the
        /// empty stream. It always starts from an empty frame rather than a caller's.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m83742, exp.car));
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Copies the current value of m83742 into m82488 in env and returns whatever setVariable
        /// returns.
        /// </summary>
        public Flowable AssignLookupResult(Environment env, Globals globals)
        {
            return env.setVariable(SymbolCatalog.m82488,
    env.lookupVariable(SymbolCatalog.m83742));
        }
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // The length must be exactly 2. Example: (a b) binds m83672 to a and m83682 to b; any
            // other length gives the empty stream. The last cdr step leaves exp at nil and does
            // not change the result.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m83672,
    exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.m83682,
    exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines z183669 from ExpandHeadSegment and forces all its solutions first, because
        /// MatchCurrentPattern, MatchHeadOperand and the later lookups of z183669 all read it.
        /// </summary>
        public Flowable ApplyRule(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.z183669, ExpandHeadSegment(env,
    globals))).forceAllSolutions();
            // Guards run in order, and the first one that trips yields Globals.FALSE. The
            // MatchCurrentPattern result, continued through internal function 3 with env and
            // globals captured, must not be FALSE. z182397 applied to the m83712 part of z183669
            // must be FALSE. MatchHeadOperand must succeed. Only then is z182381 applied to the
            // z182771/m82530 result on z182371's value, consed onto a list holding
            // KnownSymbols.CommonDialogTypeName.
            Flowable result = MatchCurrentPattern(env, globals).flatmap(new GenericInternalFunction(
    this, 3, new Object[2]
        {
            env,
            globals
        })).getHead() == Globals.FALSE ? Globals.FALSE
            : env.lookupVariable(SymbolCatalog.z182397).apply(
                MUtils.the_sexecuting(SymbolCatalog.m83712, env.lookupVariable(SymbolCatalog.z183669)).crossCons(Compound.nil), null,
                globals).getHead() != Globals.FALSE ? Globals.FALSE
            : MatchHeadOperand(env,
    globals).getHead() == Globals.FALSE ? Globals.FALSE
            : env.lookupVariable(SymbolCatalog.z182381).apply(
                MUtils.the_sexecuting(SymbolCatalog.z182771,
                            env.lookupVariable(SymbolCatalog.m82530)).apply(
                                env.lookupVariable(SymbolCatalog.z182371).apply(
                                    MUtils.the_sexecuting(SymbolCatalog.m83712,
                                            env.lookupVariable(SymbolCatalog.z183669)).crossCons(
                                                Compound.nil), null,
                                        globals)
                                    .crossCons(Compound.nil), null,
                            globals).crossCons(
                                KnownSymbols.CommonDialogTypeName.crossCons(
                                    Compound.nil)),
                        null,
    globals);
            // A FALSE outcome falls back to the current value of m83682 in env; any other outcome
            // runs Execute.
            return result.getHead()
            == Globals.FALSE ? env.lookupVariable(SymbolCatalog.m83682)
            : Execute(env,
    globals);
        }
        /// <summary>
        /// Uses the same test shape as TryMatch, but on the head of z183669 with functor m82904.
        /// Only TRUE or FALSE survives; the bindings are dropped.
        /// </summary>
        public Flowable MatchCurrentPattern(Environment env, Globals globals)
        {
            Sexp carg = env.lookupVariable(SymbolCatalog.z183669).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;
            if (!((flowable = MatchWithFunctor(carg, cframe, env, globals)) == (Flowable)KStream.theEmptyStream))
                return Globals.TRUE;
            flowable = PairFrame.nil; return Globals.FALSE;
        }
        public Flowable MatchWithFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retValue;
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82904)) != null)
            {
                retValue = MatchBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
            return retValue;
        }
        public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Performs no arity or element checks, so any argument list matches, including the
            // empty one.
            return BindRestSegment2(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m82346 to the whole argument list as a segment. BindRemainder, BindSequenceSegment
        /// and BindAlternativeSegment bind the same name the same way, so the binding alone does
        /// not show which functor matched.
        /// </summary>
        public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82346,
    new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// A symbolic argument raises an error rather than failing the match. Only Globals.FALSE
        /// triggers the fallback test on z183669 through internal function 2; any other constant is
        /// returned unchanged. Example: TRUE comes back as TRUE without touching env.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                return TryMatchEnvironment(env, globals)
                    .flatmap(new GenericInternalFunction(
    this, 2, new Object[2]
        {
            env,
            globals
        }));
            }
            else
                return arg;
        }
        /// <summary>
        /// Tests the head of z183669 for functor z182923 and reduces the outcome to TRUE or FALSE,
        /// the same way TryMatch does.
        /// </summary>
        public Flowable TryMatchEnvironment(Environment env, Globals globals)
        {
            Sexp carg = env.lookupVariable(SymbolCatalog.z183669).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;
            if (!((flowable = MatchAnyFunctor(carg, cframe, env, globals)) == (Flowable)KStream.theEmptyStream))
                return Globals.TRUE;
            flowable = PairFrame.nil; return Globals.FALSE;
        }
        public Flowable MatchAnyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retValue;
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182923)) != null)
            {
                retValue = MatchAnyArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
            return retValue;
        }
        public Flowable MatchAnyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82346,
    new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// After the symbolic check, both branches return the same object, so the method returns
        /// arg itself and its only effect is that check.
        /// </summary>
        public Flowable SimplifyCondition(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
                return arg;
        }
        public Flowable MatchHeadOperand(Environment env, Globals globals)
        {
            // The value tested is not z183669 itself but z182371 applied to its m83712 part.
            // ApplyRule computes this same value again for its final call.
            Sexp carg = env.lookupVariable(SymbolCatalog.z182371).apply(
                    MUtils.the_sexecuting(SymbolCatalog.m83712,
                            env.lookupVariable(SymbolCatalog.z183669)).crossCons(
                                Compound.nil), null,
                        globals).getHead();
            Flowable flowable = null;
            Frame cframe = PairFrame.nil;
            if (!((flowable = InterleaveMatches(carg, cframe, env, globals)) == (Flowable)KStream.theEmptyStream))
                return Globals.TRUE;
            flowable = PairFrame.nil; return Globals.FALSE;
        }
        /// <summary>
        /// Runs the z182415 alternative at once and defers a second alternative as GenericPromise
        /// 1. The promise captures exp and the caller's frame, so the deferred branch starts from
        /// the same bindings. interleave merges the two streams, and MatchHeadOperand only checks
        /// whether the merged stream is empty.
        /// </summary>
        public Flowable InterleaveMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame tempCFrame = cframe;
            Flowable flowable = null;
            flowable = MatchAlternative(exp, cframe, env,
    globals);
            return flowable.interleave(new GenericPromise(
    this, 1, new Object[4]
        {
            exp,
            tempCFrame,
            env,
            globals
        }));
        }
        public Flowable DispatchMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Passes all arguments through unchanged to the m83560 functor matcher.
            return MatchSequence2(exp, cframe, env,
    globals);
        }
        public Flowable MatchSequence2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retValue;
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m83560)) != null)
            {
                retValue = MatchSequenceBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
            return retValue;
        }
        public Flowable MatchSequenceBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSequenceSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82346,
    new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable retValue;
            // Tests for the same functor as MatchFunctorBody (z182415), but binds the whole
            // argument list instead of requiring a TimeZoneInformationName marker.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182415)) != null)
            {
                retValue = MatchAlternativeBody(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
            return retValue;
        }
        public Flowable MatchAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAlternativeSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.m82346,
    new SegmentAtom(exp, Compound.nil)));
        }
    }
}
