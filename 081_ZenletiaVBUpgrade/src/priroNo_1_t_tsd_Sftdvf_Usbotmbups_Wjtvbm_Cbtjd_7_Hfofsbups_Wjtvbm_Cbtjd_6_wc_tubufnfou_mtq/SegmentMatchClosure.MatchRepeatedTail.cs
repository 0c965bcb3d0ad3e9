/*
 * Matches a list of input elements against a fixed pattern shape and returns a stream of
 * alternative frames of variable bindings. First, a leading run of elements that pass the
 * AttributeListMarkerSymbol check is bound as one segment. Next, a run passing the
 * ImplementsMarkerSymbol check is bound, then a single element as the statement, and everything
 * after it as a final segment. Each stage takes the remaining list and the frame so far, and
 * either hands off to the next stage or returns the empty stream to signal failure; a frame itself
 * serves as a successful result. Segments are SegmentAtom objects marking a start and an end
 * position within the same list; they are bound before their run is scanned and widened with
 * setEnd as elements are consumed. BuildMatcherStream separately assembles a result from values
 * looked up in the environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
    
    public partial class SegmentMatchClosure : ClosureAtom {
        /// <summary>
        /// Scans exp from the front while each element passes MatchElementExpression, binding the
        /// run under AttributesSymbol as a segment that starts at iseg. Each element is matched in
        /// the frame produced by the previous element, and lastCFrame starts as cframe without the
        /// segment binding. The frame handed on is cframe carrying the segment binding. When iseg
        /// is exp, for input (e1 e2 x) where e1 and e2 match and x does not, the segment spans (e1
        /// e2) and MatchSegmentTail receives (x).
        /// </summary>
        public Flowable MatchRepeatedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable elementStream = null;
            Frame lastCFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The binding is added before the loop, and setEnd below widens this same SegmentAtom
            // as elements are consumed.
            cframe = cframe.addBinding(new Binding(SymbolRegistry.AttributesSymbol, segment));
            while (exp != Compound.nil) {
                // An empty stream means the current element ends the run; the remaining list,
                // still including that element, goes to the next stage.
                if ((elementStream = MatchElementExpression(exp.car, lastCFrame, env, globals)) == KStream.theEmptyStream) {
                    return MatchSegmentTail(exp, cframe, env, globals);
                } else {
                    exp = exp.cdr;
                    // With exactly one resulting frame, the scan continues inline. With several,
                    // flatmap runs the rest of the match once per frame, carrying the
                    // already-advanced list, and the segment end is not updated on that path.
                    if (elementStream.isSingletonStream()) {
                        lastCFrame = (Frame)elementStream.getHead();
                    } else {
                        return elementStream.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                    }
                }
                segment.setEnd(exp);
            }
            // Reached only when every element matched, so the next stage sees the empty list and
            // MatchSequenceHead then fails for lack of a statement element.
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        public Flowable MatchElementExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchUnwrappedExpression(exp, cframe, env, globals);
        }
        public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The second run starts at the current position, so its segment begins empty at exp.
            return MatchOrderedSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as MatchRepeatedTail, but elements must pass CheckFunctorExpression and the
        /// run is bound under ImpsSymbol. The first non-matching element is passed on to
        /// MatchSequenceHead.
        /// </summary>
        public Flowable MatchOrderedSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable elementStream = null;
            Frame lastCFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpsSymbol, segment));
            while (exp != Compound.nil) {
                if ((elementStream = MatchElement(exp.car, lastCFrame, env, globals)) == KStream.theEmptyStream) {
                    return MatchSequenceHead(exp, cframe, env, globals);
                } else {
                    exp = exp.cdr;
                    if (elementStream.isSingletonStream()) {
                        lastCFrame = (Frame)elementStream.getHead();
                    } else {
                        return elementStream.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                }
                segment.setEnd(exp);
            }
            return MatchSequenceHead(exp, cframe, env, globals);
        }
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckFunctorExpression(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires at least one element: the first is bound under StmtSymbol and everything after
        /// it becomes the final segment; an empty list fails with the empty stream.
        /// </summary>
        public Flowable MatchSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.StmtSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The segment runs from exp to nil, covering the whole rest of the list, and the
            // extended frame is the successful result.
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A non-null result from the helper is treated as a compound whose cdr, the elements
            // after its head, is matched; a null result fails this element.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarkerSymbol)) != null) {
                return MatchIfBound(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchIfBound(Compound exp, Frame cframe, Environment env, Globals globals) {
            // If ImpSymbol already has a value in this frame, the arguments must repeat that
            // segment exactly; otherwise a new segment is bound to them.
            if (cframe.getValue(SymbolRegistry.ImpSymbol) != null) {
                return MatchBoundSegment(exp, cframe, env, globals);
            } else {
                return MatchInterleavedSegment(exp, exp, cframe, env, globals);
            }
        }
        public Flowable MatchInterleavedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame lastCFrame = cframe;
            Flowable endStream = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.ImpSymbol, segment));
            // The end test only succeeds on the empty list, so the segment widens one element at a
            // time until the list is exhausted and then covers all of it. For (a b), the end moves
            // to (b), then to nil, and the frame holding the binding is returned.
            while (exp != Compound.nil) {
                if ((endStream = MatchEndOfInput(exp, cframe, env, globals)) == KStream.theEmptyStream) {
                    exp = exp.cdr;
                    segment.setEnd(exp);
                } else {
                    return endStream.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, lastCFrame, env, globals }));
                }
            }
            return MatchEndOfInput(exp, cframe, env, globals);
        }
        public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound end = null;
            Compound start = null;
            // The first value of the existing binding must be a SegmentAtom; anything else raises
            // an exception.
            Sexp bind = cframe.getBinding(SymbolRegistry.ImpSymbol).firstValue();
            if (bind is SegmentAtom) {
                SegmentAtom seg = (SegmentAtom)bind;
                end = seg.getEnd();
                start = seg.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Walks the bound segment from start up to end, comparing each of its elements with
            // the next input element by equalp. A mismatch, or input running out first, fails. For
            // a segment (a b) and input (a b c), both elements match and (c) is left over.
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
            // The input must end exactly where the segment did, so the leftover (c) in that
            // example fails.
            return MatchEndOfSegment(exp, cframe, env, globals);
        }
        public Flowable MatchEndOfSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEndOfInput(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchUnwrappedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListMarkerSymbol)) != null) {
                return MatchOptionalSegment(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchOptionalSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same choice as MatchIfBound, keyed on AttSymbol: reuse an existing segment binding
            // or bind a new one.
            if (cframe.getValue(SymbolRegistry.AttSymbol) != null) {
                return MatchBoundSegmentExact(exp, cframe, env, globals);
            } else {
                return MatchSegmentGreedy(exp, exp, cframe, env, globals);
            }
        }
        public Flowable MatchSegmentGreedy(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame lastCFrame = cframe;
            Flowable endStream = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.AttSymbol, segment));
            // As in MatchInterleavedSegment, the segment extends to the end of the list and the
            // frame with the AttSymbol binding is returned.
            while (exp != Compound.nil) {
                if ((endStream = MatchEmptyEnd(exp, cframe, env, globals)) == KStream.theEmptyStream) {
                    exp = exp.cdr;
                    segment.setEnd(exp);
                } else {
                    return endStream.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, lastCFrame, env, globals }));
                }
            }
            return MatchEmptyEnd(exp, cframe, env, globals);
        }
        public Flowable MatchBoundSegmentExact(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound end = null;
            Compound start = null;
            Sexp bind = cframe.getBinding(SymbolRegistry.AttSymbol).firstValue();
            if (bind is SegmentAtom) {
                SegmentAtom seg = (SegmentAtom)bind;
                end = seg.getEnd();
                start = seg.getStart();
            } else {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // Same element-by-element equalp comparison as MatchBoundSegment, against the segment
            // bound under AttSymbol, followed by the same exact-end check.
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
            return MatchEndAfterSegment(exp, cframe, env, globals);
        }
        public Flowable MatchEndAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up each named value in env and nests them. The StmtSymbol value is consed onto
        /// nil, the AttributesSymbol value is appended before that, and the ArgsSymbol value is
        /// consed on the front. The function bound to SetPropertyMarkerSymbol is applied to that
        /// list, and the SegmentSymbol function is applied to a one-element list holding its
        /// result.
        /// </summary>
        public Flowable BuildMatcherStream(Environment env, Globals globals) {
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossAppend(env.lookupVariable(SymbolRegistry.StmtSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
    }
}
