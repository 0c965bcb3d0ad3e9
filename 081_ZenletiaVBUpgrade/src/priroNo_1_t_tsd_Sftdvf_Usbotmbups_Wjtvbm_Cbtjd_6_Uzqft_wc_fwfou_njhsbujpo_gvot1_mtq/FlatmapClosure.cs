/*
 * Matches expressions against patterns, with each step returning either a Frame of symbol bindings
 * for a match or KStream.theEmptyStream for a failure. One chain checks for a VbSubDecl functor
 * and binds Modifiers and Type. It then splits the string atom that follows into a CompName part
 * before a Literals.Marker character and an EventName part after it. Steps that can yield several
 * frames pass the rest of the input to numbered GenericInternalFunction continuations through
 * flatmap, so each frame from one step feeds the next. The fixed-length Bind methods fail unless
 * the list has exactly the expected number of elements.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    using RuntimeException = System.Exception;
    using Object = System.Object;

    [System.Serializable]
    public partial class FlatmapClosure : ClosureAtom {
        /// <summary>
        /// Starts from an empty frame and binds the six elements in order, so element 1 goes to
        /// NewMethodName and element 6 to NewEventHandlerType; a list of any other length yields no
        /// frame.
        /// </summary>
        public Flowable BindSixArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 6) {
                cframe = cframe.addBinding(new Binding(Symbols.NewMethodName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewSenderType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewSenderName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewEventParamType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewEventParamName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.NewEventHandlerType, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a five-element list with crossCons from the current values of NewMethodName,
        /// NewSenderType, NewEventParamType, NewEventHandlerType and
        /// RubyEventCorrectionLeaveTheSameArgs. It then applies the function bound to
        /// DefaultRubyEventMigrationFunNew to that list.
        /// </summary>
        public Flowable ApplyCrossProduct(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.DefaultRubyEventMigrationFunNew).apply(env.lookupVariable(Symbols.NewMethodName).crossCons(env.lookupVariable(Symbols.NewSenderType).crossCons(env.lookupVariable(Symbols.NewEventParamType).crossCons(env.lookupVariable(Symbols.NewEventHandlerType).crossCons(env.lookupVariable(Symbols.RubyEventCorrectionLeaveTheSameArgs).crossCons(Compound.nil))))), null, globals);
        }
        /// <summary>
        /// Matches only the head of the list from an empty frame; each resulting frame is handed,
        /// with the tail, to continuation 21. An empty list produces no results.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil) {
                Flowable results = DispatchFunctorForm(exp.car, cframe, env, globals);
                return results.flatmap(new GenericInternalFunction(this, 21, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a two-element list, binding the first element to TheComponentType and
        /// the second to TheArgs.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Symbols.TheComponentType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.TheArgs, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Every frame from the functor check is passed, together with the original expression, to
        /// continuation 20.
        /// </summary>
        public Flowable DispatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable results = null;
            results = CheckFunctorHead(exp, cframe, env, globals);
            return results.flatmap(new GenericInternalFunction(this, 20, exp, env, globals));
        }
        /// <summary>
        /// Binds the whole expression, not a part of it, to SubDecl.
        /// </summary>
        public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.SubDecl, exp));
            return cframe;
        }
        /// <summary>
        /// A null result from the helper means no match. Otherwise the result is cast to Compound,
        /// and only the elements after its head are matched further.
        /// </summary>
        public Flowable CheckFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null) {
                return BindLeadingPair(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least three elements: the first is bound to Modifiers and the second to Type.
        /// Running out earlier fails.
        /// </summary>
        public Flowable BindLeadingPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // The third element must match as a string atom; each frame it yields goes, with the
            // elements after it, to continuation 19.
            if (exp != Compound.nil) {
                Flowable results = DispatchStringAtom(exp.car, cframe, env, globals);
                return results.flatmap(new GenericInternalFunction(this, 19, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly three elements, bound in order to Args, Imps and Code.
        /// </summary>
        public Flowable BindTripleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Code, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Each frame from the string expansion is passed with the same atom to continuation 18.
        /// </summary>
        public Flowable DispatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable results = null;
            results = ExpandStringAtom(exp, cframe, env, globals);
            return results.flatmap(new GenericInternalFunction(this, 18, exp, env, globals));
        }
        public Flowable BindRawAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.SubName, exp));
            return cframe;
        }
        /// <summary>
        /// Any non-string atom fails; a string is matched as a list of its characters.
        /// </summary>
        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is StringAtom) {
                return ScanSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ScanSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the first Literals.Marker whose remainder matches and binds CompName to the
        /// characters before it. For [x, y, M, z], where M equals the marker, the skip fails at x
        /// and at y. It succeeds at M with CompName covering [x, y].
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame cframeIn = cframe;
            Flowable result = null;
            // This segment object is bound into the frame and then widened in place by setEnd as
            // the loop advances, so the binding always covers the characters skipped so far.
            SegmentAtom start = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, start));
            while (exp != Compound.nil) {
                if ((result = SkipMarkerElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The lazily evaluated promise 17 is interleaved with the first result and
                    // carries the current position, the segment start and the frame from before
                    // CompName was bound.
                    return result.interleave(new GenericPromise(this, 17, exp, iseg, cframeIn, env, globals));
                }
                exp = exp.cdr;
                start.setEnd(exp);
            }
            // Here exp is nil, so this call always returns the empty stream.
            return SkipMarkerElement(exp, cframe, env, globals);
        }
        public Flowable SkipMarkerElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Fails unless the current element equals the marker; on success, matching continues
            // just past it.
            if (exp != Compound.nil && exp.car.equalp(Literals.Marker)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return ProcessSequenceBody(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the rest of the characters and accepts them only if none equals the
        /// marker. In the [z] example the loop consumes z, the segment grows to [z], and the frame
        /// is returned.
        /// </summary>
        public Flowable ProcessSequenceBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result = null;
            Frame cframeIn = cframe;
            SegmentAtom start = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, start));
            while (exp != Compound.nil) {
                if ((result = ResolveStreamFrame(exp.car, cframeIn, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A singleton result's head becomes the frame for the next element; any other
                    // stream hands the remaining elements to continuation 16.
                    if (result.isSingletonStream()) {
                        cframeIn = (Frame)result.getHead();
                    } else {
                        return result.flatmap(new GenericInternalFunction(this, 16, exp, iseg, env, globals));
                    }
                } else {
                    // Reached when an element equals the marker, so exp is not nil and the match
                    // fails.
                    return ReturnFrameAtEnd(exp, cframe, env, globals);
                }
                start.setEnd(exp);
            }
            return ReturnFrameAtEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchMarkerFrame: a marker element fails, and any other element returns the
        /// frame unchanged.
        /// </summary>
        public Flowable ResolveStreamFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (MatchMarkerFrame(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only when all input has been consumed.
        /// </summary>
        public Flowable ReturnFrameAtEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchMarkerFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(Literals.Marker)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
    }
}
