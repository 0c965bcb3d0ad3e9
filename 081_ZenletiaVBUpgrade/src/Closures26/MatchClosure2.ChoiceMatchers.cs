/*
 * Pattern-matching steps for one compiled match closure, where each method tests part of a list
 * expression and returns either a binding frame as a single successful result or the empty stream
 * for no match. Functor checks (attribute list, object, constructor) strip the head symbol and
 * pass the argument list to a list matcher. The segment variable X is either bound from scratch,
 * or, if already bound, compared element by element against the input. A constructor element is
 * bound to the type variable and accepted only if a looked-up predicate procedure does not return
 * FALSE.
 */
namespace Zenletia.VBUpgrade.Closures26 {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    public partial class MatchClosure2 : ClosureAtom {
        /// <summary>
        /// Binds S0 to the whole remaining list, as a segment running from exp to nil; the
        /// assignment's value, the extended frame, is the success result.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// A null result from the functor check means exp is not a call of the expected functor, so
        /// the match fails with no bindings.
        /// </summary>
        public Flowable MatchFunctorSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)) != null) {
                return MatchSegmentSequence2(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A segment variable seen before must match its earlier value exactly; otherwise a fresh
        /// segment is bound here.
        /// </summary>
        public Flowable MatchSegmentSequence2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (cframe.getValue(WellKnownSymbols.XSymbol) != null) {
                return MatchBoundSegment6(exp, cframe, env, globals);
            }
            else {
                return MatchSegmentGreedy(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// The segment starts empty (start and end both at iseg) and its end moves one cell per
        /// pass, so X always covers the elements already consumed.
        /// </summary>
        public Flowable MatchSegmentGreedy(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame originalFrame = cframe;
            Flowable v = null;
            // The frame holds this same SegmentAtom object, so setEnd further down also changes
            // what X is bound to in cframe.
            SegmentAtom vseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, vseg));
            while (exp != Compound.nil) {
                // Success is interleaved with a deferred promise that captures originalFrame, the
                // frame without X, so other results are produced lazily rather than all at once.
                if ((v = CheckSequenceEnd2(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return v.interleave(new GenericPromise(this, 38, new object[] {
                            exp,
                            iseg,
                            originalFrame,
                            env,
                            globals}));
                }
                exp = exp.cdr;
                vseg.setEnd(exp);
            }
            // For (a b c) the loop moves the end to (b c), (c) and nil, so this call sees nil and
            // returns the frame with X bound to a b c.
            return CheckSequenceEnd2(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Reads the segment's start and end cells and walks that span, so its length decides how
        /// many input elements are consumed.
        /// </summary>
        public Flowable MatchBoundSegment6(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound vendseg = null;
            Compound vstartseg = null;
            Sexp varvalue = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
            SegmentAtom vsegment;
            // Any non-segment value of X is a corrupt binding and throws rather than failing
            // quietly.
            if (varvalue is SegmentAtom) {
                vsegment = ((SegmentAtom)varvalue);
                vendseg = vsegment.getEnd();
                vstartseg = vsegment.getStart();
            }
            else {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // With X bound to a b and input (a b c), both elements compare equal under equalp,
            // leaving (c) for FinishMatch.
            while (vstartseg != vendseg) {
                if ((exp != Compound.nil)) {
                    if (!exp.car.equalp(vstartseg.car)) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
                vstartseg = vstartseg.cdr;
                exp = exp.cdr;
            }
            // The whole input must be consumed; leftover elements such as (c) make the match fail.
            return FinishMatch(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only at the end of the list, returning the frame itself as the single result.
        /// </summary>
        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same end-of-list rule as FinishMatch, used by the fresh-segment path.
        /// </summary>
        public Flowable CheckSequenceEnd2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchChoice(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol)) != null) {
                return MatchChoiceItems(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments: the first is bound to the ActiveX flag and the second must
        /// be a constructor element.
        /// </summary>
        public Flowable MatchChoiceItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                // Each frame the element match yields is passed on, together with the remaining
                // items, env and globals, to further matching through flatmap.
                return MatchSingleElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 37, new object[] {
                        exp.cdr,
                        env,
                        globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first element to Name and every remaining element to Rest; an empty list
        /// fails.
        /// </summary>
        public Flowable MatchPrefixedList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment42(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment42(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Only a constructor call is accepted; its argument list goes to MatchSingleItem.
        /// </summary>
        public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol)) != null) {
                return MatchSingleItem(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly one argument is required; an empty list or any second argument fails.
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return ResolveMatchResult(BindCurrentElement(exp.car, cframe, env, globals), env, globals);
            }
        }
        
        /// <summary>
        /// The frame is accepted or rejected by the result of a predicate procedure evaluated in an
        /// environment that sees the new bindings.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
            Flowable matchexpr;
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            else {
                matchexpr = null;
                // The frame is adjoined to env so the predicate lookup can see the type variable
                // just bound.
                matchexpr = ApplyCrossCons(env.adjoin(((Frame)matchresult)), globals);
                if ((matchexpr == KStream.theEmptyStream)) {
                    matchexpr = KStream.theEmptyStream;
                }
                else {
                    // A single answer is a yes-or-no test: FALSE rejects the match, and any other
                    // value keeps the original frame rather than the predicate's value.
                    if (matchexpr.isSingletonStream()) {
                        if ((matchexpr == Globals.FALSE)) {
                            matchexpr = KStream.theEmptyStream;
                        }
                        else {
                            matchexpr = matchresult;
                        }
                    }
                    else {
                        // Several answers are each mapped through a function that carries the
                        // original frame.
                        matchexpr = matchexpr.flatmap(new GenericInternalFunction(this, 36, new object[] {
                                matchresult}));
                    }
                }
                return matchexpr;
            }
        }
        
        /// <summary>
        /// Looks up the predicate procedure and the bound type value, and calls the procedure with
        /// an argument list built by crossCons from that value and nil.
        /// </summary>
        public Flowable ApplyCrossCons(Environment env, Globals globals) {
            return env.lookupVariable(WellKnownSymbols.IsDotNetControlToIntrinsicInContainerSymbol).apply(env.lookupVariable(WellKnownSymbols.DotNetTypeSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the element to the type variable; the extended frame is the success result.
        /// </summary>
        public Flowable BindCurrentElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.DotNetTypeSymbol, exp));
            return cframe;
        }
    }
}
