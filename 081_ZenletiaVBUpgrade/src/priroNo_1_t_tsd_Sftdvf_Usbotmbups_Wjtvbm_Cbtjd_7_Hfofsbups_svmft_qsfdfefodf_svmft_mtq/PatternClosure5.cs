/*
 * Rewrites an argument list by finding an element that is itself a list headed by CastOperator or
 * CastAsOperator. The elements before that element are bound to S1, the head to Func2, the head's
 * remaining items to S3, and the elements after it to S2. A new term is then built from those
 * bindings under one of four operators chosen by closureid. apply runs one of four identical
 * pipelines (Top, Alt, Third, Fourth); each finds split points lazily through flatmap and
 * interleave, whose callbacks re-enter call with an integer label and a state array. The inherited
 * env supplies the operator bindings, and each match frame is adjoined to it before building.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    [System.Serializable]
    public class PatternClosure5 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point of the closureid 3 pipeline. Matching starts from the frame PairFrame.nil.
        /// exp is passed both as the segment start and as the current position, so the first S1
        /// binding spans from the list's start to the same place and covers no elements. The result
        /// is a lazy stream of frames, or theEmptyStream when no element of exp fits the pattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsTop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandSegmentsFrom(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// Tries each position of exp in turn as the place of the matched element. For args (a (op
        /// x y) b) with op equal to CastOperator, the first test at position a fails if a does not
        /// pass the checks below. exp then moves to ((op x y) b) and S1 spans from the list start
        /// to that point, the single element a. The test at (op x y) then yields a frame with Func2
        /// = op, S3 spanning (x y) and S2 spanning (b). Positions after the first success are tried
        /// only when the caller forces the returned promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so that the resumed scan (label 22) starts again from the caller's frame and
            // adds its own fresh S1, instead of stacking a second S1 on the frame built here.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment is created once and bound before the loop; the loop then moves its end
            // forward in place rather than creating a new binding for each position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // addBinding returns the extended frame, which is reassigned to cframe; originalFrame
            // still refers to the frame without S1.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Emptiness is tested by reference identity with KStream.theEmptyStream. A stream
                // that turns out empty only when it is consumed is not this instance, so it counts
                // as a success here and is returned with the continuation.
                bool isEmpty = (object) (result = ExpandSegmentList(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    PatternClosure5 closure = this;
                    int label = 22;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    // The first non-empty match stream is returned, interleaved with a promise
                    // carrying label 22. When the promise is forced, call runs
                    // ExpandSegmentsFrom(state[0].cdr, iseg, originalFrame, ...), so the scan
                    // resumes at the next position only on demand. The state array stores exp,
                    // iseg, originalFrame, env and globals in that order, and case 22 reads them
                    // back by those indices.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                }
                // Reached only after a failed test, so the segment end moves past exactly the
                // element that did not match.
                exp = exp.cdr;
                // setEnd changes the segment object already held by cframe, so S1 grows by one
                // element without rebuilding the frame. Once a match stream is returned the loop
                // has ended and no further setEnd happens, so that stream sees the segment ending
                // at its own position.
                segment.setEnd(exp);
            }
            // exp is nil here, so this call returns theEmptyStream. An empty args list never
            // enters the loop and gives no match; the same holds for a scan that reaches the end
            // without any successful test.
            return ExpandSegmentList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests exp.car as the matched element and, for each frame that test yields, binds S2 to
        /// the elements after it. An empty list returns theEmptyStream, which ExpandSegmentsFrom
        /// treats as a failed position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The element at the current position must pass the compound check and the head
                // test below; its frames already hold S1, Func2 and S3 when they reach the
                // flatmap.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandCheckedExpression(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 21;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 21 sends each resulting frame, as arg, to ExpandSegmentsWithFrame with
                // state[0] = exp.cdr. S2 therefore starts right after the matched element; in the
                // example above it spans (b).
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter called from case 21. It passes exp twice to the binding step, matching that
        /// step's parameter list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S2 as a segment from exp to nil, the remaining tail of the argument list, and
        /// returns the extended frame itself as the Flowable result. Returning the frame rather
        /// than a stream lets flatmap collect it directly, so each incoming frame produces exactly
        /// one outgoing frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs exp through WfeHelper.wfeCheckExpression. A null result means the element does not
        /// qualify and gives theEmptyStream; any other result replaces exp and is treated as a
        /// Compound list for the next step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                // The checked value, not the original element, is what the head test and the S3
                // binding see.
                return ExpandExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp, cframe, env, globals);
            } else {
                // This empty result is the usual way a position fails in ExpandSegmentsFrom's
                // loop.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a non-empty inner list: its car must be one of the two heads, and its cdr
        /// becomes S3. An inner list that is nil returns theEmptyStream, so an empty sublist never
        /// matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The head test runs first; S3 is bound only on frames that survive it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandElementSequence(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 20;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Label 20 sends each frame, as arg, to ExpandTailWithFrame with state[0] =
                // exp.cdr. For (op x y) this makes S3 span (x y), and for (op) it spans nothing.
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 20. It mirrors ExpandSegmentsWithFrame but leads to the S3 binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTailRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S3 as a segment from exp to nil, the inner list after its head, and returns the
        /// frame as the single result for the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs the head test through InterleaveElementTail, then binds Func2 to the head on each
        /// surviving frame. Label 19 carries the head itself in state[0] so that BindSingleDatum
        /// can bind it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = InterleaveElementTail(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 19;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            // flatmap applies the Func2 binding to every frame the head test yields. If both head
            // tests were to pass, there would be two frames, each receiving the binding.
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// Binds Func2 to the head element exactly as it appears, including any typed-expression
        /// wrapper, and returns the frame. ApplyCrossJoinPattern later looks Func2 up and applies
        /// it as a function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Accepts the head if it matches CastOperator or CastAsOperator. The CastOperator test
        /// runs now; the CastAsOperator test is deferred in a label 18 promise and interleaved in.
        /// A head matching neither gives an empty combined stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both tests must receive the same incoming frame, so it is captured before any
            // binding; this method adds no bindings of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchUnderscoreMarker(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 18;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = originalFrame;
            state[2] = env;
            state[3] = globals;
            // The promise state holds exp, originalFrame, env and globals in that order. Case 18
            // reads them in that order and ignores arg.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// Head test for CastAsOperator. It passes if exp equals it by equalp, or if exp is a typed
        /// expression whose getExpression() equals it. On success the incoming frame is returned
        /// unchanged as the single match; otherwise the result is theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The frame itself is the one-element result, so a passing test adds no bindings.
            return cframe;
        }

        /// <summary>
        /// Same test as MatchEllipsisMarker but against CastOperator. This is the branch
        /// InterleaveElementTail evaluates first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnderscoreMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Returning cframe passes the incoming frame along as the match.
            return cframe;
        }

        /// <summary>
        /// Builds the result from a match frame adjoined to env. S3 is crossAppend-ed with nil and
        /// given to Func2's apply. That value is crossCons-ed with nil and given to ParenOperator's
        /// apply. The result is crossCons-ed with S2.crossAppend(nil), and S1.crossAppend of the
        /// whole is passed to SubtractOperator's apply. Each apply gets null as its second
        /// argument, so none of these calls receives the CallXOperator marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossJoinPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Evaluation goes from the innermost Func2 call outward, so Func2 runs before
            // ParenOperator and SubtractOperator runs last. All five names, including the
            // operators, are looked up in env, so a match frame that lacks S1, S2, S3 or Func2
            // leaves those lookups to whatever env itself provides.
            return env.lookupVariable(Symbols.SubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// closureid 2 entry point. It has the same shape as EvaluateSegmentsTop but runs the Alt
        /// chain, whose callbacks use labels 12 to 17 and whose result is built under AddOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandSegmentsAltFrom(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// Split scan for the Alt chain, identical in steps to ExpandSegmentsFrom. S1 is bound once
        /// and grown with setEnd, a position succeeds when ExpandAltSegmentList is not
        /// theEmptyStream, and the remaining positions are deferred in a label 16 promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentsAltFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Saved for the label 16 continuation, which must start from the frame without this
            // call's S1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The same reference-identity test against theEmptyStream decides whether this
                // position is kept.
                bool isEmpty = (object) (result = ExpandAltSegmentList(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    PatternClosure5 closure = this;
                    int label = 16;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    // Case 16 resumes at state[0].cdr with iseg and originalFrame, so the segment
                    // start stays fixed while the candidate position advances by one.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                }
                exp = exp.cdr;
                // The bound segment is stretched in place to cover the element that just failed.
                segment.setEnd(exp);
            }
            // exp is nil, so this returns theEmptyStream, ending the Alt scan with no further
            // matches.
            return ExpandAltSegmentList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Alt counterpart of ExpandSegmentList: it tests exp.car and binds S2 to the elements
        /// after it through label 15. nil gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandAltCheckedExpr(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 15;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Case 15 gets exp.cdr from state[0] and each matched frame as arg.
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 15 that supplies exp twice to BindAltSegmentRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindAltSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S2 spanning from exp to nil and returns the frame as the single result for that
        /// input frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Same wfeCheckExpression gate as ExpandCheckedExpression: a null result fails the
        /// position, and a non-null result is the list passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltCheckedExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandAltExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a non-empty inner list and binds S3 to everything after its head through label
        /// 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandAltElementSeq(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 14;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Case 14 receives the inner list's cdr in state[0].
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 14 leading to the S3 binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltTailWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindAltTailRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S3 spanning from the inner list's cdr to nil; for a head-only list such as (op) it
        /// spans no elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Runs InterleaveAltTail for the head test and binds Func2 on each surviving frame through
        /// label 13, which carries the head in state[0].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAltElementSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = InterleaveAltTail(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 13;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// Binds Func2 to the head element as given and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Alt head test: MatchAltUnderscore runs now, and MatchAltEllipsis is deferred under label
        /// 12 with the same incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAltTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchAltUnderscore(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 12;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = originalFrame;
            state[2] = env;
            state[3] = globals;
            // State layout for label 12 is exp, originalFrame, env, globals, the order case 12
            // reads back.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// Passes the frame through unchanged when exp, or the expression inside a typed exp,
        /// equals CastAsOperator by equalp; otherwise returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Same test against CastOperator; it is the eagerly evaluated side of the Alt interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Same nesting as ApplyCrossJoinPattern, with AddOperator as the outermost function in
        /// place of SubtractOperator. Func2 runs first, then ParenOperator, then AddOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltCrossJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// closureid 1 entry point. It starts the Third chain from PairFrame.nil; its callbacks use
        /// labels 6 to 11 and its result is built under ConcatOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandThirdFrom(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// Split scan for the Third chain: S1 is bound once and moved forward with setEnd,
        /// ExpandThirdList tests each position, and the first non-empty stream is returned with a
        /// label 10 promise for the rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // A position is rejected only when ExpandThirdList returns the theEmptyStream
                // instance itself.
                bool isEmpty = (object) (result = ExpandThirdList(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    PatternClosure5 closure = this;
                    int label = 10;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    // Case 10 continues from state[0].cdr, so a forced promise never retests the
                    // position that already matched.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                }
                exp = exp.cdr;
                // Extends the already-bound S1 segment past the rejected element.
                segment.setEnd(exp);
            }
            // Always theEmptyStream here, since exp is nil.
            return ExpandThirdList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Third-chain element test at exp.car, followed by the S2 binding over the elements after
        /// it through label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandThirdChecked(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 9;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Each frame yielded for exp.car reaches case 9 as arg, together with exp.cdr from
                // state[0].
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 9 that calls BindThirdRest with exp in both list parameters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindThirdRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S2 spanning from exp to nil and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// wfeCheckExpression gate for the Third chain; null means no match at this position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandThirdExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Head test and S3 binding for the Third chain. An empty inner list returns
        /// theEmptyStream, and otherwise label 8 binds S3 after the head test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandThirdElementSeq(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 8;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Case 8 gets the inner list's cdr from state[0].
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 8 leading to BindThirdTailRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdTailWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindThirdTailRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S3 spanning from the inner list's cdr to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Head test via InterleaveThirdTail, then Func2 bound on each surviving frame through
        /// label 7 with the head in state[0].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdElementSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = InterleaveThirdTail(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 7;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// Binds Func2 to the head element and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Third head test: CastOperator now, CastAsOperator deferred under label 6, both against
        /// the same incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThirdTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchThirdUnderscore(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 6;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = originalFrame;
            state[2] = env;
            state[3] = globals;
            // Label 6 state holds exp, originalFrame, env, globals, the order case 6 reads.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// CastAsOperator test with the same typed-expression unwrapping; on failure it returns
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// CastOperator test for the Third chain; on success it returns the incoming frame as its
        /// only match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Same nesting as ApplyCrossJoinPattern, with ConcatOperator as the outermost applied
        /// function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdCrossJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// closureid 0 entry point for the Fourth chain. Its callbacks use labels 0 to 5, and its
        /// result is built under ShiftRightOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFourth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandFourthFrom(exp, exp, emptyFrame, env, globals);
        }

        /// <summary>
        /// Split scan for the Fourth chain with the same steps as the other three. It tests each
        /// position with ExpandFourthList and defers the remaining positions under label 4 once one
        /// position succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
            while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Reference identity with theEmptyStream again decides rejection.
                bool isEmpty = (object) (result = ExpandFourthList(exp, cframe, env, globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    PatternClosure5 closure = this;
                    int label = 4;
                    object[] state = new object[5];
                    state[0] = exp;
                    state[1] = iseg;
                    state[2] = originalFrame;
                    state[3] = env;
                    state[4] = globals;
                    // Case 4 calls back here with state[0].cdr, the same iseg and originalFrame.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                }
                exp = exp.cdr;
                // The S1 segment already in cframe is lengthened in place.
                segment.setEnd(exp);
            }
            // exp is nil at this point, so the Fourth scan ends with theEmptyStream.
            return ExpandFourthList(exp, cframe, env, globals);
        }

        /// <summary>
        /// Fourth-chain element test at exp.car, with the S2 binding added through label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandFourthChecked(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 3;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Case 3 gets exp.cdr from state[0] and the frame as arg.
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 3 that calls BindFourthRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFourthRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S2 spanning from exp to nil and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// wfeCheckExpression gate for the Fourth chain; a null result gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return ExpandFourthExpressionList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Head test and S3 binding for the Fourth chain, with label 2 for the S3 step. nil gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = ExpandFourthElementSeq(exp.car, cframe, env, globals);
                PatternClosure5 closure = this;
                int label = 2;
                object[] state = new object[3];
                state[0] = exp.cdr;
                state[1] = env;
                state[2] = globals;
                // Case 2 receives the inner list's cdr in state[0].
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Adapter for case 2 leading to BindFourthTailRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthTailWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFourthTailRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Adds S3 spanning from the inner list's cdr to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Head test via InterleaveFourthTail, then label 1 binds Func2 to the head carried in
        /// state[0].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourthElementSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = InterleaveFourthTail(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 1;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// Binds Func2 to the head element and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSingleDatum(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// Fourth head test: CastOperator checked now, CastAsOperator deferred under label 0, both
        /// with the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFourthTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchFourthUnderscore(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            PatternClosure5 closure = this;
            int label = 0;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = originalFrame;
            state[2] = env;
            state[3] = globals;
            // Label 0 state is exp, originalFrame, env, globals, the order case 0 reads back.
            return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
        }

        /// <summary>
        /// CastAsOperator test, unwrapping a typed expression through getExpression(); on failure
        /// it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastAsOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// CastOperator test for the Fourth chain; on success the incoming frame is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthUnderscore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator) ? true : exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CastOperator))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }

        /// <summary>
        /// Same nesting as ApplyCrossJoinPattern, with ShiftRightOperator as the outermost applied
        /// function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthCrossJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }

        /// <summary>
        /// Single dispatcher for every deferred step. Each GenericInternalFunction and
        /// GenericPromise made in this class carries this closure with a label and a state array,
        /// and the label picks the step. Labels 18 to 23 belong to closureid 3, 12 to 17 to
        /// closureid 2, 6 to 11 to closureid 1, and 0 to 5 to closureid 0. Within each block of
        /// six, the offsets play the same roles. A label outside 0 to 23 leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // Stays null unless one of the cases assigns it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // Label 23 is the per-match build step that apply's flatmap uses when exp is
                // CallXOperator. state[0] holds only globals.
                case 23:
                    // Writes the static InternalFunction.addjoinresult, which is shared with every
                    // other user of that field. The next line reads it straight back, so nothing
                    // that runs another such case may come between the write and the read. The
                    // frame comes from arg.getHead(), and it is adjoined to the inherited env.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    result = ApplyCrossJoinPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Promise continuation of ExpandSegmentsFrom. It resumes the split scan one
                // position later and ignores arg.
                case 22:
                    result = ExpandSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // flatmap step after the element test: arg is a frame holding S1, Func2 and S3,
                // and S2 is added next.
                case 21:
                    result = ExpandSegmentsWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // flatmap step after the head test: arg is a frame holding S1 and Func2, and S3 is
                // added next.
                case 20:
                    result = ExpandTailWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // flatmap step after the head markers matched: arg is the frame they passed
                // through, and Func2 is added next.
                case 19:
                    result = BindSingleDatum((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Promise continuation of InterleaveElementTail. It runs the deferred
                // CastAsOperator test on the saved frame and ignores arg.
                case 18:
                    result = MatchEllipsisMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Alt-block build step, the same as case 23 but routed to ApplyAltCrossJoin.
                case 17:
                    // Same shared static write and immediate read as in case 23.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    result = ApplyAltCrossJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Alt scan continuation, one position past state[0].
                case 16:
                    result = ExpandSegmentsAltFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Alt S2 binding on each frame arriving as arg.
                case 15:
                    result = ExpandAltWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Alt S3 binding on each frame arriving as arg.
                case 14:
                    result = ExpandAltTailWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Alt Func2 binding on each frame arriving as arg.
                case 13:
                    result = BindAltSingleDatum((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Deferred Alt CastAsOperator test; arg is not read.
                case 12:
                    result = MatchAltEllipsis((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Third-block build step via ApplyThirdCrossJoin, using the same shared static
                // field.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    result = ApplyThirdCrossJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Third scan continuation at state[0].cdr.
                case 10:
                    result = ExpandThirdFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Third S2 binding.
                case 9:
                    result = ExpandThirdWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Third S3 binding.
                case 8:
                    result = ExpandThirdTailWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Third Func2 binding.
                case 7:
                    result = BindThirdSingleDatum((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Deferred Third CastAsOperator test.
                case 6:
                    result = MatchThirdEllipsis((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                // Fourth-block build step via ApplyFourthCrossJoin, using the same shared static
                // field.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    result = ApplyFourthCrossJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Fourth scan continuation at state[0].cdr.
                case 4:
                    result = ExpandFourthFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Fourth S2 binding.
                case 3:
                    result = ExpandFourthWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Fourth S3 binding.
                case 2:
                    result = ExpandFourthTailWithFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Fourth Func2 binding.
                case 1:
                    result = BindFourthSingleDatum((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Deferred Fourth CastAsOperator test, the last label of the lowest block.
                case 0:
                    result = MatchFourthEllipsis((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
            }
            // Null is returned for any label that matched no case.
            return result;
        }

        /// <summary>
        /// Selects the pipeline apply runs: 3 for Top with SubtractOperator, 2 for Alt with
        /// AddOperator, 1 for Third with ConcatOperator, and 0 for Fourth with ShiftRightOperator.
        /// It is set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env is passed to the base class, and cid is stored; the globals argument is never
        /// read, which is why getcopy can pass null.
        /// </summary>
        public PatternClosure5(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the variant chosen by closureid on args and turns its matches into a result. When
        /// there is a match and exp is not CallXOperator, only the first frame, matches.getHead(),
        /// is built. When exp is CallXOperator, every match is built lazily through flatmap. An
        /// unknown closureid leaves matches null, which is not theEmptyStream, so the no-match
        /// block is skipped and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // Each case uses the env inherited from ClosureAtom, both for matching and for
            // adjoining match frames.
            switch (closureid) {
                case 3:
                    matches = EvaluateSegmentsTop(args, env, globals);
                    // A non-empty stream means at least one split fitted; the empty case is
                    // handled after the switch.
                    if (!((object) matches == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // exp is compared by reference with Symbols.CallXOperator; any other
                        // value, null included, takes the single-result branch.
                        if (!((object) exp == (object) Symbols.CallXOperator)) {
                            // Builds one result from the first match only; later matches are never
                            // forced on this path.
                            result = ApplyCrossJoinPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                            PatternClosure5 closure = this;
                            int label = 23;
                            object[] state = new object[1];
                            state[0] = globals;
                            // With CallXOperator, label 23 builds a result for every match frame,
                            // and globals travels in state[0].
                            result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                        }
                    }
                    break;
                case 2:
                    // Alt variant: the same single-or-all choice, with label 17 for the
                    // all-matches path.
                    matches = EvaluateSegmentsAlt(args, env, globals);
                    if (!((object) matches == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (!((object) exp == (object) Symbols.CallXOperator)) {
                            result = ApplyAltCrossJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                            PatternClosure5 closure = this;
                            int label = 17;
                            object[] state = new object[1];
                            state[0] = globals;
                            result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                        }
                    }
                    break;
                case 1:
                    // Third variant: the same choice, with label 11 for the all-matches path.
                    matches = EvaluateSegmentsThird(args, env, globals);
                    if (!((object) matches == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (!((object) exp == (object) Symbols.CallXOperator)) {
                            result = ApplyThirdCrossJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                            PatternClosure5 closure = this;
                            int label = 11;
                            object[] state = new object[1];
                            state[0] = globals;
                            result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                        }
                    }
                    break;
                case 0:
                    // Fourth variant: the same choice, with label 5 for the all-matches path.
                    matches = EvaluateSegmentsFourth(args, env, globals);
                    if (!((object) matches == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (!((object) exp == (object) Symbols.CallXOperator)) {
                            result = ApplyFourthCrossJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matches.getHead()), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
                            PatternClosure5 closure = this;
                            int label = 5;
                            object[] state = new object[1];
                            state[0] = globals;
                            result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, label, state));
                        }
                    }
                    break;
            }
            // No split fitted the pattern. CallXOperator then gets the empty stream, a SymbolAtom
            // exp is returned unchanged, and any other exp raises OutOfTheLanguageException
            // carrying exp.
            if ((object) matches == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object) exp == (object) Symbols.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    } else {
                        // Reached, for example, when exp is null or a compound.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a new closure with the same closureid bound to the given env. The copy runs the
        /// same pipeline and operator, but its lookups and adjoins use that env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure5(closureid, env, null);
        }
    }
}
