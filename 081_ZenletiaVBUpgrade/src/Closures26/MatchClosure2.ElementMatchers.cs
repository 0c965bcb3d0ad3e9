/*
 * Matches s-expressions against a fixed pattern shape and builds a call expression from the values
 * it captures. Each Match method takes apart one level of the expression, checks a functor head, a
 * literal or the list length, and adds bindings to the frame. A match fails by returning
 * KStream.theEmptyStream. It succeeds by returning the frame itself as a Flowable. When a
 * sub-match yields more than one frame, the rest of the work is handed to numbered continuations
 * through flatmap or interleave. CompilePattern is the entry point: it matches the ObjectName
 * value, then builds a Call% form from the bindings of the first matching frame, or from
 * ObjectName itself when the match fails.
 */
namespace Zenletia.VBUpgrade.Closures26 {

    public partial class MatchClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matches a list of exactly two elements. The first element is bound to ControlSymbol, and
        /// the second must pass MatchWithFunctor. For example, (c x) binds Control to c and then
        /// tests x, while (c) and (c x y) both return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty list has no first element to bind, so the match fails at once.
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // addBinding's result is assigned back to cframe, so only the frame built here
                // carries the binding forward. The caller's frame is not changed.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ControlSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            // The double negation reads as "exactly one element remains": exp is not nil and
            // exp.cdr is nil.
            if ((!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                return MatchWithFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds when the functor check against IdPercentSymbol returns non-null. Only the
        /// arguments after the head (the cdr) are passed on to MatchLiteralTail2. When the check
        /// returns null, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check's result replaces exp, and the next line casts it to Compound. That cast
            // relies on any non-null result being a compound whose car is the functor.
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.IdPercentSymbol)))) {
                return MatchLiteralTail2((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an argument list only if it has exactly one element and that element is equalp
        /// to ControlsName. For example, (Controls) matches, while () and (Controls z) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTail2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!exp.car.equalp(VbUpgradeNameAtoms.ControlsName))))) {
                // Returning the frame as a Flowable stands for a single successful match that
                // carries every binding added so far.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for matching a WfcObject form. When the functor check succeeds, its argument
        /// list goes to MatchSegmentFrom. Otherwise the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol)))) {
                return MatchSegmentFrom((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts MatchSegmentLoop with the segment start and the scan position both at the head of
        /// the list. The Attributes segment therefore begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds AttributesSymbol to the longest leading run of elements that each pass
        /// MatchElement3. The rest of the list, from the first element that fails, goes to
        /// MatchPairSequence. For example, with (a b c) where a and b match but c does not,
        /// Attributes covers a and b, and MatchPairSequence gets (c). If every element matches, the
        /// loop ends at nil, and MatchPairSequence then returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
            // cframei is the frame without the Attributes binding. It is threaded through the
            // element matches, so bindings made by one element, such as XSymbol, limit how the
            // next element can match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframei = cframe;
            // The SegmentAtom is created before it is bound and is then changed in place by
            // setEnd. The binding added on the next line therefore always shows the segment as
            // scanned so far.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpSegmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.AttributesSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tmpSegmentAtom))));
            while ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Each element is matched against cframei, not against cframe, so the Attributes
                // binding is never visible inside an element match.
                if ((!object.ReferenceEquals((v = MatchElement3(exp.car, cframei, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    exp = exp.cdr;
                    // A single result frame is kept and the loop continues. This avoids building a
                    // stream for the common one-frame case.
                    if (v.isSingletonStream()) {
                        cframei = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(v.getHead()));
                    }
                    else {
                        // When an element yields several frames, the scan is handed to
                        // continuation 139 through flatmap. The continuation receives the position
                        // after that element plus iseg, env and globals, so each frame continues
                        // the scan on its own.
                        return v.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 139, new object[] {
                                    exp, 
                                    iseg, 
                                    env, 
                                    globals}));
                    }
                }
                else {
                    // The first element that fails ends the segment. cframe, which holds the
                    // Attributes binding, is passed on together with the unmatched rest of the
                    // list.
                    return MatchPairSequence(exp, cframe, env, globals);
                }
                // Moves the segment end past the element just matched. Because the same atom is
                // bound in cframe, the Attributes binding grows by one element.
                tmpSegmentAtom.setEnd(exp);
            }
            // Reached only when every element matched. Since exp is nil here, MatchPairSequence
            // returns the empty stream.
            return MatchPairSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The element matcher for MatchSegmentLoop: each element must be an AttributeList form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRootFunctor(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs at least two elements. The first is bound to ActiveXFlagSymbol, the second must be
        /// a Constructor form, and the elements after it go to continuation 138 for each frame the
        /// Constructor match produces. For example, (f k r1 r2) binds f, tests k, and passes (r1
        /// r2) on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // Binds whatever the first element is, with no check on its shape.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ActiveXFlagSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // flatmap applies continuation 138 to every frame from MatchSequenceFunctor. If
                // that match fails, no continuation runs.
                return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 138, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds NameSymbol to the first element and RestSymbol to all the elements after it. An
        /// empty list fails. A one-element list succeeds with an empty Rest segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The double negation reduces to "exp is nil".
            if ((!(!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            return BindSegmentToEnd(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to a segment that runs from exp to the end of the list. It returns the
        /// resulting frame as a single successful match, and it never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentToEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.RestSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Accepts a Constructor form. Its argument list is passed to MatchLiteralHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol)))) {
                return MatchLiteralHead((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The trailing "|| false" has no effect. The branch is taken only when the list is
            // non-empty and its first element is equalp to UltraWinListBarItemTypeName, and that
            // literal is then skipped.
            if ((!((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(VbUpgradeNameAtoms.UltraWinListBarItemTypeName))) || false))) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S0Symbol to every argument after the type-name literal, possibly none. For
        /// example, (T a b) gives S0 the segment a b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.S0Symbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Accepts an AttributeList form. Its argument list goes to MatchWithOptionalSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol)))) {
                return MatchWithOptionalSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first AttributeList matched in a frame binds XSymbol to its argument list. Any later
        /// one matched in the same frame must repeat that exact list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // XSymbol already has a value, so compare against it instead of binding it again.
            if ((null != cframe.getValue(WellKnownSymbols.XSymbol))) {
                return MatchBoundSegment10(exp, cframe, env, globals);
            }
            else {
                return MatchInterleavedSegments(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Binds XSymbol to a segment that starts at iseg and grows one element per loop pass. A
        /// result is returned once MatchEndOfSequence accepts the current position.
        /// MatchEndOfSequence as written succeeds only on nil, so for (p q) the loop runs twice and
        /// the final call returns cframe with X covering p and q.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframei keeps the frame without the X binding for use by the deferred alternative.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframei = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable v = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpSegmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // As in MatchSegmentLoop, the atom is bound first and then widened in place by setEnd.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(tmpSegmentAtom))));
            while ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The tail test uses cframe, so a success carries the X binding.
                if ((!object.ReferenceEquals((v = MatchEndOfSequence(exp, cframe, env, globals)), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                    // A success is interleaved with a GenericPromise (continuation 137). The
                    // promise receives the position, the segment start and the frame without X, so
                    // other results can be produced lazily, alternating with v's frames.
                    return v.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 137, new object[] {
                                exp, 
                                iseg, 
                                cframei, 
                                env, 
                                globals}));
                }
                // Moves past one more element and widens the X segment to match.
                exp = exp.cdr;
                tmpSegmentAtom.setEnd(exp);
            }
            // After the loop exp is nil, so the frame is returned with X bound to the whole
            // argument list.
            return MatchEndOfSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exp equals the segment already bound to XSymbol, element by element
        /// under equalp, with nothing after it. For example, with X bound to (p q): (p q) matches,
        /// while (p) and (p q r) return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment10(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound bseg = null;
            // MatchWithOptionalSegment calls this only after getValue found XSymbol, so the
            // binding lookup has something to read.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp fbnd = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue();
            // The segment's end marks where the comparison stops, and its start is where it
            // begins. The start is walked by cdr until it reaches the end.
            if ((fbnd is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpSegmentAtom;
                tmpSegmentAtom = ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(fbnd));
                    iseg = tmpSegmentAtom.getEnd();
                    bseg = tmpSegmentAtom.getStart();
            }
            else {
                // A non-segment value bound to XSymbol cannot be compared element by element, so
                // the match aborts with an exception instead of failing quietly.
                throw new System.Exception("Matcher evaluation error #" + 3055 + ": Invalid binding of segment");
            }
            // The loop ends by reference equality with the segment end, which holds because both
            // are cells of the same list.
            while ((!object.ReferenceEquals(bseg, iseg))) {
                if ((!object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    if ((!exp.car.equalp(bseg.car))) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    // The input ran out before the bound segment did, so it is too short to match.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                bseg = bseg.cdr;
                exp = exp.cdr;
            }
            // Every bound element matched. The input must now be exhausted as well.
            return MatchEndOfInput(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only an empty remainder. The frame is returned as the single match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfInput(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Behaves the same as MatchEndOfInput: nil yields cframe, and anything else yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reads the first value of ObjectName and matches it as a Dot form, starting from an empty
        /// frame. On success, the first result frame is joined onto env. The Control value is then
        /// nested under Groups and Add through Dot and Id%, and Call% is applied to that target
        /// together with a Param% list. That list holds a Dot of the This value and Id% of Name. On
        /// failure, the target is built from ObjectName directly, with Add but without Groups.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CompilePattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp;
            // Only the first value of ObjectName is matched; any further values are ignored.
            exp = env.lookupVariable(WellKnownSymbols.ObjectNameSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aframes;
            aframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from PairFrame.nil, so the result frame holds only the bindings this
            // match creates.
            if ((cframe = MatchPatternFunctor(exp, aframes, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame env2;
                // Only the first result frame is used, even when the match could produce more.
                env2 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.getHead()));
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env1;
                // Adjoining the match frame makes the matched bindings, such as Control, visible
                // to the lookups below.
                env1 = env.adjoin(env2);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env1.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env1.lookupVariable(WellKnownSymbols.DotSymbol);
                // Dot is looked up a second time. The result is used for the inner Control.Groups
                // step, and dot is used for the outer Add step.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDot = env1.lookupVariable(WellKnownSymbols.DotSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable control = env1.lookupVariable(WellKnownSymbols.ControlSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable groupsId = env1.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound groupsArgs;
                // The (Groups) argument list is built once and stored in a static field on
                // VbUpgradeNameAtoms, so later calls reuse the same compound.
                if ((null != VbUpgradeNameAtoms.CachedCompound48)) {
                    groupsArgs = VbUpgradeNameAtoms.CachedCompound48;
                }
                else {
                    groupsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.GroupsName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    VbUpgradeNameAtoms.CachedCompound48 = groupsArgs;
                }
                // Applies Dot to Control and to Id% of (Groups). The crossCons chain ending in nil
                // forms the argument list.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable controlGroups = innerDot.apply(control.crossCons(groupsId.apply(groupsArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable addId = env1.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addArgs;
                if ((null != VbUpgradeNameAtoms.CachedCompound51)) {
                    addArgs = VbUpgradeNameAtoms.CachedCompound51;
                }
                else {
                    addArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.AddName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    VbUpgradeNameAtoms.CachedCompound51 = addArgs;
                }
                // Wraps the Control.Groups result in a further Dot with Id% of (Add), producing
                // the call target.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = dot.apply(controlGroups.crossCons(addId.apply(addArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramPercent = env1.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramDot = env1.lookupVariable(WellKnownSymbols.DotSymbol);
                // This is applied to an empty argument list, and its result becomes the left side
                // of the parameter's Dot.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisValue = env1.lookupVariable(WellKnownSymbols.ThisSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                // Name is resolved in env1, so a Name binding from the match frame takes
                // precedence over one in env.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameId = env1.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env1.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisName = paramDot.apply(thisValue.crossCons(nameId.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramList = paramPercent.apply(thisName.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                // The final form is Call% applied to the target and the parameter list. Its
                // evaluation is left to the looked-up Call% function.
                return callPercent.apply(target.crossCons(paramList.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // The match failed, so the environment is extended from a fresh nil frame instead
                // of a match result, and no matched bindings are added.
                aframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame env2;
                env2 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(aframes.getHead()));
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env1;
                env1 = env.adjoin(env2);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callPercent = env1.lookupVariable(WellKnownSymbols.CallPercentSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dot = env1.lookupVariable(WellKnownSymbols.DotSymbol);
                // With no matched Control, the ObjectName value itself becomes the receiver of
                // Add.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable objectName = env1.lookupVariable(WellKnownSymbols.ObjectNameSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable addId = env1.lookupVariable(WellKnownSymbols.IdPercentSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addArgs;
                if ((null != VbUpgradeNameAtoms.CachedCompound51)) {
                    addArgs = VbUpgradeNameAtoms.CachedCompound51;
                }
                else {
                    addArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbUpgradeNameAtoms.AddName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    VbUpgradeNameAtoms.CachedCompound51 = addArgs;
                }
                // Here the target omits the Groups step: Dot is applied to ObjectName and Id% of
                // (Add). It reuses the (Add) compound cached by either branch.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = dot.apply(objectName.crossCons(addId.apply(addArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramPercent = env1.lookupVariable(WellKnownSymbols.ParamPercentSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramDot = env1.lookupVariable(WellKnownSymbols.DotSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisValue = env1.lookupVariable(WellKnownSymbols.ThisSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameId = env1.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env1.lookupVariable(WellKnownSymbols.NameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable thisName = paramDot.apply(thisValue.crossCons(nameId.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramList = paramPercent.apply(thisName.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                return callPercent.apply(target.crossCons(paramList.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
        }
        
        /// <summary>
        /// Accepts a Dot form. Its argument list is passed to MatchPatternBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.DotSymbol)))) {
                return MatchPatternBody((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Like MatchOneElement, this requires exactly two elements: the first is bound to
        /// ControlSymbol. Here the second must pass MatchSingleSymbolForm. For example, (c s)
        /// matches only if s does, while (c) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ControlSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            // The condition holds only when exactly one element is left after the Control element.
            if ((!(object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                return MatchSingleSymbolForm(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
