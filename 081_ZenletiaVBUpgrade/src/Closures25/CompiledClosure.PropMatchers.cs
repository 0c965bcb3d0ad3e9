/*
 * Matches nested s-expression forms against functor markers from SymbolRegistry. Each matcher
 * returns a stream of frames, one frame per way the input matched, and the empty stream when
 * nothing matched. Form matchers check the head with WfeHelper.wfeFunctorCheckExpression and pass
 * the argument list on. Segment scanners try each split of a list, binding the prefix to a segment
 * variable (S0 to S5) and matching the rest from the split point, while the tail binders bind a
 * whole remaining list to S4 or S10. The goto matcher stores its single argument under XSymbol,
 * and three argument checkers succeed only when their lone argument equals that stored value, so
 * that binding must be in the frame before they run. Continuations are GenericInternalFunction and
 * GenericPromise objects built with this instance, a numeric id and the values they need.
 */
namespace Zenletia.VBUpgrade.Closures25 {
    
    
    public partial class CompiledClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Succeeds only on a one-element argument list whose element is equalp to the value bound
        /// to XSymbol in the frame, for example (L) when XSymbol is bound to L. It adds no
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nil and cdr tests come first and short-circuit, so the frame lookup runs only
            // for a list of exactly one element.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && cframe.getBinding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))) {
                // A Frame is returned where a Flowable is expected, so on success the unchanged
                // frame itself is the result.
                return cframe;
            }
            else {
                // The empty stream is the single failure value; the scanners compare results to it
                // by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an expression headed by GotoMarker and checks its arguments against the current
        /// XSymbol binding, without binding anything new.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper returns null when the expression fails the functor check; otherwise its
            // result is cast to Compound below, and the cdr drops the head so only the arguments
            // remain.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.GotoMarker);
            if ((exp != null)) {
                return this.MatchGotoArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchBoundSymbolArgs: the argument list must hold exactly one element, and
        /// that element must equal the value already bound to XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && cframe.getBinding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for a PropGetMarker form: the head is checked, then the argument list goes to the
        /// segment scan through MatchPropGetBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropGetForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.PropGetMarker);
            if ((exp != null)) {
                return this.MatchPropGetBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with the segment start and the current position both at the head of the
        /// list, so the first split tried gives an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropGetBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ScanPropGetSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each split point of the list, binding the prefix to S1 and requiring the remainder
        /// to be exactly one Seq form. For (a b (seq ...)) the splits at a and b fail because more
        /// than one element is left, and at (seq ...) the match runs with S1 bound to (a b). Stops
        /// at the first split that yields results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPropGetSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame passed in before cframe is reassigned with the segment binding; that
            // earlier frame is what the promise is given.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame496 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment runs from iseg up to but not including exp; since both start equal, it
            // begins empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds the same seg object that setEnd later extends, so the bound prefix
            // grows as the scan moves right.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S1, seg));
            // An empty argument list skips the loop and goes straight to the final attempt.
            for (
            ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            ) {
                // Each try matches from the current position, with the prefix before it already
                // bound in cframe.
                result = this.MatchSingleSeq(exp, cframe, env, globals);
                if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // At the first non-empty result, the found frames are interleaved with a
                    // GenericPromise (id 37) given the current position, the segment start, the
                    // frame from before the binding, env and globals, and the scan returns.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 37, new object[] {
                                exp,
                                iseg,
                                tmpFrame496,
                                env,
                                globals}));
                }
                else {
                    // On failure the split moves one element right and the segment end follows, so
                    // the bound prefix gains that element.
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Reached only when exp is nil; MatchSingleSeq returns the empty stream for nil, so
            // this last try yields no match.
            return this.MatchSingleSeq(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains, and then matches that element as a Seq
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSeq(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A nil list or one with more than one element fails here without looking at the
            // elements.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchSeqForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for a SeqMarker form; its argument list is scanned with the S2 segment variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.SeqMarker);
            if ((exp != null)) {
                return this.MatchSeqBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S2 scan with an empty prefix at the head of the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ScanSeqSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same split scan as ScanPropGetSegment, but the prefix goes to S2 and the remainder must
        /// start with a goto form. The first split where MatchGotoThenRest gives results ends the
        /// loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSeqSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frame from before the S2 binding, handed to the promise below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame495 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Adds the S2 binding to cframe; each split attempt in the loop reuses this frame,
            // because seg is extended in place and the binding is not rebuilt.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S2, seg));
            for (
            ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            ) {
                // MatchGotoThenRest needs at least one element left, and that element must be a
                // one-argument goto form.
                result = this.MatchGotoThenRest(exp, cframe, env, globals);
                if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Found results are interleaved with a GenericPromise (id 36) holding the
                    // split position, segment start and the earlier frame.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, new object[] {
                                exp,
                                iseg,
                                tmpFrame495,
                                env,
                                globals}));
                }
                else {
                    // Moving past the element just tried also extends the S2 prefix by that
                    // element.
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Here exp is nil, and MatchGotoThenRest returns the empty stream for nil.
            return this.MatchGotoThenRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element as a goto form, which binds XSymbol to its target, then
        /// flatmaps each resulting frame through a GenericInternalFunction (id 35) holding the rest
        /// of the list, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // flatmap runs the continuation only on frames from a successful goto match, so a
                // failed head gives no results.
                return this.MatchGotoBinding(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S3 label scan with an empty prefix at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ScanLabelSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split scan binding the prefix to S3 and requiring the remainder to start with a label
        /// form whose argument equals the XSymbol value. For (a (label L) ...) with XSymbol bound
        /// to L, the split at a fails and the split at (label L) succeeds with S3 bound to (a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanLabelSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frame passed in, kept before the S3 binding for the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame494 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The S3 binding shares seg, so later setEnd calls change the prefix it reports.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S3, seg));
            for (
            ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            ) {
                // MatchLabelThenRest reads the XSymbol binding, so a goto binding must already be
                // in cframe when this scan runs.
                result = this.MatchLabelThenRest(exp, cframe, env, globals);
                if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Results are interleaved with a GenericPromise (id 34) given the split
                    // position, segment start and the frame from before S3.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 34, new object[] {
                                exp,
                                iseg,
                                tmpFrame494,
                                env,
                                globals}));
                }
                else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // With exp at nil, MatchLabelThenRest returns the empty stream, so this try never
            // matches.
            return this.MatchLabelThenRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Checks the first element as a label form against XSymbol, then flatmaps each frame
        /// through a GenericInternalFunction (id 33) holding the rest of the list, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // MatchLabelForm adds no bindings, so the frames passed on are the ones it was
                // given.
                return this.MatchLabelForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the whole list to S4 by passing it as both the current position and the segment
        /// start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindLabelTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S4 to a segment from exp up to nil, that is, every remaining element, and
            // returns the extended frame. An empty list binds an empty segment, and this never
            // fails.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S4, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Entry for a LabelMarker form; its arguments must match the value bound to XSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.LabelMarker);
            if ((exp != null)) {
                return this.MatchLabelArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same test as MatchBoundSymbolArgs: exactly one argument, equalp to the frame's XSymbol
        /// value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && ((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && cframe.getBinding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.XSymbol).firstValue().equalp(exp.car)))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for a GotoMarker form that binds XSymbol rather than comparing against it, unlike
        /// MatchGotoForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.GotoMarker);
            if ((exp != null)) {
                return this.BindGotoTarget(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and binds XSymbol to it; (goto L) gives a frame with
        /// XSymbol bound to L. An empty or longer argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGotoTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // addBinding's result is used as the new frame; the label and goto argument
                // checkers later compare against this value.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.XSymbol, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry for a PropertyMarker form; its arguments are scanned with the S0 segment variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.PropertyMarker);
            if ((exp != null)) {
                return this.MatchPropertyBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S0 scan with an empty prefix at the head of the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ScanPropertySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split scan binding the prefix to S0 and requiring the remainder to start with an element
        /// that EvaluateAssertForm accepts; it stops at the first split that gives results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPropertySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frame from before the S0 binding, handed to the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame497 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S0 shares seg, so the prefix it holds grows as the loop advances.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S0, seg));
            for (
            ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            ) {
                // MatchAssertThenRest fails on nil and otherwise tries the first remaining
                // element.
                result = this.MatchAssertThenRest(exp, cframe, env, globals);
                if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // On the first non-empty result, the frames are interleaved with a
                    // GenericPromise (id 32) holding the split position, segment start and the
                    // earlier frame.
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 32, new object[] {
                                exp,
                                iseg,
                                tmpFrame497,
                                env,
                                globals}));
                }
                else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // exp is nil here, and MatchAssertThenRest returns the empty stream for nil.
            return this.MatchAssertThenRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Evaluates the first element through EvaluateAssertForm, then flatmaps each resulting
        /// frame through a GenericInternalFunction (id 31) holding the rest of the list, env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The rest of the list is captured before the call, so the continuation sees the
                // elements after the one checked here.
                return this.EvaluateAssertForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S5 scan with an empty prefix at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropLetList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ScanPropLetSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Split scan binding the prefix to S5 and requiring the remainder to start with a
        /// PropLetMarker form; it stops at the first split that gives results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanPropLetSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Frame passed in, kept before the S5 binding for the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrame498 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // S5 holds seg, which setEnd later extends in place.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S5, seg));
            for (
            ; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); 
            ) {
                // Each try checks the element at the current position as a PropLetMarker form.
                result = this.MatchPropLetThenRest(exp, cframe, env, globals);
                if ((result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 30, new object[] {
                                exp,
                                iseg,
                                tmpFrame498,
                                env,
                                globals}));
                }
                else {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Called only with exp at nil, where MatchPropLetThenRest returns the empty stream.
            return this.MatchPropLetThenRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the first element as a PropLetMarker form, then flatmaps each frame through a
        /// GenericInternalFunction (id 29) holding the rest of the list, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropLetThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // A nil list fails before any element is checked.
                return this.MatchPropLetForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the whole list to S10 by using it as both the current position and the segment
        /// start.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropLetTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.BindPropLetTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPropLetTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S10 to everything from exp to the end of the list and returns the extended
            // frame; an empty list gives an empty segment and still succeeds.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Closures25.SymbolRegistry.S10, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Entry for a PropLetMarker form; once the head matches, its arguments are handed to
        /// EvaluateSeries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.Closures25.SymbolRegistry.PropLetMarker);
            if ((exp != null)) {
                // Only the arguments are passed, because the cdr removes the PropLetMarker head.
                return this.EvaluateSeries(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
