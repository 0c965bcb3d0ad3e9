/*
 * Provides two guarded feature checks and two pattern matchers that work on s-expression terms,
 * frames and streams. EvaluateIfMatched and EvaluateMatchFlag each compare the head of the
 * OldTypeCompleteNameSymbol value with one type-name literal. Only when that literal matches do
 * they ask the switchable feature manager whether a feature is on. MatchArguments and
 * MatchSingleExpression each take a WfcObjectSymbol term and walk its arguments. A leading run of
 * AttributeListSymbol terms is bound to AttributesSymbol, the next three arguments go to
 * ActiveXFlagSymbol, ObjectTypeSymbol and NameSymbol, and whatever is left goes to RestSymbol.
 * Each matcher returns either a frame holding its bindings or KStream.theEmptyStream when there is
 * no match.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26 {
    public partial class MatchClosure2 : ClosureAtom {
        /// <summary>
        /// Looks up the function bound to IsDotNetTypeContainerWithoutAddSymbol and applies it to a
        /// one-element argument list built from the current DotNetTypeSymbol value, returning
        /// whatever that call yields.
        /// </summary>
        public Flowable EvaluateEmptySegment(Environment env, Globals globals) {
            return env.lookupVariable(WellKnownSymbols.IsDotNetTypeContainerWithoutAddSymbol).apply(env.lookupVariable(WellKnownSymbols.DotNetTypeSymbol).crossCons((Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// Extends the frame with DotNetTypeSymbol bound to exp and returns that frame; nothing
        /// here can fail, so the result is never the empty stream.
        /// </summary>
        public Flowable BindSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.DotNetTypeSymbol, exp));

                return cframe;
            }
        }
        /// <summary>
        /// Short-circuits: when MatchesPattern yields FALSE the feature manager is not consulted.
        /// Otherwise IsFeatureOnSymbol is run against the SwitchableFeatureManagerSymbol value,
        /// with the SwFeatureSsDataWidgetsSymbol value as its only argument, and that answer is
        /// returned.
        /// </summary>
        public Flowable EvaluateIfMatched(Environment env, Globals globals) {
            return MatchesPattern(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureSsDataWidgetsSymbol).crossCons((Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry point for matching a WfcObjectSymbol term; the real work starts in
        /// MatchCompoundTail.
        /// </summary>
        public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                return MatchCompoundTail(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Turns the stream result of MatchLiteral into a boolean, where any non-empty result
        /// counts as TRUE. Matching starts from PairFrame.nil, so no earlier bindings take part.
        /// </summary>
        public Flowable MatchesPattern(Environment env, Globals globals) {
            var p_0 = env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).getHead() as Sexp;
            Flowable isEvalSuccessfull;
            if (!((isEvalSuccessfull = MatchLiteral(p_0, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Compares expr with the SsdbGridTypeName atom using equalp; on success the unchanged
        /// frame serves as the single result.
        /// </summary>
        public Flowable MatchLiteral(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(VbUpgradeNameAtoms.SsdbGridTypeName)) {
                return KStream.theEmptyStream;
            }

            return cframe;
        }
        public Flowable MatchCompoundTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                // A null from wfeFunctorCheckExpression ends the match with the empty stream;
                // otherwise the cdr of the returned term, its argument list, is matched.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol)) != null) {
                    return MatchSequence(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Passes exp as both the segment start and the current position, so AttributesSymbol
        /// begins as an empty segment.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                return MatchSegmentLoop3(exp, exp, cframe, env, globals);
            }
        }
        public Flowable MatchSegmentLoop3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable inside;
            // iframe gathers the bindings made while matching elements, so each later element sees
            // the XSymbol binding left by the first. cframe holds only AttributesSymbol on top of
            // the caller's frame, and it is the frame that the three fixed slots extend.
            var iframe = cframe;
            // The same sgm object is bound and then widened by setEnd, so the binding in cframe
            // follows the growing segment without rebinding.
            var sgm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, sgm));
            while (exp != Compound.nil) {
                // The first argument that is not an accepted attribute list ends the segment
                // greedily, and it and the rest go to MatchThreeElements. Example: for (AL(a)
                // AL(a) f t n r), the two AL terms form the segment, f, t and n fill the three
                // slots, and r becomes the rest.
                if ((inside = MatchElement4(exp.car, iframe, env, globals)) == KStream.theEmptyStream) {
                    return MatchThreeElements(exp, cframe, env, globals);
                }

                exp = exp.cdr;
                // When an element matches in more than one way, flatmap hands every result to a
                // GenericInternalFunction continuation built from the remaining list, the segment
                // start, env and globals.
                if (!inside.isSingletonStream()) {
                    return inside.flatmap(new GenericInternalFunction(this, 148, new object[] { exp, iseg, env, globals }));
                }

                // Only a singleton result gets here, so its head is the one frame carried into the
                // next element.
                iframe = (Frame)inside.getHead();
                sgm.setEnd(exp);
            }

            // Reached when every argument was accepted into the segment; MatchThreeElements then
            // finds nothing left and yields the empty stream.
            return MatchThreeElements(exp, cframe, env, globals);
        }
        public Flowable MatchElement4(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                return MatchFunctorArgs(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Needs at least three arguments after the attribute segment, and each missing one gives
        /// the empty stream. Bindings are added in the order ActiveXFlagSymbol, ObjectTypeSymbol,
        /// NameSymbol.
        /// </summary>
        public Flowable MatchThreeElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }

                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(WellKnownSymbols.ObjectTypeSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }

                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }

                return BindRemainingSegment3(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds RestSymbol to the segment from exp to the end of the list, which is empty when
        /// exactly three arguments followed the attributes; this step never fails.
        /// </summary>
        public Flowable BindRemainingSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                // Only terms headed by AttributeListSymbol pass, and their argument list is
                // matched next.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)) != null) {
                    return MatchWithBinding(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// The first attribute list in a run finds XSymbol unbound and captures its arguments.
        /// Later lists in the same run receive that binding through iframe and must repeat those
        /// arguments exactly.
        /// </summary>
        public Flowable MatchWithBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(WellKnownSymbols.XSymbol)) != null) {
                return MatchSegmentBound(exp, cframe, env, globals);
            } else {
                return MatchSegmentInterleave2(exp, exp, cframe, env, globals);
            }
        }
        public Flowable MatchSegmentInterleave2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame iframe = cframe;
            Flowable inside;
            var sgm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, sgm));
            // CheckExhausted succeeds only at the end of the list, so the segment grows to cover
            // every argument and the frame is returned after the loop. Example: arguments (a b)
            // leave XSymbol holding the segment a b.
            while (exp != Compound.nil) {
                if (!((inside = CheckExhausted(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
                    return inside.interleave(new GenericPromise(this, 147, new object[] { exp, iseg, iframe, env, globals }));
                }

                exp = exp.cdr;
                sgm.setEnd(exp);
            }

            return CheckExhausted(exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the stored segment from start up to end and compares each element with exp using
        /// equalp. Example: with XSymbol holding a b, the list (a b) matches, (a) fails on running
        /// out, and (a b c) fails in CheckSequenceEnd.
        /// </summary>
        public Flowable MatchSegmentBound(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound end = null;
            Compound start = null;
            var sgm = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
            // A binding that is not a SegmentAtom throws an exception instead of failing the match
            // quietly.
            if ((sgm is SegmentAtom)) {
                var s = (SegmentAtom)sgm;
                end = s.getEnd();
                start = s.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            while (start != end) {
                if (exp != Compound.nil) {
                    if (!exp.car.equalp(start.car)) {
                        return KStream.theEmptyStream;
                    }
                } else {
                    return KStream.theEmptyStream;
                }

                start = start.cdr;
                exp = exp.cdr;
            }

            return CheckSequenceEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the list is fully consumed, returning the frame unchanged.
        /// </summary>
        public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp == Compound.nil) {
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Succeeds only on an empty list, returning the frame unchanged; any leftover element
        /// gives the empty stream.
        /// </summary>
        public Flowable CheckExhausted(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp == Compound.nil) {
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Same shape as EvaluateIfMatched, but gated by MatchFlagCheck and asking about the
        /// SwFeatureSsSplitterSymbol value.
        /// </summary>
        public Flowable EvaluateMatchFlag(Environment env, Globals globals) {
            return MatchFlagCheck(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureSsSplitterSymbol).crossCons((Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry point for the second WfcObjectSymbol matcher, which differs from MatchArguments
        /// only in how each attribute list's arguments are matched.
        /// </summary>
        public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                return MatchTailExpression(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Same as MatchesPattern, except that the literal compared is SsSplitterTypeName.
        /// </summary>
        public Flowable MatchFlagCheck(Environment env, Globals globals) {
            var p_0 = env.lookupVariable(WellKnownSymbols.OldTypeCompleteNameSymbol).getHead() as Sexp;
            Flowable isEvalSuccessfull;
            if (!((isEvalSuccessfull = MatchLiteralAlt(p_0, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
                return Globals.TRUE;
            } else {
                return Globals.FALSE;
            }
        }
        public Flowable MatchLiteralAlt(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!expr.equalp(VbUpgradeNameAtoms.SsSplitterTypeName)) {
                return KStream.theEmptyStream;
            }

            return cframe;
        }
        public Flowable MatchTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                // Same functor check as MatchCompoundTail, so only WfcObjectSymbol terms continue.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol)) != null) {
                    return MatchSegmentStart2(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
        public Flowable MatchSegmentStart2(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                return MatchSegmentLoopAlt(exp, exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Mirrors MatchSegmentLoop3. It builds a greedy AttributesSymbol segment of elements
        /// accepted by MatchElementAlt, then fills the three slots and the rest. Multiple results
        /// for an element continue through their own GenericInternalFunction continuation.
        /// </summary>
        public Flowable MatchSegmentLoopAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable inside;
            var iframe = cframe;
            var sgm = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, sgm));
            while (exp != Compound.nil) {
                if ((inside = MatchElementAlt(exp.car, iframe, env, globals)) == KStream.theEmptyStream) {
                    return MatchThreeElementsAlt(exp, cframe, env, globals);
                }

                exp = exp.cdr;
                if (!inside.isSingletonStream()) {
                    return inside.flatmap(new GenericInternalFunction(this, 144, new object[] { exp, iseg, env, globals }));
                }

                iframe = (Frame)inside.getHead();
                sgm.setEnd(exp);
            }

            return MatchThreeElementsAlt(exp, cframe, env, globals);
        }
        public Flowable MatchElementAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                return MatchFunctorArgsAlt(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Binds the same three slots and the rest as MatchThreeElements, failing when fewer than
        /// three arguments remain.
        /// </summary>
        public Flowable MatchThreeElementsAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }

                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(WellKnownSymbols.ObjectTypeSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }

                if (exp != Compound.nil) {
                    cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, exp.car));
                    exp = exp.cdr;
                } else {
                    return KStream.theEmptyStream;
                }

                return BindRemainingSegmentAlt(exp, exp, cframe, env, globals);
            }
        }
        public Flowable BindRemainingSegmentAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable MatchFunctorArgsAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
            {
                // Only terms headed by AttributeListSymbol pass to MatchWithBindingAlt.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)) != null) {
                    return MatchWithBindingAlt(((Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Branches, as MatchWithBinding does, on whether XSymbol is already bound in the frame,
        /// but sends the arguments to MatchSegmentBody or MatchSegment instead.
        /// </summary>
        public Flowable MatchWithBindingAlt(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(WellKnownSymbols.XSymbol)) != null) {
                return MatchSegmentBody(exp, cframe, env, globals);
            } else {
                return MatchSegment(exp, exp, cframe, env, globals);
            }
        }
    }
}
