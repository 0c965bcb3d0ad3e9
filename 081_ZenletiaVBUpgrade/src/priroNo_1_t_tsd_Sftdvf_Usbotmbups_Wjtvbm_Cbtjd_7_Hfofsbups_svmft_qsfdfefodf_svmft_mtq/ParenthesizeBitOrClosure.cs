/*
 * Rewrites the argument list of one of four operators (Equals, BitAnd, Xor or BitXor, chosen by
 * closureid) by finding an operand whose head is the BitOr operator and rebuilding the call with
 * that operand passed through the operator bound to Symbols.ParenOperator. apply runs the chosen
 * family's Match…Arguments search, which scans the list left to right and builds match frames: S1
 * holds the operands before the candidate, Func2 holds the BitOr head, S3 holds its operands and
 * S2 holds the operands after it. The first match is returned directly; later positions are
 * reached lazily through GenericPromise and GenericInternalFunction objects that call back into
 * call with a numeric label and a state array. Build…Result reads those bindings from the
 * closure's environment adjoined with a match frame and assembles the new expression. When exp is
 * Symbols.CallXOperator every match is rebuilt; otherwise only the first one is.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
    /// <summary>
    /// One closure class serves four behaviours. closureid picks the operator family in apply, and
    /// getcopy keeps that id when the closure is copied into another environment.
    /// </summary>
    [System.Serializable()]
    public class ParenthesizeBitOrClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// This is the entry point of the Equals search. It starts from PairFrame.nil, so each
        /// match frame holds only the bindings this search adds. It passes exp twice, so the S1
        /// span starts at the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchEqualsSegment(exp, exp, myframe, env, globals);
        }

        /// <summary>
        /// Looks for the leftmost element that matches as a BitOr call, with S1 bound to the span
        /// from iseg to the current position. On the first non-empty element stream it returns that
        /// stream interleaved with a label-10 promise that restarts the scan one cell further on.
        /// This way, later BitOr operands become lazy alternatives instead of being searched
        /// eagerly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // This is the frame as it was before S1 was added. The resumed scan starts from it, so
            // it binds its own S1 segment instead of adding one on top of this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame intframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newdstream = null;
            // S1 starts as an empty span from iseg to exp. The loop widens this same SegmentAtom
            // with setEnd and does not bind a new one.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, newseg));
            // Example: for (a b (bitor x y) c), where a and b give empty streams, exp moves to (b
            // …) and then to ((bitor x y) c), and setEnd follows each step. The third element then
            // matches, with Func2 bound to bitor, S3 to x y and S2 to c.
            while (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Only identity with KStream.theEmptyStream counts as no match. Any other stream
                // stops the scan here.
                if (!((object)(newdstream = MatchEqualsElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // The state array holds, in this order, the matched position (call takes its
                    // cdr on resume), the original segment start, the frame without S1, env and
                    // globals. Call unpacks them by index under label 10. Example: after a match
                    // at ((bitor x y) c), the promise rescans from (c) with S1 starting again at
                    // iseg.
                    return newdstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] {exp, iseg, intframe, env, globals}));
                }
                else {
                    // Skipping an element moves the segment's end past it, so S1 covers everything
                    // before the next candidate.
                    exp = exp.cdr;
                    newseg.setEnd(exp);
                }

            }

            // Reached once exp is nil, and MatchEqualsElement returns the empty stream for nil.
            return MatchEqualsElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element of exp as a BitOr call. For each frame that match yields, label
        /// 9 binds S2 to the elements after it. A nil list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // flatmap hands each operand-match frame to call as arg. State indices 0 to 2 hold
                // exp.cdr, env and globals.
                return MatchEqualsOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Called from label 9 with the frame from the operand match. exp is the tail after the
        /// matched element, and it fills both the start and the iseg parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindEqualsRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the span from exp to the end of the list and returns the extended frame
        /// itself as the result stream. The method does not read iseg, env or globals. For the tail
        /// (c), S2 covers c; for an empty tail, S2 is the span from nil to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualsRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Passes the operand through WfeHelper.wfeCheckExpression. A null result means no match.
        /// Any other result is cast to Compound and tested for a BitOr head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchEqualsBitOr((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Accepts exp when its head equals Symbols.BitOrOperator, either directly or as a typed
        /// expression whose inner expression does. An empty compound or any other head gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsBitOr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                // The head is bound to Func2 as written, typed wrapper included, so the rebuilt
                // call uses the same operator object.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                // Drops the operator so that only its operands remain for S3.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindEqualsBitOrOperands(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to every operand after the BitOr head, from exp to the end of the list, and
        /// returns the frame. For (bitor x y), S3 covers x y. iseg is passed but not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualsBitOrOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Builds the rewritten Equals call from the bindings in env. Func2 is applied to S3's
        /// cross-append with nil, and that call goes to the ParenOperator value. The result is
        /// cross-consed with nil and then cross-consed onto S2's cross-append. All of that is
        /// cross-appended after S1, and Equals is applied to the whole. Each inner apply gets null
        /// as its exp argument. env must already hold S1, S2, S3 and Func2; apply and label 11
        /// supply them by adjoining a match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEqualsResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.EqualsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Runs the same search as the Equals family for the BitAnd operator. Label 7 resumes the
        /// scan, label 6 binds S2 and label 8 builds the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchBitAndSegment(exp, exp, myframe, env, globals);
        }

        /// <summary>
        /// Runs the same scan as MatchEqualsSegment, but in the BitAnd family. S1 again covers the
        /// elements before the candidate.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame intframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newdstream = null;
            // As in the Equals scan, this segment starts empty and is widened in place each time
            // an element is skipped.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, newseg));
            while (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Returns on the first element that does not produce the identical empty stream.
                if (!((object)(newdstream = MatchBitAndElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Label 7 makes call resume this method. Using another family's label with the
                    // same state layout would resume that family's scan and build results for a
                    // different operator.
                    return newdstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, intframe, env, globals}));
                }
                else {
                    exp = exp.cdr;
                    newseg.setEnd(exp);
                }

            }

            // exp is nil here, so MatchBitAndElement gives the empty stream.
            return MatchBitAndElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// The label-6 flatmap leads to MatchBitAndRest, which adds S2 to each operand-match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // State holds the tail after this element, env and globals, at indices 0 to 2.
                return MatchBitAndOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Takes the tail and the operand-match frame that label 6 unpacks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindBitAndRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the tail after the matched element and returns the frame, as BindEqualsRest
        /// does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// A null result from wfeCheckExpression ends this alternative with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchBitAndBitOr((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Uses the same BitOr head test as the Equals family. Only the outer operator differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitAndBitOr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                // Binds Func2 to the BitOr head, typed or not, and then steps past it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindBitAndBitOrOperands(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the BitOr operands and returns the finished match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitAndBitOrOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the call with the operator bound to Symbols.BitAndOperator. The nesting of
        /// Func2, ParenOperator, S1, S2 and S3 matches BuildEqualsResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBitAndResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.BitAndOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Runs the Xor family's search. Label 4 resumes the scan, label 3 binds S2 and label 5
        /// builds the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchXorSegment(exp, exp, myframe, env, globals);
        }

        /// <summary>
        /// Scans for the leftmost BitOr operand under the Xor operator. intframe is kept so the
        /// resumed scan rebinds S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame intframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newdstream = null;
            // S1 starts empty at exp and grows through setEnd in the loop below.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, newseg));
            while (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((object)(newdstream = MatchXorElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Label 4 resumes this scan one cell past exp, with the original iseg and the
                    // frame that has no S1.
                    return newdstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {exp, iseg, intframe, env, globals}));
                }
                else {
                    // Moves past an element that did not match, so the segment's end follows.
                    exp = exp.cdr;
                    newseg.setEnd(exp);
                }

            }

            // Reached with exp at nil, where MatchXorElement returns the empty stream.
            return MatchXorElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element and sends each resulting frame through label 3 to bind the
        /// rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchXorOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Receives the tail after the matched element from label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindXorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to that tail, ending at nil, and returns the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Only a non-null checked expression goes on to the BitOr head test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchXorBitOr((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Uses the same BitOr test; a nil compound or a different head rejects the operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXorBitOr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindXorBitOrOperands(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXorBitOrOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S3 to the operands of the BitOr call, from exp to the end of the list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the call with the operator bound to Symbols.XorOperator in the outer position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildXorResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.XorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Runs the BitXor family's search. Label 1 resumes the scan, label 0 binds S2 and label 2
        /// builds the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchBitXorSegment(exp, exp, myframe, env, globals);
        }

        /// <summary>
        /// Applies the same leftmost-first scan to BitXor arguments, with later matches deferred
        /// through the promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame intframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newdstream = null;
            // This segment runs from iseg to the current exp, and each skip widens it.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom newseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, newseg));
            while (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((object)(newdstream = MatchBitXorElement(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Label 1 routes the deferred rescan back here through call.
                    return newdstream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, intframe, env, globals}));
                }
                else {
                    // Skips a non-matching element and moves the S1 end past it.
                    exp = exp.cdr;
                    newseg.setEnd(exp);
                }

            }

            // exp is nil at this point, so this returns the empty stream.
            return MatchBitXorElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head element. Label 0 then adds S2 to every frame it yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchBitXorOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Takes the tail and the frame handed over by label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindBitXorRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S2 to the remaining arguments after the matched operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitXorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// A checked expression that is not null is cast to Compound for the head test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchBitXorBitOr((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Uses the same BitOr head test as the other three families.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBitXorBitOr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((exp.car.equalp(Symbols.BitOrOperator) || (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.BitOrOperator))))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return BindBitXorBitOrOperands(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to the BitOr operands; this completes the frame's four bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBitXorBitOrOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Rebuilds the call with the operator bound to Symbols.BitXorOperator outermost.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBitXorResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.BitXorOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Dispatches the callbacks created by the promises and internal functions above. Labels
        /// come in threes per family: Equals 9 to 11, BitAnd 6 to 8, Xor 3 to 5 and BitXor 0 to 2.
        /// In each three, the lowest binds the rest, the middle resumes the scan and the highest
        /// builds the result. An unlisted label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case  11 : 
                    // Builder labels adjoin the frame at arg's head to the closure's own env
                    // field. The static InternalFunction.addjoinresult holds that environment only
                    // until the next line passes it on. state[0] is the globals packed by apply.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    result = BuildEqualsResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case  10 : 
                    // Resume labels skip one cell past the stored match position. They reuse the
                    // stored segment start and the frame that lacks S1, so the new scan binds a
                    // fresh S1.
                    result = MatchEqualsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case  9 : 
                    // For rest labels, arg is itself the operand-match frame, not a stream whose
                    // head is taken. state holds the tail, env and globals.
                    result = MatchEqualsRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case  8 : 
                    // This is the BitAnd builder. It works like label 11 but calls
                    // BuildBitAndResult.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    result = BuildBitAndResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case  7 : 
                    // Resumes the BitAnd scan after the previously matched cell.
                    result = MatchBitAndSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case  6 : 
                    // Adds S2 to a BitAnd operand-match frame.
                    result = MatchBitAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case  5 : 
                    // This is the Xor builder. It adjoins the match frame and calls
                    // BuildXorResult.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    result = BuildXorResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case  4 : 
                    // Resumes the Xor scan after the previously matched cell.
                    result = MatchXorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case  3 : 
                    // Adds S2 to an Xor operand-match frame.
                    result = MatchXorRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case  2 : 
                    // This is the BitXor builder, fed by the flatmap in apply's case 0.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    result = BuildBitXorResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case  1 : 
                    // Resumes the BitXor scan after the previously matched cell.
                    result = MatchBitXorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
                    break;
                case  0 : 
                    // Adds S2 to a BitXor operand-match frame.
                    result = MatchBitXorRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects the family in apply: 3 is Equals, 2 is BitAnd, 1 is Xor and 0 is BitXor. getcopy
        /// carries it into copies.
        /// </summary>
        public System.Int32 closureid =  0;
        /// <summary>
        /// The environment goes to ClosureAtom and becomes the env that apply and call read. The
        /// globals argument is not stored.
        /// </summary>
        public ParenthesizeBitOrClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
                : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the selected family's search on args, and exp acts as a mode flag. When exp is
        /// Symbols.CallXOperator, every match frame is rebuilt through flatmap and the builder
        /// label. Otherwise only the first frame is adjoined to env and rebuilt, which gives a
        /// single result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
            switch (closureid) {
                case  3 : 
                    // Example: for args (a b (bitor x y) c) with exp not CallXOperator, the first
                    // frame is adjoined and BuildEqualsResult applies Equals to the structure
                    // built from a b, the parenthesized bitor call and c.
                    first = MatchEqualsArguments(args, env, globals);
                    if (!((object)first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((!((object)exp == Symbols.CallXOperator))) {
                            // getHead takes only the leftmost match. Later alternatives in the
                            // interleaved stream are never forced on this path.
                            result = BuildEqualsResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead())), globals);
                        }
                        else {
                            // Label 11 receives each match frame and needs only globals, because
                            // the environment comes from the closure's env field.
                            result = first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {globals}));
                        }

                    }

                    break;
                case  2 : 
                    // Runs the BitAnd search from an empty frame.
                    first = MatchBitAndArguments(args, env, globals);
                    if (!((object)first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((!((object)exp == Symbols.CallXOperator))) {
                            result = BuildBitAndResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead())), globals);
                        }
                        else {
                            // Label 8 rebuilds every BitAnd match when exp is CallXOperator.
                            result = first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));
                        }

                    }

                    break;
                case  1 : 
                    // Runs the Xor search from an empty frame.
                    first = MatchXorArguments(args, env, globals);
                    if (!((object)first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((!((object)exp == Symbols.CallXOperator))) {
                            result = BuildXorResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead())), globals);
                        }
                        else {
                            // Label 5 rebuilds every Xor match when exp is CallXOperator.
                            result = first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
                        }

                    }

                    break;
                case  0 : 
                    // Runs the BitXor search from an empty frame.
                    first = MatchBitXorArguments(args, env, globals);
                    if (!((object)first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((!((object)exp == Symbols.CallXOperator))) {
                            result = BuildBitXorResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)first.getHead())), globals);
                        }
                        else {
                            // Label 2 rebuilds every BitXor match when exp is CallXOperator.
                            result = first.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
                        }

                    }

                    break;
            }
            // Handles the case of no match. Under CallXOperator the empty stream reports it.
            // Otherwise a SymbolAtom exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if (((object)first == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((object)exp == Symbols.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// Creates the same kind of closure over another environment. Passing null for globals has
        /// no effect, because the constructor does not read that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ParenthesizeBitOrClosure(closureid, env, null);
        }
    }
}
