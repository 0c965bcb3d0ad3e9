/*
 * Matches list expressions against patterns that use segment variables, and produces streams of
 * binding frames. Each matcher returns one of three results: the extended frame,
 * KStream.theEmptyStream for failure, or a stream built with flatmap or interleave. Continuation
 * objects in those streams (GenericInternalFunction, GenericPromise) carry the remaining list, env
 * and globals. A SegmentAtom marks a start cell and an end cell of one list. An unbound segment is
 * bound and widened in place, while a bound one must be repeated element by element. The terminal
 * helpers accept a frame only once the input is used up, and two builders apply looked-up values
 * to lists they assemble.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
    public partial class SegmentMatchClosure : ClosureAtom {
        /// <summary>
        /// Succeeds only when exp is exactly the run of elements X is already bound to, with
        /// nothing after it. For example, with X covering (a b), the input (a b) yields cframe,
        /// while (a b c) and (a) both yield the empty stream.
        /// </summary>
        public Flowable MatchBoundSegment2(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound eseg = null;
            Compound firstSeg = null;
            // X must already be bound in cframe; any value other than a SegmentAtom is rejected
            // with an exception.
            Sexp tmpSexp0 = cframe.getBinding(SymbolCatalog.X).firstValue();
            SegmentAtom seg;
            if((tmpSexp0 is SegmentAtom)) {
                seg = (SegmentAtom)tmpSexp0;
                eseg = seg.getEnd();
                firstSeg = seg.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The end cell is compared by reference, so the loop stops only on reaching the
            // identical cell, which must be a tail of the start list.
            while((firstSeg != eseg)) {
                if((exp != Compound.nil)) {
                    // Elements are compared with equalp, and the first mismatch fails the whole
                    // match.
                    if(!(exp.car.equalp(firstSeg.car))) {
                        return KStream.theEmptyStream;
                    }
                } else {
                    return KStream.theEmptyStream;
                }
                firstSeg = firstSeg.cdr;
                exp = exp.cdr;
            }
            // The segment prefix matched, so TerminateMatch now requires that no input is left
            // over.
            return TerminateMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Ends a match: the frame is the result only when exp is Compound.nil, and any leftover
        /// elements mean failure.
        /// </summary>
        public Flowable TerminateMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable TerminateMatchSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes only the argument list (the cdr) on when the functor check returns non-null. A
        /// null result from the check means no match.
        /// </summary>
        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AttributeListKeyword)) != null)) {
                return MatchSegmentBinding(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Chooses by whether X already has a value: a bound X must be matched as a repeat, and an
        /// unbound X is bound fresh.
        /// </summary>
        public Flowable MatchSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((cframe.getValue(SymbolCatalog.X) != null)) {
                return MatchKnownSegmentPrefix(exp, cframe, env, globals);
            } else {
                // exp is passed as both the list and the segment start, so the new segment begins
                // empty.
                return MatchUnboundSegment(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds X to a segment and widens it one element per step. The SegmentAtom placed in the
        /// frame is the same object whose end is moved by setEnd, so the binding grows in place.
        /// </summary>
        public Flowable MatchUnboundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame saveFrame = cframe;
            Flowable result = null;
            // With iseg and exp equal, the segment starts empty; for the input (a b), its end
            // moves to (b) and then to nil.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.X, seg));
            while((exp != Compound.nil)) {
                // Tries to finish the match at each split point. On success, the promise keeps
                // exp, iseg and the frame as received, so later splits can be produced from the
                // same starting bindings.
                if((result = CompleteSegmentMatch(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 48, new object[] {
                                exp,
                                iseg,
                                saveFrame,
                                env,
                                globals}));
                } else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Reached with exp at nil, so the segment now covers all of the input.
            return CompleteSegmentMatch(exp, cframe, env, globals);
        }

        /// <summary>
        /// Same check as MatchBoundSegment2, ending with TerminateSegmentMatch: the input must
        /// repeat the bound X segment and then stop.
        /// </summary>
        public Flowable MatchKnownSegmentPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound eseg = null;
            Compound firstSeg = null;
            Sexp tmpSexp0 = cframe.getBinding(SymbolCatalog.X).firstValue();
            SegmentAtom seg;
            if((tmpSexp0 is SegmentAtom)) {
                seg = (SegmentAtom)tmpSexp0;
                eseg = seg.getEnd();
                firstSeg = seg.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while((firstSeg != eseg)) {
                if((exp != Compound.nil)) {
                    if(!(exp.car.equalp(firstSeg.car))) {
                        return KStream.theEmptyStream;
                    }
                } else {
                    return KStream.theEmptyStream;
                }
                firstSeg = firstSeg.cdr;
                exp = exp.cdr;
            }
            return TerminateSegmentMatch(exp, cframe, env, globals);
        }

        public Flowable TerminateSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable CompleteSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Builds a list from the innermost tail outward, ending in Compound.nil, and applies the
        /// VbPropertyKeyword value to it with a null second argument. The outer list holds
        /// PropMods, Attributes, Header, P1, the sub-declaration form and P2. The inner list holds
        /// Modifiers, TypeKeyword, Name, Args, Attributes, the Segment result and Rest. Single
        /// values are joined with crossCons and segment variables with crossAppend.
        /// </summary>
        public Flowable CreateSegmentMatcher(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.VbPropertyKeyword).apply(env.lookupVariable(SymbolCatalog.PropMods).crossCons(env.lookupVariable(SymbolCatalog.Attributes).crossAppend(env.lookupVariable(SymbolCatalog.Header).crossCons(env.lookupVariable(SymbolCatalog.P1).crossAppend(env.lookupVariable(SymbolCatalog.VbSubDeclKeyword).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.Attributes).crossAppend(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.P2).crossAppend(Compound.nil)))))), null, globals);
        }

        /// <summary>
        /// Starts a fresh frame from PairFrame.nil and needs at least two elements. The first
        /// element is bound to Modifiers, and the second is matched with BindSingleValue. Each
        /// resulting frame is then passed, together with the tail, to the continuation; a list of
        /// zero or one elements gives no match.
        /// </summary>
        public Flowable MatchPairSequence(Compound exp, Environment env, Globals globals) {
            Frame aenv = PairFrame.nil;
            if((exp != Compound.nil)) {
                aenv = aenv.addBinding(new Binding(SymbolCatalog.Modifiers, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if((exp != Compound.nil)) {
                return ChainMatchResult(BindSingleValue(exp.car, aenv, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 46, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the head with MatchStringAtom and hands each resulting frame, with the tail, to
        /// the continuation. An empty list fails.
        /// </summary>
        public Flowable MatchSequenceElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp != Compound.nil)) {
                return MatchStringAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 45, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Args to the first element, then matches the rest with a segment that starts empty.
        /// </summary>
        public Flowable MatchSequenceWithHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily grows the Attributes segment over leading elements that each match on their
        /// own. For example, with (x y z) where x and y match and z does not, Attributes covers (x
        /// y) and MatchRemainingElements gets (z).
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            Frame saveFrame = cframe;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Attributes, seg));
            while((exp != Compound.nil)) {
                // Elements are matched against saveFrame, which is threaded forward while each
                // match yields one frame.
                if((result = MatchSingleElement(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if(result.isSingletonStream()) {
                        saveFrame = ((Frame)result.getHead());
                    } else {
                        // When an element gives several frames, looping stops and each frame
                        // continues through the continuation with the advanced list and the
                        // segment start.
                        return result.flatmap(new GenericInternalFunction(this, 44, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                } else {
                    return MatchRemainingElements(exp, cframe, env, globals);
                }
                // exp has already moved past the matched element, so the segment end now includes
                // it.
                seg.setEnd(exp);
            }
            // When every element was absorbed, exp is nil here. MatchRemainingElements rejects an
            // empty list, so at least one element must stay outside the segment.
            return MatchRemainingElements(exp, cframe, env, globals);
        }

        public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorBody(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head with MatchExpressionPair and continues with the tail for each resulting
        /// frame. An empty list fails.
        /// </summary>
        public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp != Compound.nil)) {
                return MatchExpressionPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 43, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest to everything from exp to the end of the list and always succeeds. For
        /// example, (p q) gives Rest covering (p q), and nil gives an empty segment.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs two continuation stages in order: each frame from DispatchExpressionMatch goes
        /// through the first function, and every frame it yields goes through the second, which
        /// also receives exp.
        /// </summary>
        public Flowable MatchExpressionPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable ping = null;
            ping = DispatchExpressionMatch(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 41, new object[] {
                        env,
                        globals}));
            return ping.flatmap(new GenericInternalFunction(this, 42, new object[] {
                        exp,
                        env,
                        globals}));
        }

        /// <summary>
        /// Always succeeds, returning the frame extended with Implements bound to exp.
        /// </summary>
        public Flowable BindSingleValue2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Implements, exp));
            return cframe;
        }

        /// <summary>
        /// Applies the EqualQuery value to the two-element list (MemberName1 MemberName2).
        /// </summary>
        public Flowable BuildSimpleRule(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.MemberName1).crossCons(env.lookupVariable(SymbolCatalog.MemberName2).crossCons(Compound.nil)), null, globals);
        }

        public Flowable DispatchExpressionMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchExpressionInterleaved(exp, cframe, env, globals);
        }

        /// <summary>
        /// Merges the MatchRepeatText results with those of a promise. The promise holds the same
        /// exp and the frame as received, so both sets of results start from the same bindings.
        /// </summary>
        public Flowable MatchExpressionInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame saveFrame = cframe;
            Flowable r1 = null;
            r1 = MatchRepeatText(exp, cframe, env, globals);
            return r1.interleave(new GenericPromise(this, 39, new object[] {
                        exp,
                        saveFrame,
                        env,
                        globals}));
        }

        public Flowable DispatchSegmentMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentAtom2(exp, cframe, env, globals);
        }

        /// <summary>
        /// Only a SegmentAtom can match; its elements are then matched as a list. Any other
        /// expression fails.
        /// </summary>
        public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp is SegmentAtom)) {
                return MatchSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the head with DispatchListMatch. The continuation receives the tail and the
        /// whole list, and an empty segment fails.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp != Compound.nil)) {
                return DispatchListMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 38, new object[] {
                            exp.cdr,
                            exp,
                            env,
                            globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Every element must match in turn, with a single resulting frame threaded through
        /// saveFrame. A stream of several frames hands the advanced list to the continuation
        /// instead.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            Frame saveFrame = cframe;
            while((exp != Compound.nil)) {
                if((result = DispatchSingleMatch(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if(result.isSingletonStream()) {
                        saveFrame = ((Frame)result.getHead());
                        continue;
                    } else {
                        return result.flatmap(new GenericInternalFunction(this, 37, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                } else {
                    // An element failed with input still left, so FinishListMatch gives the empty
                    // stream.
                    return FinishListMatch(exp, cframe, env, globals);
                }
            }
            return FinishListMatch(exp, cframe, env, globals);
        }

        public Flowable DispatchSingleMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchText(exp, cframe, env, globals);
        }

        public Flowable DispatchListMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchWordText(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds with the frame only after the whole list was consumed.
        /// </summary>
        public Flowable FinishListMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
            if((exp == Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
    }
}
