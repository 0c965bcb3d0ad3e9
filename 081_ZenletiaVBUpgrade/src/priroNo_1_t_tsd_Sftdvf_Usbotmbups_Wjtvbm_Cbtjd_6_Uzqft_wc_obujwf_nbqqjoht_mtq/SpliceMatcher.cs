/*
 * Decides, as a lazy stream of binding frames, whether an expression fits one of three
 * alternatives: it is of the comment-statement type, or of the member-statement type, or it is an
 * EpairAtom form whose arguments are exactly a string and a segment of such statements. The
 * alternatives start from the same frame and are merged with interleave, the later ones held in
 * GenericPromise objects that re-enter call with a numeric label. Sequential steps chain through
 * flatmap with GenericInternalFunction, so each frame one step yields feeds the next through
 * call's arg. Only the string step adds a binding.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    
    /// <summary>
    /// The constructor registers each instance in an environment, and matching starts at smatch.
    /// </summary>
    [System.SerializableAttribute()]
    public class SpliceMatcher : Property {
        /// <summary>
        /// The comment-statement check comes first. Label 6 defers the member-statement check,
        /// which in turn defers the body match through label 5, so the three alternatives nest as
        /// interleaves.
        /// </summary>
        public Flowable EvaluateSplice(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable iterate = null;
            iterate = RequireTrailingMarker(exp, cframe, env, globals);
            return iterate.interleave(new GenericPromise(this, 6, new object[] { exp, frame, env, globals }));
        }
        
        public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchListTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Reached only through call label 6. The type checks add no binding: a success yields the
        /// incoming frame unchanged and a failure yields the empty stream.
        /// </summary>
        public Flowable RequireLeadingMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.PinvokeMemberStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable RequireTrailingMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.PinvokeCommentStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchListTail(Sexp exp, Frame cframe, Environment env, Globals globals ) {
            // exp is replaced by the functor check's result, and null yields no frame. The cdr of
            // the result is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EpairAtom)) != null) {
                return ProcessElements(((Compound)exp).cdr, cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessElements(Compound exp, Frame cframe, Environment env, Globals globals ) {
            // An empty argument list fails. Otherwise the first argument must be a string, and
            // each frame from that step goes to label 4 along with the remaining arguments.
            if (!(exp == Compound.nil)) {
                return MatchStringChars(exp.car, cframe, env, globals ).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals ) {
            // Exactly one argument may remain, so nil fails and so does a list with a second item.
            // For arguments ("ab" seg) the rest is (seg) and passes, but ("ab" seg x) fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchSegmentValue(exp.car, cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a SegmentAtom continues, and it is matched on the list that segmentValue returns.
        /// </summary>
        public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if (exp is SegmentAtom) {
                return ProcessSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessSegmentList(Compound exp, Frame cframe, Environment env, Globals globals ) {
            // An empty segment fails, so at least one item is needed. The first item goes through
            // MatchHead, and each frame from it continues at label 3 with the remaining items and
            // the whole list.
            if (!(exp == Compound.nil)) {
                return MatchHead(exp.car, cframe, env, globals ).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, exp, env, globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Every remaining item must pass MatchElement. While each step yields a single frame the
        /// loop stays iterative and carries that frame forward, and reaching nil is success.
        /// </summary>
        public Flowable ScanSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
            Flowable funcResult = null;
            Frame frame = cframe;

            for (; exp != Compound.nil; exp = exp.cdr) {

                if ((funcResult = MatchElement(exp.car, frame, env, globals )) != KStream.theEmptyStream) {

                    // If a step may yield anything other than one frame, the rest of the scan goes
                    // to flatmap under label 2. The scan then runs once for each frame, and the
                    // loop stops here.
                    if (!funcResult.isSingletonStream()) {
                        return funcResult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, iseg, env, globals }));
                    }

                    frame = (Frame)funcResult.getHead();
                    continue;
                }

                // An item that yields no frame ends the scan. exp is not nil at this point, so
                // FinishMatch returns the empty stream and the whole match fails.
                return FinishMatch(exp, cframe, env, globals );
            }
            
            return FinishMatch(exp, cframe, env, globals );
        }

        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals ) {
            return MatchTypedElement(exp, cframe, env, globals );
        }

        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals ) {
            return MatchHeadMarkers(exp, cframe, env, globals );
        }

        /// <summary>
        /// Succeeds only when the item list was fully consumed.
        /// </summary>
        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals ) {
            if (exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Makes the same two-way test as the head: the comment type first, then the member type
        /// deferred through label 1.
        /// </summary>
        public Flowable MatchTypedElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable iterate = null;
            iterate = MatchTrailingMarker(exp, cframe, env, globals);
            return iterate.interleave(new GenericPromise(this, 1, new object[] { exp, frame, env, globals }));
        }
        
        public Flowable MatchLeadingMarkerElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.PinvokeMemberStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchTrailingMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.PinvokeCommentStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Tests the first segment item, with label 0 deferring the member-statement check.
        /// </summary>
        public Flowable MatchHeadMarkers(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable iterate = null;
            iterate = MatchTrailingMarkerElement(exp, cframe, env, globals);
            return iterate.interleave(new GenericPromise(this, 0, new object[] { exp, frame, env, globals }));
        }
        
        public Flowable MatchLeadingMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.PinvokeMemberStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchTrailingMarkerElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.PinvokeCommentStatementAtom, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// A first argument that is not a string fails. A string's characters become a list, which
        /// is bound as a segment.
        /// </summary>
        public Flowable MatchStringChars(Sexp exp, Frame cframe, Environment env, Globals globals ) {
            if (exp is StringAtom) {
                return BindStringSegment(((StringAtom)exp).toCharList(), cframe, env, globals );
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindStringSegment(Compound exp, Frame cframe, Environment env, Globals globals ) {
            return AddSegmentBinding(exp, exp, cframe, env, globals );
        }

        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) {
            // Binds SortableKeyAtom to a SegmentAtom over the char list, ended by nil. For
            // example, "ab" binds it to a segment of its two chars. The extended frame is the
            // single result.
            return cframe = cframe.addBinding(new Binding(Symbols.SortableKeyAtom, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Resumes deferred steps. Promise labels 6, 5, 1 and 0 use the frame saved in state, while
        /// flatmap labels 4, 3 and 2 use arg, the frame the previous step produced. Each state
        /// layout must match the array built where its label is created, and an unknown label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;

            switch (label)
            {
            // Interleaves the member-statement check with the body match, which is deferred as
            // label 5.
            case 6: result = RequireLeadingMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new object[] { state[0], state[1], state[2], state[3] })); break;
            case 5: result = MatchBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
            case 4: result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] ); break;
            // Labels 3 and 2 both resume ScanSegments, with state carrying the unscanned items and
            // the full segment list.
            case 3: result = ScanSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3] ); break;
            case 2: result = ScanSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3] ); break;
            case 1: result = MatchLeadingMarkerElement((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] ); break;
            case 0: result = MatchLeadingMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] ); break;
            }

            return result;
        }
        
        /// <summary>
        /// Besides setting the matched type, the constructor defines this instance in e under that
        /// same symbol.
        /// </summary>
        public SpliceMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g ) {
            this.env = e;
            this.globals = g;
            this.type = Symbols.PinvokeSortableClassStatementAtom;

            this.env.defineVariable(Symbols.PinvokeSortableClassStatementAtom, this);
        }

        /// <summary>
        /// Starts from the empty PairFrame, so the only binding a success can carry is the one
        /// added for the string argument.
        /// </summary>
        public override Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals ) {
            Flowable result = null;

            Zenletia.Kablok.Runtime.evaluator.environments.Frame sframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            result = EvaluateSplice(exp, sframe, env, globals );

            return result;
        }
    }
}
